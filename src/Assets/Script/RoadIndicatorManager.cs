/*
 * On Start, when the level's road direction differs from defaultDirection, turns each direct child
 * half a turn about Y.
 */
using UnityEngine;

public class RoadIndicatorManager : MonoBehaviour
{
	public RaceConst.RoadDirection defaultDirection;

	// Use this for initialization
	private void Start ()
	{
		if (RaceManager.levelConfig.direction == defaultDirection) {
			return;
		}
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i) {
			t.GetChild(i).Rotate(0, 180, 0);
		}
	}
}
