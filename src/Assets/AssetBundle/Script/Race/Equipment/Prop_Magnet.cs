/*
 * A timed power-up that turns on the car's magnet and stops it when the time runs out. The first
 * manual use also calls a first-use tracker, and the hero car plays the tool sound.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class Prop_Magnet : RandomProp {

	public Prop_Magnet(WMCar car, float fullTime , int count , bool manual):base( car , RaceConst.RandomProperty.MANGENT , count , fullTime , manual )
	{
	}
	
	protected override void FirePropImp() {
		if (isManual) {
			// The counter is kept on the car's register, so only that car's first manual use
			// triggers the call.
			if(++car.register.magnentFireCount == 1) {
				UMengConstant.CheckFirstUseMagnet();
			}
		}
		car.FireMagnet();
		if(car.isHero) car.sound.PlayToolSoundSync(SoundController.SoundType.AUDIO_IP_TOOL);
	}
	
	protected override void EndPropImp() {
		car.StopMagnet();
	}
}
