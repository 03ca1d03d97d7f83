// Stand-in for the SplineInterpolator script: an empty component, since only WayPointManager's
// RequireComponent names it.
using UnityEngine;

public class SplineInterpolator : MonoBehaviour { }
