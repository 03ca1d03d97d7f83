/*
 * Waypoint manager component that requires a SplineInterpolator on the same object and holds a
 * spawn point manager and a loop flag.
 */
using UnityEngine;

[AddComponentMenu("Racing Game Kit/Waypoint/WayPoint Manager")]
[RequireComponent(typeof(SplineInterpolator))]
[ExecuteInEditMode]
public class WayPointManager : MonoBehaviour {
	public SpawPointManager spawpoints;
	public bool loop = true;	
}
