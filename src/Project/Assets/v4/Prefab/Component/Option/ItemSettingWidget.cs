/*
 * Settings panel with five two-state switches plus guide and personal-info buttons. Init binds
 * each switch to its on/off handler pair and sets its shown state from GameSettings. Each handler
 * updates GameSettings, applies any immediate effect (background music, NGUI sound volume, quality
 * level) and passes the key and value to the SettingChangedListener. Awake first finds the
 * background sound object and records whether a pause view exists; for an active prefab Unity runs
 * it during Instantiate, before Create calls Init.
 */
using UnityEngine;

public class ItemSettingWidget : AbstractWidget
{
	/// <summary>
	/// True when an object tagged ViewPause exists; the music handlers then leave the background
	/// sound alone.
	/// </summary>
	private bool isRacing = true;
	
	private GameObject soundBackground;
		
	public SwitchButtonWidget btnControl;
	public SwitchButtonWidget btnView;
	public SwitchButtonWidget btnMusic;
	public SwitchButtonWidget btnSound;
	public SwitchButtonWidget btnMode;
	public LabelButtonWidget btnGuide;
	public LabelButtonWidget btnPersonalInfo;
	public LabelButtonWidget btnRestore;
		
	public SettingChangedListener settingChangeListener;

	private void Awake ()
	{
		btnRestore.gameObject.SetActive (false);
		
		soundBackground = GameObject.FindGameObjectWithTag ("SoundBackground");
		
		if (null != GameObject.FindGameObjectWithTag ("ViewPause")) {
			isRacing = true;
		} else {
			isRacing = false;
		}

		// Each switch gets a title and two state labels; music, sound and mode share the same
		// pair.
		btnControl.InitLabel (i18n.GetString (420), i18n.GetString (425), i18n.GetString (426));
		btnView.InitLabel (i18n.GetString (421), i18n.GetString (427), i18n.GetString (428));
		btnMusic.InitLabel (i18n.GetString (422), i18n.GetString (429), i18n.GetString (430));
		btnSound.InitLabel (i18n.GetString (423), i18n.GetString (429), i18n.GetString (430));
		btnMode.InitLabel (i18n.GetString (424), i18n.GetString (429), i18n.GetString (430));
		btnGuide.SetLabel (431);
		btnPersonalInfo.SetLabel (i18n.GetString (432));
		btnRestore.SetLabel (i18n.GetString (433));
	}

	public override void Start ()
	{
		UMengConstant.CheckFirstSettingView ();
	}

	/// <summary>
	/// Without a gravity sensor, ControlWay is forced to 1, shown as on and then disabled. This
	/// forced value is not passed to the listener.
	/// </summary>
	public void InitControlWay (UIEventListener.VoidDelegate delKey, UIEventListener.VoidDelegate delGravity)
	{
		this.btnControl.InitDelegate (delKey, delGravity);
		
		if (!GameSettings.GravitySensorEnable) {
			GameSettings.ControlWay = 1;
		}
		
		int controlWay = GameSettings.ControlWay;
		// Any value above 0 shows the switch as on, and 0 shows it as off. The drive view, music,
		// sound and fluency methods below follow the same rule.
		if (controlWay > 0) {
			btnControl.TurnOn ();
		} else {
			btnControl.TurnOff ();
		}
		
		if (!GameSettings.GravitySensorEnable) {
			this.btnControl.Disabled ();
		}
	}

	public void InitDriveView (UIEventListener.VoidDelegate delStandard, UIEventListener.VoidDelegate delOverlook)
	{
		this.btnView.InitDelegate (delStandard, delOverlook);
		
		int driveView = GameSettings.DriveView;
		if (driveView > 0) {
			btnView.TurnOn ();
		} else {
			btnView.TurnOff ();
		}
	}

	public void InitMusicSwitch (UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
	{
		this.btnMusic.InitDelegate (delOn, delOff);
		
		int musicSwitch = GameSettings.MusicSwitch;
		if (musicSwitch > 0) {
			btnMusic.TurnOn ();
		} else {
			btnMusic.TurnOff ();
		}
	}

	public void InitSoundSwitch (UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
	{
		this.btnSound.InitDelegate (delOn, delOff);
		
		int soundSwitch = GameSettings.SoundSwitch;
		if (soundSwitch > 0) {
			btnSound.TurnOn ();
		} else {
			btnSound.TurnOff ();
		}
	}

	public void InitFluencySwitch (UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
	{
		this.btnMode.InitDelegate (delOn, delOff);
		
		int fluencySwitch = GameSettings.FluencySwitch;
		if (fluencySwitch > 0) {
			btnMode.TurnOn ();
		} else {
			btnMode.TurnOff ();
		}
	}

	/// <summary>
	/// ControlKey stores 1, matching the on state; ControlGravity stores 0.
	/// </summary>
	public void ControlKey (GameObject button)
	{
		GameSettings.ControlWay = 1;
		WriteSettingInt ("control_way", GameSettings.ControlWay);
	}

	public void ControlGravity (GameObject button)
	{
		GameSettings.ControlWay = 0;
		WriteSettingInt ("control_way", GameSettings.ControlWay);
	}

	public void DriveViewStandard (GameObject button)
	{
		GameSettings.DriveView = 1;
		WriteSettingInt ("drive_view", GameSettings.DriveView);
	}

	public void DriveViewOverlook (GameObject button)
	{
		GameSettings.DriveView = 0;
		WriteSettingInt ("drive_view", GameSettings.DriveView);
	}

	public void MusicSwitchOn (GameObject button)
	{
		// Outside a race the background sound restarts with its TweenVolume re-enabled. During a
		// race only the setting changes.
		if (null != soundBackground && !isRacing) {
			soundBackground.GetComponent<TweenVolume> ().enabled = true;
			soundBackground.audio.Play ();
		}
		
		GameSettings.MusicSwitch = 1;
		WriteSettingInt ("music_switch", GameSettings.MusicSwitch);
	}

	public void MusicSwitchOff (GameObject button)
	{
		if (null != soundBackground && !isRacing) {
			soundBackground.audio.Stop ();
		}
		
		GameSettings.MusicSwitch = 0;
		WriteSettingInt ("music_switch", GameSettings.MusicSwitch);
	}

	public void SoundSwitchOn (GameObject button)
	{
		NGUITools.soundVolume = 1f;
		
		GameSettings.SoundSwitch = 1;
		WriteSettingInt ("sound_switch", GameSettings.SoundSwitch);
	}

	public void SoundSwitchOff (GameObject button)
	{
		NGUITools.soundVolume = 0f;
		
		GameSettings.SoundSwitch = 0;
		WriteSettingInt ("sound_switch", GameSettings.SoundSwitch);
	}

	public void FluencySwitchOn (GameObject button)
	{
		// Fluency on selects quality level 1 and off selects level 2 from the project's quality
		// list.
		QualitySettings.SetQualityLevel (1);
		
		GameSettings.FluencySwitch = 1;
		WriteSettingInt ("fluency_switch", GameSettings.FluencySwitch);
	}

	public void FluencySwitchOff (GameObject button)
	{
		QualitySettings.SetQualityLevel (2);
		
		GameSettings.FluencySwitch = 0;
		WriteSettingInt ("fluency_switch", GameSettings.FluencySwitch);
	}

	private void ShowGuide (GameObject button)
	{
		LevelInfoModel.PlayLevelGuide (true);
	}

	private void ShowPersonalInfo (GameObject button)
	{
		// Switches the parent OptionView to tab 1; does nothing if the parent has no OptionView.
		OptionView optionView = transform.parent.GetComponent<OptionView> ();
		if (null != optionView) {
			optionView.SetSelected (1);
		}
	}

	private void Restore (GameObject button)
	{
	}

	protected void RestoreFinish ()
	{
		ComponentConstant.RemoveDialogLoading ();
	}

	/// <summary>
	/// Handlers persist nothing here: the pair reaches only the listener, so with no listener a
	/// change stays in GameSettings alone.
	/// </summary>
	private void WriteSettingInt (string key, int val)
	{
		if (settingChangeListener != null) {
			settingChangeListener.OnSettingChanged (key, val);
		}
	}

	public void Init (SettingChangedListener listener)
	{
		AdaptView ();
		
		// Stored before the switches are bound, so handlers bound below report to this listener.
		settingChangeListener = listener;
		
		InitControlWay (ControlKey, ControlGravity);
		InitDriveView (DriveViewStandard, DriveViewOverlook);
		InitMusicSwitch (MusicSwitchOn, MusicSwitchOff);
		InitSoundSwitch (SoundSwitchOn, SoundSwitchOff);
		InitFluencySwitch (FluencySwitchOn, FluencySwitchOff);
		btnGuide.SetDelegate (ShowGuide);
		btnPersonalInfo.SetDelegate (ShowPersonalInfo);
		btnRestore.SetDelegate (Restore);
	}

	/// <summary>
	/// Forwards the back action to the listener, if one is set.
	/// </summary>
	public void Callback ()
	{
		if (settingChangeListener != null) {
			settingChangeListener.OnSettingBack ();
		}
	}

	public static ItemSettingWidget Create (GameObject parent, SettingChangedListener listener)
	{
		GameObject gameObject = (GameObject)Instantiate (Resources.Load ("Prefab/Component/ItemSetting"));
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
		gameObject.transform.localScale = parent.transform.localScale;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		ItemSettingWidget itemSettingWidget = gameObject.GetComponent<ItemSettingWidget> ();
		itemSettingWidget.Init (listener);
		
		return itemSettingWidget;
	}

	public interface SettingChangedListener
	{
		void OnSettingChanged (string key, int val);

		void OnSettingBack ();
	}
}
