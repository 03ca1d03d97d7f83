/*
 * Puts a shield bar over a car: the width of a sprite shows the shield level, and a child particle
 * emitter plays while the shield effect is shown. Like the other plates it rides on the car body
 * at the view point and turns to face a given position, here even while inactive.
 */
using System;
using System.Timers;
using UnityEngine;
using fastJSON;

public class Eq_ShieldPlane : Equipment {
	
	GameObject standingPlane;
	Transform standingPlaneTransform;
	UISprite spriteShield;
	ParticleEmitter particleEmitter;
	
	public Eq_ShieldPlane(WMCar_6 car, RaceManager raceMgr) : base( car ,raceMgr) {
		SetupShieldPlane( UnityEngine.Object.Instantiate( raceMgr.shieldPlane ) as GameObject );
	}
	
	public void SetupShieldPlane( GameObject plane ) {
		standingPlane = plane;
		standingPlaneTransform = plane.transform;
		spriteShield = plane.GetComponentInChildren<UISprite>();
		particleEmitter = plane.GetComponentInChildren<ParticleEmitter>();
		standingPlaneTransform.parent = car.bodyTransform;
		standingPlaneTransform.localPosition = car.viewPoint.localPosition;
	}
	
	public override void UpdatePlanePosition(Vector3 position) {
		standingPlaneTransform.LookAt(position);
	}
	
	public override void UpdateStanding( int newStanding ) {
		// 40 units per level: 3 gives 120.
		spriteShield.width = 40 * newStanding;
	}
	
	public void PlayAnimation(bool show) {
		particleEmitter.emit = show;
		
		// With whole-number levels, width under 6 means a level of 0 or below, so the plane hides
		// only once emission stops and the shield is empty.
		if (!show && spriteShield.width < 6) {
			standingPlane.SetActive(false);
		}
	}
	
	public override void SetActive(bool active) {
		standingPlane.SetActive(active);
	}
}
