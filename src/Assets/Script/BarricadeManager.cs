/*
 * Records every child transform (the root included) with its starting position and rotation, so
 * Reset can restore them. Strike gives one barricade a half-second timer. Update counts the
 * running timers down and, when one drops below zero, stops that barricade's rigidbody and
 * deactivates it.
 */
using UnityEngine;

public class BarricadeManager : MonoBehaviour
{	
	public static BarricadeManager instance;

	private Transform[] barricades;
	private Vector3[] savedPositions;
	private Vector3[] savedRotations;
	private float[] strikeTimes;
	private int strikeCount;
	
	private void Start()
	{
		instance = this;
		// GetComponentsInChildren includes this object's own transform, so index 0 is the manager
		// itself.
		barricades = gameObject.GetComponentsInChildren<Transform>();
		savedPositions = new Vector3[barricades.Length];
		savedRotations = new Vector3[barricades.Length];
		strikeTimes = new float[barricades.Length];
		for (int i = 0; i < barricades.Length; ++i) {
			// After this, each barricade's name is the index that Strike and Reset use for the
			// parallel arrays.
			barricades[i].name = i.ToString();
			savedPositions[i] = barricades[i].position;
			savedRotations[i] = barricades[i].localEulerAngles;
		}
	}
	
	private void Update()
	{
		// Only Strike raises strikeCount and only Reset clears it, so the timer loop runs from the
		// first strike after a reset until the next reset.
		if (strikeCount <= 0) {
			return;
		}
		
		float deltaTime = Time.deltaTime;
		for (int i = 0; i < barricades.Length; i++) {
			if (strikeTimes[i] > 0) {
				strikeTimes[i] -= deltaTime;
				// Motion is cleared before hiding, so the barricade is at rest when Reset
				// reactivates it at its saved pose.
				if (strikeTimes[i] < 0) {
					Rigidbody rigid = barricades[i].rigidbody;
					rigid.velocity = Vector3.zero;
					rigid.angularVelocity = Vector3.zero;
					barricades[i].gameObject.SetActive(false);
				}
			}
		}
	}
	
	private void OnDestroy()
	{
		instance = null;
	}
	
	//
	//	Reset all barricades
	//
	public void Reset()
	{
		for (int i = 0; i < barricades.Length; i++) {
			barricades[i].gameObject.SetActive(true);
			barricades[i].position = savedPositions[i];
			barricades[i].localEulerAngles = savedRotations[i];
			strikeTimes[i] = 0;
		}
		
		strikeCount = 0;
	}
	
	//
	//	Strike aimed barricade
	//
	public void Strike(int index)
	{
		// A barricade is counted only when its timer isn't already running; striking it again
		// within the half second just restarts the timer.
		if (strikeTimes[index] <= 0) {
			strikeCount++;
		}
		strikeTimes[index] = 0.5f;
	}
}
