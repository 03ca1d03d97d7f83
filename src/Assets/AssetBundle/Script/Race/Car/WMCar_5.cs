/*
 * Tracks a car's progress along a race way and handles being knocked away by another car. Each
 * frame, Update runs CalculateDistance, which places the car in the local frames of the back and
 * target waypoints and derives a distance along the route. It then advances to the next waypoint,
 * or detects crossing the finish waypoint's plane and reports the direction to CheckFinish, or
 * (when enabled) steps back a waypoint. SetupRaceWay must run before the first Update, because
 * CalculateDistance reads the way. A strike disables the component and schedules a recovery call,
 * and Reset turns it back on.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class WMCar_5 : WMCar_2 {
	protected RaceManager raceMgr;
	protected RaceWay way;
	/// <summary>
	/// When true, each frame that does not advance a waypoint also checks whether the car has
	/// fallen behind its back waypoint.
	/// </summary>
	protected bool enableBackwards = false;
	public int currentWaypoint = 0;
	public int targetWaypoint = 0;
	public Vector3 relativeBackWP, relativeTargetWP;
	public WayPointItem backWpItem, targetWpItem;
	/// <summary>
	/// currentPosition is the car's position in the finish waypoint's local frame; a z of 10000
	/// marks that neither tracked waypoint is the finish.
	/// </summary>
	public Vector3 lastPosition, currentPosition;
	public float cosAngle;
	public Vector3 cosDirection;
	public bool reverse = false;
	/// <summary>
	/// Local z past the anchoring waypoint plus that waypoint's distance value, so it grows along
	/// the route.
	/// </summary>
	public float currentDistance = 0;

	public bool isHero=false;

	public void SetupRaceWay( RaceWay way ) {
		this.way = way;
		SetupStartLocation();
	}

	/// <summary>
	/// Restores the enabled flag and collider layer that DamagedByStrike and FlyAwayByStrike turn
	/// off, so a struck car races again after a reset.
	/// </summary>
	public override void Reset( Quaternion rotation, Vector3 position ) {
		base.Reset( rotation, position );
		SetupStartLocation();

		if( !enabled ) {
			enabled = true;
			carCollider.layer = RaceConst.LAYER_CAR;
		}
	}

	public override void Update () {
 
		base.Update();
		CalculateDistance();
	}

	void SetupStartLocation() {
		FindStartLocation();
		// Vector3.back has z = -1, not the 10000 marker, so a car starting on the finish segment
		// is checked for crossing straight away.
		currentPosition = Vector3.back;
		CalculateDistance();
		OnTargetWaypointChanged();
	}

	protected virtual void FindStartLocation() {
		currentWaypoint = 0;
		targetWaypoint = 1;
	}

	public virtual void OnTargetWaypointChanged() {
	}

	public virtual void OnEndOfTheWay() {
		carObject.SetActive( false );
	}

	public virtual void CheckFinish( int dir ) {
	}

	void CalculateDistance() {
		// Both waypoints are re-read every frame because the indices can change in the previous
		// frame's step.
		backWpItem = way.GetWayPoint(currentWaypoint);
		relativeBackWP = backWpItem.t.InverseTransformPoint(carTransform.position);

		targetWpItem = way.GetWayPoint(targetWaypoint);
		relativeTargetWP = targetWpItem.t.InverseTransformPoint(carTransform.position);

		// The way decides which waypoint anchors the distance; e.g. back distance 120 and
		// relativeBackWP.z 8 give currentDistance 128.
		if(way.CalculateCurrentDistanceByCurrentWaypoint(this)) {
			currentDistance = relativeBackWP.z + backWpItem.distance;
		} else {
			currentDistance = relativeTargetWP.z + targetWpItem.distance;
		}

		// 1 when the car points along the back waypoint's forward, -1 when facing the opposite
		// way.
		cosAngle = Vector3.Dot( backWpItem.t.forward, carTransform.forward );

		// After an advance, the finish check and the backward step are skipped for this frame.
		if(MoveNextWaypoint()) {
			return;
		}

		if(currentWaypoint == way.finishWaypoint || targetWaypoint == way.finishWaypoint ) { // on finish line!
			lastPosition = currentPosition;
			if(currentWaypoint == way.finishWaypoint) {
				currentPosition = relativeBackWP;
			} else {
				currentPosition = relativeTargetWP;
			}

			// Skips the frame where the car has just reached the finish segment, since
			// lastPosition still holds the marker.
			if(lastPosition.z != 10000) {
				// Moving from behind the finish plane to on or in front of it counts as a forward
				// crossing: lastPosition.z -0.4 then currentPosition.z 0.3 calls CheckFinish(1);
				// the reverse calls CheckFinish(-1).
				if(lastPosition.z < 0 && currentPosition.z >= 0 ) {
					CheckFinish( 1 );
				} else if(lastPosition.z >= 0 && currentPosition.z < 0) {
					CheckFinish( -1 );
				}
			}
		} else {
			currentPosition.z = 10000;
		}

		// prev waypoint
		if(enableBackwards) MovePrevWaypoint();
	}
	
 
	
	protected virtual bool MoveNextWaypoint() {
		// The side is picked by the car's x relative to the back waypoint: negative x uses the
		// target's left width.
		float wide = (relativeBackWP.x < 0 ? targetWpItem.LeftWide : targetWpItem.RightWide);

		// Squared lengths avoid a square root: with wide 6, the target counts as reached within 6
		// units (sqrMagnitude up to 36).
		if( relativeTargetWP.sqrMagnitude <= wide*wide ) {
			currentWaypoint = targetWaypoint;
			
			// The current index is set here; choosing the next target is left to way.MoveNext.
			way.MoveNext( this );

			return true;
		}

		return false;
	}
	
	void MovePrevWaypoint() {
		int prevWaypoint = way.GetPrevWaypoint(this);
		
		WayPointItem wpItem = way.GetWayPoint(prevWaypoint);
		Vector3 pos = wpItem.t.InverseTransformPoint (carTransform.position);
		// Index 0 gets no distance offset; every other index adds its distance so pos.z is on the
		// same scale as backWpItem.distance.
		if(prevWaypoint != 0) pos.z += wpItem.distance;

		// Steps back when the car is more than the side's width short of the back waypoint's
		// distance, swapping the target back to the current index.
		if(pos.z < backWpItem.distance - (pos.x < 0 ? backWpItem.LeftWide : backWpItem.RightWide)) {
			targetWaypoint = currentWaypoint;
			
			currentWaypoint = prevWaypoint;
		}
	}

	public int CurrentWaypoint {
		get { return currentWaypoint; }
	}

	public int TargetWaypoint {
		get { return targetWaypoint; }
	}

	#region Physics
	/// <summary>
	/// At this level the hit is only logged and 0 is returned.
	/// </summary>
	public virtual int StrikeByOther(WMCar other , Vector3 pos , Vector3 force) {
		Debug.Log("StrikeByOther:"+other.crashPower+","+pos+","+force);
		return 0;
	}

	/// <summary>
	/// Disabling the component stops Update, so waypoint tracking halts; Invoke calls
	/// RecoverFromStrike by name after 1 second.
	/// </summary>
	protected virtual void DamagedByStrike(WMCar other) {
		base.enabled = false;
		FlyAwayByStrike(other);
		
		Invoke("RecoverFromStrike", 1);
	}
	
	protected virtual void RecoverFromStrike() {
		Debug.Log("RecoverFromStrike");
	}
	
	protected void FlyAwayByStrike(WMCar other) {
		carRigidbody.angularDrag = 0;
		carRigidbody.drag = 0;
		carRigidbody.maxAngularVelocity = 100;
		
		// Holds the camera's forward direction, flattened to the ground plane so the push has no
		// vertical part from the camera pitch.
		Vector3 relativeCameraRight = raceMgr.carCamera.myTransform.forward;
		relativeCameraRight.y = 0;
		
		Vector3 otherLocalPos = other.carTransform.InverseTransformPoint(carTransform.position) ;
		// Strikers at CRASH_POWER_LEVEL4 use the Power4 ratios; every other crash power uses the
		// Power3 ones.
		Vector3 flyAwayRatio = other.crashPower != RaceConst.CRASH_POWER_LEVEL4?RaceConst.Strike_Speed_Ratio_Power3:RaceConst.Strike_Speed_Ratio_Power4;
		// Velocity adds an upward lift, a push along the camera direction scaled by the striker's
		// km/h speed, and a sideways push whose sign follows which side of the striker the car is
		// on.
		carRigidbody.velocity = (Vector3.up * (flyAwayRatio.y) 
		                         + relativeCameraRight * other.carSpeedKM * (flyAwayRatio.z) 
		                         + raceMgr.carCamera.myTransform.right * flyAwayRatio.x * (otherLocalPos.x>0?1:-1));

		carRigidbody.angularVelocity = new Vector3( -10, 10, -10 );
	
		// Collisions stay off until Reset puts the car back on RaceConst.LAYER_CAR.
		carCollider.layer = RaceConst.LAYER_NOCOLLIDER;
	}
	#endregion
}
