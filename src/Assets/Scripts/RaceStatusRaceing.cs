/*
 * Racing state. Enter resumes race time and shows the racing window, with the GO cue when coming
 * from Ready, and starts the race unless it is returning from Paused. Update refreshes standings
 * and the lap plane each frame.
 */
using UnityEngine;

public class RaceStatusRaceing : RaceStatusItem {
	private bool suspended;
	public RaceStatusRaceing(RaceManager mgr, RaceStatus next):base(mgr, next) {
	}
	
	public override void Enter(RaceStatus f)  {
		mgr.ResumeTheTime();
		mgr.raceUI.ShowRacingWindow(f==RaceStatus.Ready);
		mgr.ScreenNeverSleep();
		if (f == RaceStatus.Paused) {
			mgr.raceUI.ContinueHelp();
		} else {
			mgr.OnRaceStart();
			mgr.sound.PlayModeSound();
		}

		// A suspension set earlier is applied again, so entering does not leave race time running.
		if (suspended) {
			Suspend();
		}		
	}
	
	public override void Leave(RaceStatus to)  {
		mgr.raceUI.HideRacingWindow();
	}
	
	public override void Update()  {
		mgr.UpdateStandings (false);
		mgr.UpdateLapPlane ();
	}

	public override void Suspend()
	{
		this.suspended = true;
		mgr.StopTheTime();
	}
	
	public override bool IsSuspended()
	{
		return this.suspended;
	}

	public override void Continue(){
		this.suspended = false;
		mgr.ResumeTheTime();
	}
}
