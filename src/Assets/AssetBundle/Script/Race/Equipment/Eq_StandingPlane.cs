/*
 * Puts a race-position label over a car. The label is shown 1-based and rewritten only when the
 * position changes. The plate rides on the car body at the view point and, while active, turns to
 * face a given position.
 */
using System;
using System.Timers;
using UnityEngine;
using fastJSON;

public class Eq_StandingPlane : Equipment {

	private GameObject standingPlane;
	private Transform standingPlaneTransform;
	UILabel labelStanding;
    /// <summary>
    /// Starts at -1 so the first real position, even 0, differs and is written.
    /// </summary>
    public int standing = -1;

	public Eq_StandingPlane(WMCar_6 car, RaceManager raceMgr) : base(car, raceMgr) {
		SetupStandingPlane( UnityEngine.Object.Instantiate( raceMgr.racerStanding ) as GameObject );
	}
	
	public void SetupStandingPlane(GameObject plane) {
		standingPlane = plane;
		standingPlaneTransform = plane.transform;
		labelStanding = plane.GetComponentInChildren<UILabel>();
		standingPlaneTransform.parent = car.bodyTransform;
		standingPlaneTransform.localPosition = car.viewPoint.localPosition;
	}

	public override void UpdateStanding( int newStanding ) {
        // Skips the text update when the position is unchanged or the plate has no label.
        if (labelStanding != null && newStanding != standing) {
            standing = newStanding;
			// Positions are 0-based: 0 shows "1".
			labelStanding.text = (standing+1).ToString();
		}
	}

	public override void UpdatePlanePosition(Vector3 position) {
		if(standingPlane.activeSelf) standingPlaneTransform.LookAt(position);
	}
}
