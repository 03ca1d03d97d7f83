/*
 * Turns the CarInfoData catalogue into per-class lists ordered by GameData.CLASS_SEQ and refreshes
 * each car's saved state. It then answers lookups by class and item index, id, alias, lock state
 * or id bitmask. carList holds the same CarInfo instances as CarInfoData.datas, so state loaded by
 * Initialize is visible through either route. Initialize must run before any index-based lookup,
 * because carList starts empty. Several helpers read and write the selected class and item indices
 * and the main and test car ids in GameSettings.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CarInfoModel
{
	private static List<List<CarInfo>> carList = new List<List<CarInfo>>();
	private static CarInfo fullCarInfo;

	public static void Initialize()
	{
		for (int i = 0; i < GameData.CLASS_SEQ.Length; ++i)
		{
			int indexClass = -1;
			for (int j = 0; j < CarInfoData.datas.Length; ++j)
			{
				// Each class letter is matched to the first datas group whose first car has that
				// class. Letters with no group are skipped, so carList positions follow CLASS_SEQ
				// and not the datas order.
				if (GameData.CLASS_SEQ[i].Equals(CarInfoData.datas[j][0].ClassType))
				{
					indexClass = j;
					break;
				}
			}

			if (indexClass >= 0)
			{
				List<CarInfo> carSubList = new List<CarInfo>();
				for (int j = 0; j < CarInfoData.datas[indexClass].Length; ++j)
				{
					CarInfo info = CarInfoData.datas[indexClass][j];
					info.UpdateState();
					carSubList.Add(info);
				}
				carList.Add(carSubList);
			}
		}

		// Runs after every car's UpdateState, because FullCarInfo reads the Full values, which
		// need each car's upgrade table.
		GameData.VAL_FULL_MAX_SPEED = FullCarInfo.MaxSpeed;
		GameData.VAL_FULL_ACCELE = FullCarInfo.Accele;
		GameData.VAL_FULL_CONTROL = FullCarInfo.Control;
		GameData.VAL_FULL_CRASH = FullCarInfo.Crash;

		// 还没有选定试驾车时（首次启动），从未解锁的车中选定一辆
		if (GetCarInfo(GameSettings.TestCarId) == null)
			GameSettings.RecoverTestChance();
	}

	//GetClassCount function
	public static int GetClassCount()
	{
		return carList.Count;
	}

	//GetClassSubCount function
	public static int GetClassSubCount(int index)
	{
		return carList[index].Count;
	}

	//GetCarInfo function
	public static CarInfo GetCarInfo(int indexClass, int indexItem)
	{
		return carList[indexClass][indexItem];
	}
	
	//GetCarInfo function
	public static CarInfo GetCarInfo(int carId)
	{
		// Linear search over the catalogue; an unknown id returns null.
		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
		if (carId == CarInfoData.datas[i][j].Id)
			return CarInfoData.datas[i][j];
		
		return null;
	}
	
	//GetCarInfoByAlias function
	public static CarInfo GetCarInfoByAlias(string alias)
	{
		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
		if (alias == CarInfoData.datas[i][j].Alias)
			return CarInfoData.datas[i][j];
		
		return null;
	}
	
	// return a random carInfo
	public static CarInfo GetCarInfoByRandom() 
	{
		// The indices are drawn from the datas lengths (upper bound exclusive) and then looked up
		// in carList.
		int indexClass = UnityEngine.Random.Range(0, CarInfoData.datas.Length);
		int indexItem = UnityEngine.Random.Range(0, CarInfoData.datas[indexClass].Length);
		return GetCarInfo(indexClass, indexItem);
	}
	
	//GetUnlockedCarInfo use to update CurrentCarInfo if it is Locked
	public static CarInfo GetUnlockedCarInfo()
	{
		CarInfo info = CarInfoModel.GetSelected();
		if (info.Locked)
		{
			// Scans backwards from the last class and last item and returns the first unlocked
			// car. If no car is unlocked, the locked selected car is returned.
			for (int i = CarInfoData.datas.Length - 1; i >= 0; --i)
			for (int j = CarInfoData.datas[i].Length - 1; j >= 0; --j)
			if (!CarInfoData.datas[i][j].Locked)
				return CarInfoData.datas[i][j];
		}
		return info;
	}
	
	//GetLockedCarList function
	public static List<CarInfo> GetLockedCarList()
	{
		List<CarInfo> result = new List<CarInfo>();
		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
		if (CarInfoData.datas[i][j].Locked)
			result.Add(CarInfoData.datas[i][j]);
		
		return result;
	}

	//GetCarClassIndex function
	public static int GetCarClassIndex(CarInfo info)
	{
		for (int i = 0; i < GameData.CLASS_SEQ.Length; i++)
		if (GameData.CLASS_SEQ[i].Equals(info.ClassType))
			return i;
		// Falls back to the saved class index when the car's class letter is not in CLASS_SEQ.
		return GameSettings.IndexCarClass;
	}

	//GetCarItemIndex
	public static int GetCarItemIndex(int carId)
	{
		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
		if (carId == CarInfoData.datas[i][j].Id)
			return j;
		
		return GameSettings.IndexCarItem;
	}
	
	//GetCarInfoListByItemId
	public static List<CarInfo> GetCarInfoListByItemId(int itemId)
	{
		List<CarInfo> result = new List<CarInfo>();
		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
		if ((itemId & (1 << CarInfoData.datas[i][j].Id)) > 0)
			result.Add(CarInfoData.datas[i][j]);
		return result;
	}

	//GetSelected function
	public static CarInfo GetSelected()
	{
		LevelInfo info = LevelInfoModel.GetSelected();
		// A test level's car overrides the saved selection.
		if (info.IsTestLevel)
			return info.CarInfo;
		return GetCarInfo(GameSettings.IndexCarClass, GameSettings.IndexCarItem);
	}
	
	//Get MainCarInfo
	public static CarInfo GetMainCarInfo() 
	{
		CarInfo currentCarInfo = CarInfoModel.GetSelected();
		// An unlocked selection becomes the main car. A locked selection is replaced by the saved
		// main car, and the selection indices are moved to that car.
		if (!currentCarInfo.Locked)
		{
			GameSettings.MainCarId = currentCarInfo.Id;
			return currentCarInfo;
		}
		else
		{
			CarInfo newInfo = CarInfoModel.GetCarInfo(GameSettings.MainCarId);
			GameSettings.IndexCarClass = GetCarClassIndex(newInfo);
			GameSettings.IndexCarItem = GetCarItemIndex(newInfo.Id);
			return newInfo;
		}
	}
	
	//ChooseTheMaxUnlockCar function
	public static void ChooseTheMaxUnlockCar()
	{
		// i and j are positions in datas. The loop picks the last unlocked car in catalogue order.
		for (int i = CarInfoData.datas.Length - 1; i >= 0; --i)
		for (int j = CarInfoData.datas[i].Length - 1; j >= 0; --j)
		{
			if (!CarInfoData.datas[i][j].Locked)
			{
				GameSettings.IndexCarClass = i;
				GameSettings.IndexCarItem = j;
				return;
			}
		}
	}

	//ChooseTheCar function
	public static void ChooseTheCar(int? carId)
	{
		// A null id leaves the selection unchanged, and so does an id with no match.
		if (carId == null)
			return;

		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
		if (CarInfoData.datas[i][j].Id == carId.Value)
		{
			GameSettings.IndexCarClass = i;
			GameSettings.IndexCarItem = j;
			break;
		}
	}

	//UnlockAll function
	public static void UnlockAll()
	{
		for (int i = 0; i < CarInfoData.datas.Length; ++i)
		for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
			GameSettings.UnlockCar(CarInfoData.datas[i][j]);
	}

	//FullCarInfo property
	public static CarInfo FullCarInfo
	{
		get
		{
			// Built once. Each stat is the highest Full value across all cars, possibly taken from
			// different cars, and Crash holds the largest crash level count rather than a crash
			// value.
			if (fullCarInfo == null)
			{
				float maxSpeedFull = 0f;
				float acceleFull = 0f;
				float controlFull = 0f;
				int crashLevelCount = 0;
				for (int i = 0; i < CarInfoData.datas.Length; ++i)
				for (int j = 0; j < CarInfoData.datas[i].Length; ++j)
				{
					CarInfo carInfo = CarInfoData.datas[i][j];
					
					if (carInfo.MaxSpeedFull > maxSpeedFull)
						maxSpeedFull = carInfo.MaxSpeedFull;
					if (carInfo.AcceleFull > acceleFull)
						acceleFull = carInfo.AcceleFull;
					if (carInfo.ControlFull > controlFull)
						controlFull = carInfo.ControlFull;
					if (carInfo.CrashLevelCount > crashLevelCount)
						crashLevelCount = carInfo.CrashLevelCount;
				}
				
				fullCarInfo = new CarInfo();
				fullCarInfo.MaxSpeed = maxSpeedFull;
				fullCarInfo.Accele = acceleFull;
				fullCarInfo.Control = controlFull;
				fullCarInfo.Crash = crashLevelCount;
			}
			
			return fullCarInfo;
		}
	}

	//NeedShowTestCar function
	public static bool NeedShowTestCar()
	{
		// Applies only after the guide is finished. Returns false when the test car is already
		// unlocked or when no car is locked.
		if (GuideConstant.GuideFinished)
		{
			//if you already have this car can't show this car
			CarInfo carInfo = CarInfoModel.GetCarInfo(GameSettings.TestCarId);
			if (carInfo != null && !carInfo.Locked)
				return false;

			List<CarInfo> infoList = GetLockedCarList();
			if (infoList.Count > 0)
			{
				// tiempo de primera entrada
				if (string.IsNullOrEmpty(GameSettings.FirstLaunchTime))
					GameSettings.FirstLaunchTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
				// FirstLaunchTime is stored as the total seconds of the current ticks and
				// converted back the same way. diff compares whole days since DateTime.MinValue,
				// so it counts date changes: a first launch at 23:00 and a check at 01:00 the next
				// day give 1.
				DateTime now = DateTime.Now;
				DateTime fistLaunchTime = new DateTime(DateTime.MinValue.Ticks).AddSeconds(Convert.ToDouble(GameSettings.FirstLaunchTime));
				int diff = (now - new DateTime(DateTime.MinValue.Ticks)).Days - (fistLaunchTime - new DateTime(DateTime.MinValue.Ticks)).Days;

				// Offers the test car only from a later day on, and only while its gift has not
				// been received.
				return (diff > 0 && !GiftInfoModel.GetGiftInfoByCarId(GameSettings.TestCarId).IsGot);
			}
		}
		return false;
	}
}
