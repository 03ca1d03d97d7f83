/*
 * Bundles what a race needs about one car: player and display names, paint, and engine parameters
 * built from a CarInfo.
 */
using System;
using UnityEngine;

public class VehicleInfo {
	//relative hero flag
	public bool isHero;
	public string namePlayer;
	public string nameVehicle;
	public int carId;
	public string carName;
	public string imgHead;
	
	//car paint
	private PaintInfo paintInfoFixed;
	public PaintInfo paintInfo;
	
	//car info
	public WMCar_EngineData engineData;
	public CarInfo carInfo;
	
	public VehicleInfo(bool isHero,string namePlayer,string imgHead,CarInfo info,System.Nullable<float> intelligent = null)
	{
		this.carInfo = info;
		this.isHero = isHero;
		this.namePlayer = namePlayer;
		this.imgHead = imgHead;
		this.carName = i18n.GetString(info.NameId);
		this.nameVehicle = info.Alias;
		this.carId = info.Id;
		// paintInfoFixed records whether the car came with a paint. When PaintCurrent is null,
		// each UpdateCarPaint call picks a random paint for carId; otherwise paintInfo is left
		// unchanged.
		this.paintInfoFixed = info.PaintCurrent;
		this.paintInfo = info.PaintCurrent;
		this.engineData = new WMCar_EngineData (info.MinRPM, info.MaxRPM,
		                                        info.MaxTorque, info.TorqueRPM,
		                                        info.MaxPower, info.PowerRPM,
		                                        GameData.AccelRatioBase(info.Accele),
		                                        info.MaxSpeed,
		                                        info.Control, info.Mass,
		                                        info.Crash);
		
		// When intelligent is given, it replaces the engine data's intelligent value.
		if (intelligent.HasValue) {
			this.engineData.intelligent = intelligent.Value;
		}
		this.engineData.driftPower= GameData.GetDriftPowerFromClass (info.ClassType);
	}
	
	public void UpdateCarPaint()
	{
		if (this.paintInfoFixed == null) {
			this.paintInfo = PaintInfoModel.GetRandomPaint(this.carId);
		}
	}
}
