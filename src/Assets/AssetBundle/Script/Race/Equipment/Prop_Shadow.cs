/*
 * A timed power-up that turns ghost mode on for the car and off again at the end. The hero car
 * plays the tool sound; no use counter is kept.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class Prop_Shadow : RandomProp {

	public Prop_Shadow(WMCar car, float fullTime , int count , bool manual):base( car , RaceConst.RandomProperty.SHADOW , count , fullTime , manual ) {
	}
	
	protected override void FirePropImp() {

		car.EnableGhost(true);
		if(car.isHero) car.sound.PlayToolSoundSync(SoundController.SoundType.AUDIO_IP_TOOL);
	}

	protected override void EndPropImp() {
		car.EnableGhost(false);
	}
}
