/*
 * Runs the race timer through checkpoints. Start takes the BoxCollider children sorted by their
 * numeric names, in ascending or descending order by road direction, and gives each one a
 * checkpoint frame. It also splits the level's time limit into a per-segment time. Each
 * NextCheckPoint adds one segment to the remaining time and moves the active checkpoint forward by
 * switching collider layers. After the last checkpoint it wraps to the first and, on multi-lap
 * levels, places a reusable start-line checkpoint. Update drains the time while racing and ends
 * the race once the time falls more than two seconds below zero.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CheckPointManager : MonoBehaviour
{
	public GameObject prefabCheckpoint;

	private BoxCollider[] checkpoints;
	private int current;
	private GameObject startCheckPoint;
	/// <summary>
	/// Remaining time in seconds; it may go negative, and expiry happens only below -2.
	/// </summary>
	private float leftTime = -1;
	
	[HideInInspector]
	public float segmentTime;
	
	private float savedLeftTime;

	// Use this for initialization
	void Start ()
	{
		checkpoints = GetCheckPoints();
		if (RaceConst.IsNewGuideLevel) {
			segmentTime = (RaceManager.levelConfig.timeLimitation - RaceConst.NEWER_GUIDE_FIRST_SEG_TIME) / (RaceManager.levelConfig.circles * checkpoints.Length);
		} else {
			// The divisor counts every checkpoint plus the start line on each lap, plus one extra
			// segment that Reset grants at the start: with a 120 s limit, 2 laps and 5
			// checkpoints, 120 / (2 * 6 + 1) ≈ 9.23 s per segment.
			segmentTime = (float)RaceManager.levelConfig.timeLimitation / (RaceManager.levelConfig.circles * (checkpoints.Length + 1) + 1);
		}
		
		//	Create check point frames
		for (int i = 0; i < checkpoints.Length; i++) {
			GameObject g = Instantiate(prefabCheckpoint, checkpoints[i].transform.position, checkpoints[i].transform.rotation) as GameObject;
			g.transform.parent = checkpoints[i].transform;
			if (RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive) {
				// On Positive-direction roads each frame is turned half a turn about Y.
				g.transform.Rotate(0, 180, 0);
			}
		}
		// Reset depends on checkpoints and segmentTime, both set above.
		Reset();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (RaceManager.instance.Status != RaceStatus.Racing) {
			return;
		}
		
		leftTime -= Time.deltaTime;
		// Gives a two-second grace below zero before finishing the race as out of time.
		if (leftTime < -2) {
			TimeExpired();
		}
	}

	private void TimeExpired()
	{
		RaceManager.instance.Finished(RaceConst.RACE_FINISHED_NOTIME);
	}

	public void NextCheckPoint(bool newLap)
	{
		// Keeps the pre-bonus value so LeftTime can report it until NextCheckPointShow clears it.
		savedLeftTime = leftTime;
		leftTime += segmentTime;
		
		// With newLap true, only time is added and the active checkpoint stays the same.
		if (!newLap)
		{
			// Disable old check point
			EnableChechPoint(current, false);
			
			//	Calculate new one
			if (++current >= checkpoints.Length)	// if we went through all checkpoints
			{											// we must place new one to the start position
				// add start line of circles
				if (RaceManager.levelConfig.circles > 1)
				{
					// The start-line checkpoint is created on the first wrap and reused after
					// that; its first child is the object whose layer is switched.
					if (startCheckPoint == null)
					{
						WayPointItem waypointItem = RaceManager.instance.Way.GetWayPoint(0);
						//create
						GameObject obj = Instantiate(prefabCheckpoint, waypointItem.t.position, waypointItem.t.rotation) as GameObject;
						obj.transform.Rotate(0, 180, 0);
						startCheckPoint = obj.transform.GetChild(0).gameObject;
					}
					
					// With 3 laps, for example, laps 0 and 1 take this branch and lap 2 takes the
					// other.
					if ((RaceManager.instance.racer.register.currentLap + 1) < RaceManager.levelConfig.circles)
					{
						startCheckPoint.layer = 8;
						// hide green lap plane
						RaceManager.instance.Way.ShowLapPlane(false);
					}
					else
					{
						startCheckPoint.layer = 31;
						// show green lap plane
						RaceManager.instance.Way.ShowLapPlane(true);
					}
				}
				
				current = 0;
			}
			EnableChechPoint(current, true);
		}
	}
	
	public void NextCheckPointShow()
	{
		savedLeftTime = -1.0f;
	}

	public float LeftTime
	{
		// A positive saved value takes priority, so a reader right after a checkpoint sees the
		// time before the bonus; NextCheckPointShow and Reset set it to -1 to return to the live
		// value.
		get { return savedLeftTime > 0.0f ? savedLeftTime : leftTime; }
	}

	private void EnableChechPoint(int i, bool enable)
	{
		// Skipped while this object is inactive, as Reset is.
		if (gameObject.activeSelf) {
			checkpoints[i].gameObject.layer = enable ? 28 : 4;
		}
	}
	
	public void Reset()
	{
		if (!gameObject.activeSelf) {
			return;
		}
		
		// Non-tutorial races start with two segments, matching the extra segment counted in
		// Start's divisor.
		leftTime 	= RaceConst.IsNewGuideLevel ? RaceConst.NEWER_GUIDE_FIRST_SEG_TIME : 2 * segmentTime;
		savedLeftTime = -1;
		current = 0;
		EnableChechPoint(current, true);
		for (int i = 1; i < checkpoints.Length; i++) {
			EnableChechPoint(i, false);
		}
		if (startCheckPoint != null) {
			startCheckPoint.layer = 31;
			// show green lap plane
			RaceManager.instance.Way.ShowLapPlane(true);
		}
	}

	private BoxCollider[] GetCheckPoints()
	{
		List<Component> list = new List<Component>(gameObject.GetComponentsInChildren(typeof(BoxCollider)));
		List<BoxCollider> clist = list.ConvertAll<BoxCollider>(delegate(Component c)
																{
																	return (BoxCollider) c;
																} );
		//sort the list, set the first one as current
		if (RaceManager.levelConfig == null || RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive) {
			// Every collider name must parse as an integer, or Convert.ToInt32 throws during the
			// sort. A null level config sorts ascending.
			clist.Sort(delegate(BoxCollider a, BoxCollider b)
					{
						return Convert.ToInt32(a.name).CompareTo(Convert.ToInt32(b.name));
					});
		} else {
			clist.Sort(delegate(BoxCollider a, BoxCollider b)
					{
						return Convert.ToInt32(b.name).CompareTo(Convert.ToInt32(a.name));
					});
		}
		
		return clist.ToArray();
	}
	
	private void OnDrawGizmos()
	{
		// Gathered again on each call rather than using the cached array, so icons also appear
		// before Start has run.
		BoxCollider[] colliders = GetCheckPoints();
		for (int i = 0; i < colliders.Length; ++i) {
			Gizmos.DrawIcon(colliders[i].transform.position, "icon_checkpoint.tif", false);
		}
	}
}
