/*
 * Home-screen view. Awake sets localized labels on the four label buttons. Start attaches to the
 * seven buttons the handler delegates that MainController filled in during its Awake.
 * PlayBackgroundMusic starts or stops the object tagged SoundBackground according to
 * GameSettings.MusicSwitch.
 */
using UnityEngine;

public class MainView : AbstractView {

    public GameObject btnAbout;
    public GameObject btnHelp;
    public GameObject btnSetting;
    public LabelButtonWidget btnOffline;
    public LabelButtonWidget btnOnline;
    public MarkButtonWidget btnTestDirve;
    public LabelButtonWidget btnSuggestion;

	/// <summary>
	/// Filled in by MainController.Awake and read only once, in Start.
	/// </summary>
	public UIEventListener.VoidDelegate delAbout;
	public UIEventListener.VoidDelegate delHelp;

	public UIEventListener.VoidDelegate delSetting;

	public UIEventListener.VoidDelegate delOffline;
	public UIEventListener.VoidDelegate delOnline;

	public UIEventListener.VoidDelegate delTestDirve;
	public UIEventListener.VoidDelegate delSuggestion;

	void Awake()
    {
        btnOffline.SetLabel(i18n.GetString(391));
        btnOnline.SetLabel(i18n.GetString(392));
        btnTestDirve.SetLabel(i18n.GetString(378));
        btnSuggestion.SetLabel(i18n.GetString(395));
	}
	
	void Start()
    {
        // Assignment copies each delegate's value at this moment, so changing a del field after
        // Start does not affect the buttons.
        UIEventListener.Get(btnAbout).onClick = delAbout;
        UIEventListener.Get(btnHelp).onClick = delHelp;
		UIEventListener.Get(btnSetting).onClick = delSetting;

        btnOffline.SetDelegate(delOffline);
        btnOnline.SetDelegate(delOnline);
        btnTestDirve.SetDelegate(delTestDirve);
        btnSuggestion.SetDelegate(delSuggestion);
	}
	
	void Update () {
	}

    public void PlayBackgroundMusic()
    {
        GameObject goBackgroundSound = GameObject.FindGameObjectWithTag("SoundBackground");
        // If there is no SoundBackground object, or MusicSwitch is neither OPEN nor CLOSE, nothing
        // changes. The isPlaying checks stop a track that is already playing from restarting.
        if (null != goBackgroundSound)
        {
            int decisionId = GameSettings.MusicSwitch;
            switch (decisionId)
            {
                case (int)AbstractView.DecisionId.OPEN:
                    if (!goBackgroundSound.audio.isPlaying)
                    {
                        goBackgroundSound.audio.Play();
                    }
                    break;
                case (int)AbstractView.DecisionId.CLOSE:
                    if (goBackgroundSound.audio.isPlaying)
                    {
                        goBackgroundSound.audio.Stop();
                    }
                    break;
            }
        }

    }
}
