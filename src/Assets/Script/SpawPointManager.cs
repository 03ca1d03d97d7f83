/*
 * At Start, lifts each listed spawn point 0.1 units along its own up axis, and draws editor icons
 * for the points outside play mode.
 */
using UnityEngine;

public class SpawPointManager : MonoBehaviour
{
	public Transform[] points;
	
	private void Start()
	{
		foreach (Transform t in points) {
			t.position += t.up * 0.1f;
		}
	}
	
	private void OnDrawGizmos() {
		if (!Application.isPlaying) {
			for (int i = 0; i < points.Length; i++) {
				Gizmos.DrawIcon(points[i].position, "icon_spawnpoint.tif", false);
			}
		}
	}
}
