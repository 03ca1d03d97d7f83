/*
 * Puts a status plate over a car whose first child item bobs in a repeating cycle while the plate
 * turns to face a given position. The item's first local position is recorded so that only its
 * height changes.
 */
using System;
using System.Timers;
using UnityEngine;
using fastJSON;

public class Eq_StatusPlane : Equipment {
	
	private GameObject statusPlane;
	private Transform statusPlaneTransform;
	private Transform itemTransform;

	public Eq_StatusPlane(WMCar_6 car, RaceManager raceMgr) : base(car, raceMgr) {
		SetupStandingPlane( UnityEngine.Object.Instantiate( raceMgr.statusPlane ) as GameObject );
	}
	
	public void SetupStandingPlane(GameObject plane) {
		statusPlane = plane;
		statusPlaneTransform = plane.transform;
		itemTransform = statusPlaneTransform.GetChild(0);
		originalPos = itemTransform.localPosition;
		statusPlaneTransform.parent = car.bodyTransform;
		statusPlaneTransform.localPosition = car.viewPoint.localPosition;
	}

	public void HideMySelf() {
		// Moves the plate's object onto layer 31.
		statusPlane.layer = 31;
	}

	public void UpdateStatus(string spriteName) {
	}

	float sizeTime = 0;
	Vector3 originalPos;
	public override void UpdatePlanePosition(Vector3 position) {
		statusPlaneTransform.LookAt(position);

		sizeTime += Time.deltaTime;
		// sizeTime loops from 0 to 0.5 seconds, so the item runs from height 15 down to about 12.5
		// and then jumps back up.
		if (sizeTime > 0.5f) {
			sizeTime = 0;
		}
		
		originalPos.y = 15 - 5 * sizeTime;
		itemTransform.localPosition = originalPos;
	}
}
