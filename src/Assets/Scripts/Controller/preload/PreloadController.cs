/*
 * First screen of the game. Start loads settings, records the first launch time if none is stored,
 * plays the loading sound and requests notice content. It then starts loading CommonScene whether
 * that request succeeds or fails. Scene activation waits until the player taps the background.
 */
using UnityEngine;
using System.Collections;
using System;

public class PreloadController : AbstractController 
{    
	private PreloadView preloadView;
	private NetController netController;
    private AsyncOperation async;
    private int progress = 0;
    private String scene2Load;

    void Awake() 
    {
		preloadView = GetComponent<PreloadView>();
        netController = gameObject.AddComponent<NetController>();
    }
	
	void Start() 
    {
        GameSettings.LoadData();

        if (String.IsNullOrEmpty(GameSettings.FirstLaunchTime))
        {
            System.DateTime now = System.DateTime.Now;
            // Stored as text holding seconds since DateTime.MinValue, the same form MainController
            // reads for sign-in times.
            GameSettings.FirstLaunchTime = (new TimeSpan(now.Ticks).TotalSeconds).ToString();
        }

        AudioUtil.PlaySoundEffect(preloadView.soundLoading);
        scene2Load = "CommonScene";
        netController.RequestNoticeContent(new Constant.VoidVoidDelegate(RequestNoticeContentSuccess),new Constant.VoidVoidDelegate(RequestNoticeContentFail));
	}

    private void RequestNoticeContentSuccess()
    {
        StartCoroutine(loadScene());
    }
    private void RequestNoticeContentFail()
    {
        StartCoroutine(loadScene());
    }
	
    IEnumerator loadScene() {
        yield return new WaitForEndOfFrame();
        async = Application.LoadLevelAsync(scene2Load);
        // With activation off, Unity stops the progress at 0.9 until activation is allowed, which
        // is why the loop below ends at 0.9 instead of 1.
        async.allowSceneActivation = false;
        while (async.progress < 0.9f) {
            preloadView.RefreshProgress((int)(async.progress * 100));
            yield return new WaitForEndOfFrame();
        }
        preloadView.labelProgress.text = i18n.GetString(634);
        // The tap handler is attached only after loading reaches 0.9, so async is already set
        // whenever OnDialogClosed runs.
        UIEventListener.Get(preloadView.background).onClick = OnDialogClosed;
        yield return new WaitForEndOfFrame();
    }

    public override void Update()
    {
        GameSettings.CheckGravitySensor();
    }

    public override void Back(GameObject button)
    {
    }

    void OnDestroy()
    {
    }

    private void OnDialogClosed(GameObject go)
    {
        async.allowSceneActivation = true;
    }
}
