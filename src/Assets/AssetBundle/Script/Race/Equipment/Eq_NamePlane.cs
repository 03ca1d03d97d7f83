/*
 * Puts a copy of the race manager's name plate over a car, showing the car's name in a color taken
 * in turn from a five-color palette. The plate is parented to the car body at the view point, so
 * it moves with the car, and while active it is turned to face a given position.
 */
using System;
using System.Timers;
using UnityEngine;
using fastJSON;

public class Eq_NamePlane : Equipment {

	/// <summary>
	/// Static, so every plate in the race shares one counter and successive plates get successive
	/// colors.
	/// </summary>
	private static int currentColor = 0;
	private GameObject standingPlane;
	private Transform standingPlaneTransform;
	UILabel labelStanding;

	public Eq_NamePlane(WMCar_6 car, RaceManager raceMgr) : base(car, raceMgr) {

		SetupStandingPlane( UnityEngine.Object.Instantiate( raceMgr.namePlane ) as GameObject );
	}

	private static readonly Color[] colors = {
		new Color(0, 255, 0, 255),
		new Color(0, 255, 255, 255),
		new Color(0, 0, 255, 255),
		new Color(255, 0, 255, 255),
		new Color(255, 0, 0, 255),
	};

	private Color GetNameColor() {
		// Wraps after index 4, so the sixth plate reuses the first color.
		if (currentColor > 4) {
			currentColor = 0;
		}
		return colors [currentColor++];
	}

	public void SetupStandingPlane(GameObject plane) {
		standingPlane = plane;
		standingPlaneTransform = plane.transform;
		labelStanding = plane.GetComponentInChildren<UILabel>();
		labelStanding.text = car.name;
		labelStanding.color = this.GetNameColor ();
		standingPlaneTransform.parent = car.bodyTransform;
		standingPlaneTransform.localPosition = car.viewPoint.localPosition;
	}


	public override void UpdateStanding( int newStanding ) {
	}

	public override void UpdatePlanePosition(Vector3 position) {
		// Inactive plates are not turned.
		if(standingPlane.activeSelf) standingPlaneTransform.LookAt(position);
	}
}
