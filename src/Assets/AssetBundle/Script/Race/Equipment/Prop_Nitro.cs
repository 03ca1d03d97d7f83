/*
 * A timed power-up that starts the car's nitro and stops it at the end. The first manual use calls
 * a first-use tracker, and the hero car plays the tool sound.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class Prop_Nitro : RandomProp {
	
	public Prop_Nitro(WMCar car, float fullTime , int count , bool manual):base( car , RaceConst.RandomProperty.NITRO , count , fullTime , manual ) {
	}
	
	protected override void FirePropImp() {
		if (isManual) {
			// Counted per car register; only the first manual fire triggers the call.
			if(++car.register.nitroFireCount == 1) {
				UMengConstant.CheckFirstUseN2O();
			}
		}
		car.FireNitro();
		if(car.isHero) car.sound.PlayToolSoundSync(SoundController.SoundType.AUDIO_IP_TOOL);
	}
	
	protected override void EndPropImp() {
		car.StopNitro();
	}
}
