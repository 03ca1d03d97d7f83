/*
 * Pre-race track preview. Enter sets its length (6 seconds with the mode-info panel, 1 second
 * otherwise), slows and then freezes Time.timeScale, and places the camera pivot 10 units behind
 * the start point, turned 180 degrees. Update counts real seconds and calls MoveStatusNext once
 * the length has passed. Suspend and Continue pause that count.
 */
using UnityEngine;

public class RaceStatusPreview : RaceStatusItem {
	private float previewTimeStep;
	private float previewTime;
	
	private Transform previewObject;
	private float previewLastTime;
	private Transform startPoint;

	private bool suspended;
	private RaceUI_ModeInfo raceinfo;

	public RaceStatusPreview(RaceManager mgr, RaceStatus next):base(mgr, next) {
		if (previewObject == null) {
			GameObject pv = new GameObject("_PreviewObject");
			previewObject = pv.transform;
		}
		startPoint = mgr.Way.StartPoint;
	}

	private void OnSkipHandler(GameObject go)
	{
		previewTime = 5.5f;
	}

	public override void Enter(RaceStatus f)  {
		if (RaceUI_ModeInfo.NeedShowModeInfo() && !RaceManager.levelConfig.info.IsTestLevel) {
			raceinfo = mgr.raceUI.ShowRaceInfo();
			raceinfo.Setup(OnSkipHandler);
			previewTimeStep = 6f;
		} else {
			if(RaceConst.IsNewGuideLevel) {
				mgr.raceUI.ShowRaceInfo();
			}
			previewTimeStep = 1f;
		}
		mgr.StopTheTime();
		Time.timeScale = 0.1f;
		enterTime = Time.realtimeSinceStartup;
		mgr.carCamera.SetTarget(null,previewObject);
		mgr.sound.PlayBackgroundMusic();
		mgr.ScreenNeverSleep();
		mgr.UpdateLapPlane();
		SwitchPreviewStep(startPoint.position- startPoint.forward*10,
		                  startPoint.rotation,180);
	}
	
	public override void Leave(RaceStatus to) {
		mgr.raceUI.HideRaceInfo();
	}

	private void SwitchPreviewStep(Vector3 p,Quaternion q,float r) {
		this.previewTime = 0;
		this.previewLastTime = Time.realtimeSinceStartup;
		this.previewObject.position = p;
		this.previewObject.rotation = q;
		if (r != 0) {
			this.previewObject.Rotate (0, r, 0);
		}
		mgr.carCamera.Reset();
	}

	private float enterTime = -1;
	public override void Update()  {
		float curTime = Time.realtimeSinceStartup;
		// Half a real second after Enter, the time scale drops from 0.1 to 0; this check runs even
		// while suspended.
		if(enterTime>0 && curTime-enterTime>0.5f)
		{
			enterTime=-1;
			Time.timeScale = 0f;
		}
		if (suspended) {
			return;
		}
		// Between 2.2 and 5 the count is held. With the 6-second length, the preview waits at
		// about 2.2 until OnSkipHandler jumps it to 5.5, and it ends about 0.5 s later. The
		// 1-second length ends before it reaches the hold.
		if (previewTime < 2.2f||previewTime>5f) {
			float steptime=curTime-previewLastTime;
			previewTime+=steptime;
			if(previewTime > previewTimeStep)
			{
				MoveStatusNext();
				return;
			}

		}
		previewLastTime = curTime;
		mgr.UpdateStandings (true);
	}

	public override void Suspend()
	{
		this.suspended = true;
		if(raceinfo)
		{
			raceinfo.Suspend();
		}
	}

	public override bool IsSuspended()
	{
		return this.suspended;
	}

	public override void Continue()
	{
		this.suspended = false;
		// Update returns before refreshing previewLastTime while suspended. Resetting it here
		// keeps the suspended span out of the next step.
		this.previewLastTime = Time.realtimeSinceStartup;
		if(raceinfo)
		{
			raceinfo.Continue();
		}
	}
}
