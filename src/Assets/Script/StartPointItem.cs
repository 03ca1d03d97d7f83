/*
 * Marks a start point by drawing an icon at its position, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Racing Game Kit/Start Finish/Start Point")]
public class StartPointItem : MonoBehaviour {
	void OnDrawGizmos() {
		Gizmos.DrawIcon(transform.position, "icon_startpoint.tif", false);
	}
}
