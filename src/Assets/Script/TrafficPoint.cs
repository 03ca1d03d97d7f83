/*
 * Defines a stretch of road, length units long, where traffic gets more aggressive. At Start it
 * converts its position into a road distance through the waypoint for the current direction and
 * stores the range that TrafficManager.CheckInAgressiveRegion tests.
 */
using UnityEngine;

public class TrafficPoint : ItemBase {
	public int waypoint;
	public int waypointR;
	
	[HideInInspector]
	public float distanceFrom;
	[HideInInspector]
	public float distanceEnd;
	
	public int length = 500;
	
	private void Start()
	{
		if (RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive) {
			WayPointItem waypointItem = RaceManager.instance.Way.GetWayPoint(waypoint);
			Vector3 v = waypointItem.t.InverseTransformPoint(transform.position);
			// For waypoint 0 the local z alone is the distance. On Positive roads the marker is
			// the start of the range.
			distanceFrom = (waypoint == 0) ? v.z : (waypointItem.distance + v.z);
			distanceEnd = distanceFrom + length;
		} else {
			WayPointItem waypointItem = RaceManager.instance.Way.GetWayPoint(waypointR);
			Vector3 v = waypointItem.t.InverseTransformPoint(transform.position);
			// Otherwise the marker is the end: a marker at 1200 with length 500 gives the range
			// 700 to 1200.
			distanceEnd = (waypointR == 0) ? v.z : (waypointItem.distance + v.z);
			distanceFrom = distanceEnd - length;
		}
		Debug.Log("Traffice point distance:" + distanceFrom + " => " + distanceEnd);
	}
	
	void OnDrawGizmos() {
		if (!Application.isPlaying) {
			Gizmos.DrawIcon(transform.position, "icon_distancepoint.tif", false);
			
			Gizmos.color = Color.yellow;
			Gizmos.DrawLine(transform.position, transform.position + transform.forward * length);
		}
	}
}
