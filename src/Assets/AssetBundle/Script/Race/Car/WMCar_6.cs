/*
 * Drives a car automatically along the race way built by WMCar_5. InitRaceCar stores the race
 * manager and engine data, starts a crash grace period and then sets up the way. Each frame, when
 * not paused and not out of power, UpdateCarControl steers toward the target waypoint's position
 * and picks brakes from that waypoint's speed limits, and CalculateRoute turns those choices into
 * throttle values. IsCarCrashed counts time spent stuck or far off line and calls
 * RecoverFromCrashed, which puts the car on its back waypoint. WMCar_EngineData carries the engine
 * settings, and WMCar_Helper converts speeds.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class WMCar_6 : WMCar_5 {
	protected Vector3 probaleTarget, localTarget;
	protected float targetAngle = 0;
	protected float resetTime = 0;

	/// <summary>
	/// raceMgr is assigned before SetupRaceWay because that call reads raceMgr.Way.
	/// </summary>
	public void InitRaceCar( RaceManager raceMgr, WMCar_EngineData engineData ,bool autoDrive) {
		this.autoDrive = autoDrive;
		
		this.raceMgr = raceMgr;

		SetEngineData( engineData );

		RestartCarCrashedCheck();

		SetupRaceWay( raceMgr.Way );
	}

	public override void Reset( Quaternion rotation, Vector3 position ) {
		base.Reset( rotation, position );
		RestartCarCrashedCheck();
	}

	public override void Update() {
		// A paused car skips the base update too, so its waypoint tracking also stops.
		if( paused ) return;
		
		base.Update();
		
		if(!lostPower) {
			CalculateRoute();
		}
	}

	public override void OnTargetWaypointChanged() {
		WayPointItem wpItem = way.GetWayPoint(targetWaypoint);
		// The steering target is cached here as a world position and only refreshed when this
		// method runs.
		probaleTarget = wpItem.t.position;
	}

	void CalculateRoute() {
		UpdateCarControl();
		
		// Holding accel gives full throttle and raises throttleInput by deltaTime; releasing lets
		// carThrottle fall at 2 per second, from 1 to 0 in half a second.
		if( accelKey ) {
			carThrottle =1;
			if( accelKey )  throttleInput+=Time.deltaTime;
		} else {
			carThrottle -= Time.deltaTime * 2;
		}
		carThrottle = Mathf.Clamp01( carThrottle );
		
		// Braking zeroes throttle and lowers throttleInput; throttleInput stays in 0..1 either
		// way.
		if( carBrake ) {
			carThrottle =0;
			if( carBrake ) throttleInput-=Time.deltaTime;
		} else {
			driftAngle = 0;
		}
		throttleInput = Mathf.Clamp01( throttleInput );
	}

	protected virtual void UpdateCarControl() {
		localTarget = carTransform.InverseTransformPoint (probaleTarget);
		
		// Atan2(x, z) gives a signed angle in degrees from the car's forward: a target at local
		// (1, 0, 1) is 45 degrees to the right.
		targetAngle = Mathf.Atan2 (localTarget.x , localTarget.z) * Mathf.Rad2Deg;

		accelKey = true;
		driftState = false;
		driftAngle = 0;
		carHandBrake = false;
		
		// Not clamped here: 45 degrees with a 30-degree max steer gives 1.5.
		float ratio = targetAngle / currentMaxSteerAngle;
		
		carBrake = false;
		// A limit of 0 or less turns that brake off; above the hard limit the handbrake is set,
		// above the soft limit the brake, and both can apply at once.
		if(targetWpItem.HardBrakeSpeed > 0 && carSpeedKM > targetWpItem.HardBrakeSpeed) {
			carHandBrake = true;
		}
		if(targetWpItem.SoftBrakeSpeed > 0 && carSpeedKM > targetWpItem.SoftBrakeSpeed) {
			carBrake = true;
		}
		Steer (ratio);
	}
	
	protected void RestartCarCrashedCheck() {
		// Crash checks that use noCrashTime wait 3 seconds beyond the usual NOCRASH_TIME after a
		// start or reset.
		noCrashTime = Time.time + 3.0f;
		resetTime=0;
	}

	protected virtual bool IsCarCrashed() {
		// Below 5 km/h or with the target more than 75 degrees off to either side, stuck time
		// builds up; any normal frame clears it.
		if(carSpeedKM < 5 || targetAngle < -75 || targetAngle > 75) {
			resetTime += Time.deltaTime;
		} else {
			resetTime = 0;
		}
		// && binds tighter than ||: recover when airborne past the grace time, or when stuck for
		// more than 2 seconds.
		if(!isGrounded && Time.time > noCrashTime + RaceConst.NOCRASH_TIME || resetTime > 2)
		{
			RecoverFromCrashed();

			return true;
		}
		return false;
	}
	
	public virtual void RecoverFromCrashed() {
		// throw car to the road
		carRigidbody.isKinematic = true;
		carTransform.position = backWpItem.t.position;
		carTransform.rotation = backWpItem.t.rotation;
		resetTime = 0;
		carRigidbody.isKinematic = false;
		
		carRigidbody.velocity = Vector3.zero;
		carRigidbody.angularVelocity = Vector3.zero;
		// Unlike RestartCarCrashedCheck, no extra 3 seconds are added, so only NOCRASH_TIME must
		// pass before an airborne recovery.
		noCrashTime = Time.time;
	}
}

public class WMCar_EngineData {
	public int crashPower = 0;
	public float minRPM = 800;
	public float maxRPM = 6400; // maximum rpm;
	public float maxTorque = 664f;// maximum torque;
	public float torqueRPM = 4000;// rpm at which maximum torque happens:
	public float maxPower = 317E+03f; // maximum horsepower
	public float powerRPM = 5000  ;// rpm at which maximum horsepower happens.
	public float accelerationRatio = 1.1f;
	public float maximumTurn = 15;
	public float minimumTurn = 10;
	public float topSpeed = 200;
	public float tyreGrip = 1;
	public float controllability = 50;
	public float intelligent = 75;
	public float nitroSpeed = 30f;
	public float nitroPower = 10f;
	public float mass =1000;

	public float driftPower =20;

	public WMCar_EngineData( float minRPMNew, float maxRPMNew,float maxTorqueNew,float torqueRPMNew,float maxPowerNew,float powerRPMNew,float accelerationRatioNew,float topSpeedNew, float controllabilityNew ) {
		
		minRPM = minRPMNew;
		maxRPM = maxRPMNew;
		maxTorque = maxTorqueNew;
		torqueRPM = torqueRPMNew;
		maxPower = maxPowerNew;
		powerRPM = powerRPMNew;
		accelerationRatio = accelerationRatioNew;
		topSpeed = topSpeedNew;
		controllability = controllabilityNew;
		// After this line controllability holds a turn bonus of 0..5: 80 gives 3, raising the
		// turns from 10/15 to 13/18; 50 or less gives 0.
		controllability = Mathf.Clamp((controllability - 50) * 0.1F, 0 , 5);
		minimumTurn += controllability;
		maximumTurn += controllability;
	}

	public WMCar_EngineData( float minRPMNew, float maxRPMNew,float maxTorqueNew,float torqueRPMNew,float maxPowerNew,float powerRPMNew,float accelerationRatioNew,float topSpeedNew, float controllabilityNew,float massNew ,int crashPowerNew) {
		
		minRPM = minRPMNew;
		maxRPM = maxRPMNew;
		maxTorque = maxTorqueNew;
		torqueRPM = torqueRPMNew;
		maxPower = maxPowerNew;
		powerRPM = powerRPMNew;
		accelerationRatio = accelerationRatioNew;
		topSpeed = topSpeedNew;
		controllability = controllabilityNew;
		controllability = Mathf.Clamp((controllability - 50) * 0.1F, 0 , 5);
		minimumTurn += controllability;
		maximumTurn += controllability;
		mass=massNew;
		// The given crash power is stored one lower, so 1 becomes 0.
		crashPower = crashPowerNew - 1;
		
	}

	/// <summary>
	/// Leaves every field at its default value.
	/// </summary>
	public WMCar_EngineData(CarInfo info) {
	}

}

public class WMCar_Helper {
	/// <summary>
	/// 3.6 converts between m/s and km/h: 10 m/s is 36 km/h.
	/// </summary>
	public static float Convert_Meters_Per_Second_To_Kilometers_Per_Hour(float v) {
		return v * 3.6f;
	}
	public static float Convert_Kilometers_Per_Hour_To_Meters_Per_Second( float v) {
		return v / 3.6f;
	}
}
