/*
 * A timed power-up that turns on super mode for the car and turns it off at the end. The first
 * manual use calls a first-use tracker, and the hero car plays the tool sound.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class Prop_Super : RandomProp {

	public Prop_Super(WMCar car, float fullTime , int count , bool manual):base( car , RaceConst.RandomProperty.POWER , count , fullTime , manual )
	{
	}
	
	protected override void FirePropImp() {
		if (isManual) {
			// Counted in the car register's dash counter; only the first manual fire triggers the
			// call.
			if(++car.register.dashFireCount == 1) {
				UMengConstant.CheckFirstUseSpurt();
			}
		}
		car.EnableSuperMode();
		if(car.isHero) car.sound.PlayToolSoundSync(SoundController.SoundType.AUDIO_IP_TOOL);
	}
	
	protected override void EndPropImp() {
		car.DisableSuperMode();
	}
}
