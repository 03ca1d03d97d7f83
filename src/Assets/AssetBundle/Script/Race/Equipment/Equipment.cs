/*
 * Base class for the plates attached to a car, with empty hooks that the race code calls on each
 * of them.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class Equipment {
	public WMCar_6 car;
	public bool enable;
	
	public Equipment(WMCar_6 car, RaceManager raceMgr) {
		this.car = car;
		// enable is true only when a car was given.
		this.enable = (car != null);
	}

	public virtual void UpdatePlanePosition(Vector3 position) {

	}

	public virtual void UpdateStanding( int newStanding ) {

	}

	public virtual void SetActive(bool active) {

	}
}
