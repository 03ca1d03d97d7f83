/*
 * Finish state. Enter tells each of the first PlayerCount cars that the race is over, updates
 * standings one last time, stops camera tracking and sound, shows the finished window and resets
 * traffic if there is any.
 */
using UnityEngine;

public class RaceStatusStoped : RaceStatusItem {
	public RaceStatusStoped(RaceManager mgr, RaceStatus next):base(mgr, next) {
	}

	public override void Enter(RaceStatus f)  {
		int count = mgr.PlayerCount;
		WMCar[] cars = mgr.cars;
		for (int i = 0; i < count; ++i) {
			cars[i].OnRaceFinished();
		}
		mgr.UpdateStandings (true);
		mgr.carCamera.StopTrack();
		mgr.sound.StopAll();
		mgr.raceUI.ShowFinishedWindow();
		if(mgr.traffic!=null)
		{
			mgr.traffic.Reset();
		}
	}
}
