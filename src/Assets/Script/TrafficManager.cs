/*
 * Spawns traffic cars on two lanes while racing. SetPosibility must run before racing begins: it
 * builds the lanes for the level mode and turns the five per-type rates into cumulative
 * thresholds. Each racing frame, Update checks whether a point 300 units ahead of the watched car
 * lies in any TrafficPoint region and passes the result to every lane. Lanes due for a refresh
 * then drop distant cars and may create one. CreateTrafficCar gets a position from the way, drops
 * it onto the road by raycast, picks a type by weighted chance and attaches TCar or TCar_R.
 */
using System;
using UnityEngine;

public class TrafficManager : MonoBehaviour {
	/// <summary>
	/// One engine setup per car type, indexed like trafficCarNames and the CAR_INDEX constants.
	/// </summary>
	public static WMCar_EngineData[] engineDatas = new WMCar_EngineData[]
	{
		new WMCar_EngineData(800f, 7500f, 366f, 4500f, 217f, 6500f, 1f, 50f, 50f, 1500f, 1), // OilCar
		new WMCar_EngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1000f, 1), // Cash
		new WMCar_EngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1000f, 1),
		new WMCar_EngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1000f, 1),
		new WMCar_EngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1000f, 1)
	};
	
	public TrafficInfo[] trafficLines;
	public const int CAR_INDEX_OIL = 0;
	public const int CAR_INDEX_CASH = 1;
	public const int CAR_INDEX_FAMILY = 2;
	public const int CAR_INDEX_TAXI = 3;
	public const int CAR_INDEX_TRUCK = 4;
	public const int CAR_COUNT = 5;
	
	public static readonly string[] trafficCarNames = new string[] {
		"OilTanker",
		"CashTrunk",
		"FamilyCar",
		"Taxi",
		"Truck"
	};
	private WMCar hero;
	private RaceManager mgr;
	private TrafficPoint[] trafficPoints;
	/// <summary>
	/// Cumulative thresholds filled by SetPosibility and read by GetCarIndex.
	/// </summary>
	private float[] posibilities = new float[CAR_COUNT];

	// Use this for initialization
	void Start () {
		mgr = RaceManager.instance;
		
		hero = mgr.GetWatchCar();
		trafficPoints = gameObject.GetComponentsInChildren<TrafficPoint>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (mgr.Status != RaceStatus.Racing) {
			return;
		}
		
		float deltaTime = Time.deltaTime;
		bool moreAgressive = CheckInAgressiveRegion(hero.currentDistance + 300);

		for (int i = 0; i < trafficLines.Length; i++) {
			TrafficInfo lane = trafficLines[i];
			// Called on every lane each frame, before refresh timing is checked.
			lane.StartAgressiveTraffic(moreAgressive);
			
			if (lane.NeedRefresh(deltaTime)) {
				
				lane.DestroyInvisableCars(hero.register.currentDistance, mgr.Way.RoadDistance);
				
				if (lane.CouldCreateCar(hero.register.currentDistance, mgr.Way.RoadDistance)) {
					CreateTrafficCar(lane);
				}
			}
		}
	}
	
	//
	//	Enable exta race for the last lap
	//
	public void EnableMoreAgressive(bool enable) {
		for (int i = 0; i < trafficLines.Length; i++) {
			TrafficInfo lane = trafficLines[i];
			lane.EnableMoreAgressive(enable);
		}
	}
	
	//
	//	Stop traffic cars
	//
	public void StopTraffic(bool stop) {
		// Disabling the component stops Update, so no lane refreshes or spawns until it is enabled
		// again.
		enabled = !stop;
	}
	
	public bool CheckInAgressiveRegion(float distance) {
		for (int i = 0; i < trafficPoints.Length; i++) {
			// The comparisons are strict, so a distance exactly on an edge counts as outside.
			if (distance > trafficPoints[i].distanceFrom && distance < trafficPoints[i].distanceEnd) {
				return true;
			}
		}

		return false;
	}
	
	//
	//	Create specified traffic car
	//
	private void CreateTrafficCar(TrafficInfo info) {
		// Calculate the position of the new car
		if (!mgr.Way.CalculateNextPosition(info, hero, info.Direction)) {
			return;
		}
		
		// Retarget the position
		info.nextPosition.y += 5.0f;
		// The cast starts 5 units up and reaches down 100 units onto road layers; on a miss no car
		// is created.
		RaycastHit hit;
		if (Physics.Raycast(info.nextPosition, -Vector3.up, out hit, 100, RaceConst.LAYER_ROAD_MASK)) {
			info.nextPosition = hit.point;
		} else {
			Debug.Log(" =============== CreateTrafficCar ======hit a car=====");
			return;
		}
		
		// Create traffic car object
		TCar car = null;
		int index = GetCarIndex();
		GameObject obj = CarFacotry.CreateTrafficCar(trafficCarNames[index], info.nextPosition, info.nextRotation);
		// Reversed lanes turn the car half a turn and attach TCar_R.
		if (info.ReverseCar) {
			obj.transform.Rotate(0, 180, 0);
			car = obj.AddComponent<TCar_R>();
		} else {
			car = obj.AddComponent<TCar>();
		}
		obj.name = info.NextCarName;
		// Setup car
		car.Setup(index, mgr, engineDatas[index], info);
		info.AddCar(car);
	}
	
	//
	//	Reset all cars
	//
	public void Reset() {
		for (int i = 0; i < trafficLines.Length; i++) {
			TrafficInfo lane = trafficLines[i];
			lane.Reset();
		}
	}
	
	/// <summary>
	///  this will setup the posibilities to create traffic cars on this stage
	/// </summary>
	public void SetPosibility(PropCarInfo propCarInfo) {
		// Replaces any lanes set in the Inspector. Modes 2 and 4 differ only in the last flag;
		// other modes give the -1 lane double refresh time.
		trafficLines = new TrafficInfo[2];
		if (RaceManager.levelConfig.mode == 2) {
			trafficLines[0] = new TrafficInfo(-1, 200f, 100f, propCarInfo.RefreshTime, false);
			trafficLines[1] = new TrafficInfo(1, 200f, 100f, propCarInfo.RefreshTime, false);
		} else if (RaceManager.levelConfig.mode == 4) {
			trafficLines[0] = new TrafficInfo(-1, 200f, 100f, propCarInfo.RefreshTime, true); // Agressive
			trafficLines[1] = new TrafficInfo(1, 200f, 100f, propCarInfo.RefreshTime, true);
		} else {
			trafficLines[0] = new TrafficInfo(-1, 300f, 200f, propCarInfo.RefreshTime * 2.0f, true); // Agressive
			trafficLines[1] = new TrafficInfo(1, 200f, 100f, propCarInfo.RefreshTime, false);
		}
		
		posibilities[0] = propCarInfo.RateTanker;
		posibilities[1] = propCarInfo.RateCashTruck;
		posibilities[2] = propCarInfo.RateSedan;
		posibilities[3] = propCarInfo.RateTaxi;
		posibilities[4] = propCarInfo.RateTruck;
		
		//accumulate the posibilities
		for (int i = 1; i < CAR_COUNT; i++) {
			posibilities[i] += posibilities[i - 1];
		}
	}
	
	//
	//	Get car index by posibilities
	//
	private int GetCarIndex() {
		// With the sums above, 0.65 selects index 2 (FamilyCar). A draw beyond the last sum falls
		// back to 0.
		float val = UnityEngine.Random.value;
		for (int i = 0; i < posibilities.Length; i++) {
			if (val < posibilities[i]) {
				return i;
			}
		}
		
		return 0;
	}

	public int CaculateNearCars(WMCar watchCar, float distance) {
		int count = 0;
		// Squared once, so the loop compares squared distances without square roots.
		distance *= distance;
		for (int i = 0; i < trafficLines.Length; ++i) {
			// Reads five car slots per lane; empty slots are null.
			for (int j = 0; j < 5; ++j) {
				TCar car = trafficLines[i].cars[j];
				if (car != null)
				{
					if (Vector3.SqrMagnitude(car.bodyTransform.position - watchCar.bodyTransform.position) < distance)
					{
						count++;
					}
				}
			}
		}
		return count;
	}
}
