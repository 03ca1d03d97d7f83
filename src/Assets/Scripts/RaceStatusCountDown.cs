/*
 * Runs the three-second pre-race countdown. Enter stops race time, points the race camera at a
 * pivot placed on the player's car and plays the ready-go sound. Update then steps through three
 * camera views keyed to real elapsed seconds, showing 3, 2 and 1 before moving to the next status.
 * Timing uses Time.realtimeSinceStartup, so it advances whatever Time.timeScale is.
 */
using UnityEngine;

public class RaceStatusCountDown : RaceStatusItem {
	public float countdownClockTime = 0f;
	
    private enum ViewStep
	{
		ViewSide = 0,
		ViewBack = 1,
		ViewOther = 2
	}

	private float previewTime;
	private ViewStep previewStep;
	private Transform previewObject;
	private float previewLastTime;
	private float lastClock = 0f;
	
	public RaceStatusCountDown(RaceManager mgr, RaceStatus next):base(mgr, next) {
		// The field is always null in a fresh instance, so each countdown creates its own empty
		// scene object to serve as the camera pivot.
		if (previewObject == null) {
			GameObject pv = new GameObject("_PreviewObject");
			previewObject = pv.transform;
		}
	}

	public override void Enter(RaceStatus f)  {
		mgr.StopTheTime();
		countdownClockTime = Time.realtimeSinceStartup;
		lastClock = 0;
		mgr.sound.PlayToolSound(SoundController.SoundType.AUDIO_READYGO);
		mgr.carCamera.SetTarget(null,previewObject);
		mgr.ScreenNeverSleep();
		SwitchPreviewStep(ViewStep.ViewSide,mgr.racer.carTransform.position,
		                  mgr.racer.carTransform.rotation,-200);
		mgr.sound.PlayToolSound(mgr.PlayerCount>1?SoundController.SoundType.AUDIO_CARMULTI:SoundController.SoundType.AUDIO_CARSOLO);
		UMengConstant.CheckFirstIntoRaceAfterAnim();
	}
	
	public override void Leave(RaceStatus to) {
		mgr.carCamera.SetTarget(mgr.racer,mgr.racer.cameraPoint);
		// The tool sound keeps playing only when the countdown leads straight into racing.
		if(to != RaceStatus.Racing)
		{
			mgr.sound.StopToolSound ();
		}
		if(GameSettings.DriveView == 0)
		{
			mgr.SetCameraView(false);
			
		}
	}

	public override void Update()  {
		// time is seconds since Enter, and steptime is the real time since the previous frame. At
		// 1800*(steptime/60) the pivot turns 30 degrees per second in the first two views and 10
		// per second in the last.
		float time = Time.realtimeSinceStartup - countdownClockTime;
		float steptime = time - lastClock;
		switch (previewStep) {
		case ViewStep.ViewSide:
			previewObject.Rotate (0, 1800 * (steptime / 60), 0);
			mgr.raceUI.ShowCountDown(3);
			// Trace: at 1.0 s the view moves behind the car at -120 degrees, at 2.0 s it moves to
			// -20 degrees, and at 3.0 s the counter shows 0 and MoveStatusNext fires.
			if(time>0.8f)
			{
				mgr.raceUI.FlashScreen();
			}
			if (time >= 1) {
				SwitchPreviewStep (ViewStep.ViewBack, mgr.racer.carTransform.position,
				                  mgr.racer.carTransform.rotation, -120);				
			}
			break;
		case ViewStep.ViewBack:
			previewObject.Rotate (0, 1800 * (steptime / 60), 0);
			mgr.raceUI.ShowCountDown(2);
			if(time>1.8f)
			{
				mgr.raceUI.FlashScreen();
			}
			if (time >= 2) {
				mgr.raceUI.FlashScreen();
				SwitchPreviewStep (ViewStep.ViewOther, mgr.racer.carTransform.position,
				                  mgr.racer.carTransform.rotation, -20);
			}
			break;
		case ViewStep.ViewOther:
			previewObject.Rotate (0, 600 * (steptime / 60), 0);
			mgr.raceUI.ShowCountDown(1);
			if(time>=3.0f)
			{
				mgr.raceUI.ShowCountDown (0);	
				MoveStatusNext ();
			}
			break;
		}
		lastClock = time;
		mgr.UpdateStandings (true);
	}
	
	private void SwitchPreviewStep(ViewStep step,Vector3 p,Quaternion q,float r)  {
		this.previewStep = step;
		this.previewTime = 0;
		this.previewLastTime = Time.realtimeSinceStartup;
		this.previewObject.position = p;
		this.previewObject.rotation = q;
		if (r != 0) {
			this.previewObject.Rotate (0, r, 0);
		}
		mgr.carCamera.Reset();
	}
}
