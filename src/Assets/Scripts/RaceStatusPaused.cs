/*
 * Pause state. Enter stops race time, swaps the racing window for the pause window, lets the
 * screen sleep and pauses the music. Help is stopped when pausing from Idle and suspended
 * otherwise. Leave resumes the music unless the next status is Idle.
 */
using UnityEngine;

public class RaceStatusPaused : RaceStatusItem {
	public RaceStatusPaused(RaceManager mgr, RaceStatus next):base(mgr, next) {
	}

	public override void Enter(RaceStatus f)  {
		mgr.StopTheTime();
		mgr.raceUI.HideRacingWindow();
		mgr.raceUI.ShowPauseWindow();
		mgr.RestoreSleepMode();
		mgr.sound.PauseBackgroundMusic();
		if (f == RaceStatus.Idle) {
			mgr.raceUI.StopHelp();
		} else {
			mgr.raceUI.SuspendHelp();
		}
		PlatformUtil.Instance.Pay_OnGamePause();
	}
	
	public override void Leave(RaceStatus to)  {
		if (to != RaceStatus.Idle) {
			mgr.sound.ResumeBackgroundMusic();
		}
	}
}
