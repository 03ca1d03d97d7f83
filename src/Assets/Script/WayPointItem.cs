/*
 * Holds per-waypoint data read elsewhere: its distance along the road and transform t, which coin
 * and traffic points use to turn positions into road distances, plus brake speeds and side widths.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Racing Game Kit/Waypoint/Waypoint Item")]
public class WayPointItem : ItemBase {
	public float SoftBrakeSpeed;
	public float HardBrakeSpeed;

	[HideInInspector] public float angle;	
	[HideInInspector] public float distance;
	public Transform t;
	
	[HideInInspector] [SerializeField] public bool SeperatedWiders = true;
	[HideInInspector] public float LeftWide = 2f;
	[HideInInspector] public float RightWide = 2f;
}
