/*
 * Turns a level description into a race configuration, hands it to the race scene and runs the
 * race there. GetLevelConfig builds a RaceConfig from LevelInfo. StartLevel stores that config,
 * the hero vehicle and a clamped start slot in static fields and loads the road scene, and
 * RaceManager.Setup then reads those statics to place the cars, camera, UI and traffic. Racing is
 * a state machine: statusItems holds one handler per RaceStatus, SwitchStatus calls Leave on the
 * old handler and Enter on the new one, and Update forwards every frame to the current handler.
 */
using System.Collections;
using UnityEngine;
// 竞速模式的设置。

public class RaceConfig
{
	public static int settleWay = 1; 	// 1: 慢车用时 + X/1000km delta; 2 或 其它: 快车用时 + X/1000km delta
	public int mode;
	public int conditionPass;
	public int timeLimitation;
	public int circles;
	public string roadName;
	public RaceConst.RoadDirection direction;
	public VehicleInfo[] AIs;
	public int trafficId;
	public int propId;
	public int coinId;
	public LevelInfo info;
	
	public RaceConfig(LevelInfo info, int mode, int circles, int timeLimit, int pass, string roadName, RaceConst.RoadDirection direction, VehicleInfo[] ais, int trafficId, int propId, int coinId)
	{
		this.info = info;
		this.mode = mode;
		this.timeLimitation = timeLimit;
		this.circles = circles;
		this.roadName = roadName;
		this.direction = direction;
		this.AIs = ais;
		this.trafficId = trafficId;
		this.conditionPass = pass;
		this.propId = propId;
		this.coinId = coinId;
	}
		
	/// <summary>
	/// A null AIs array counts as zero opponents, so GetPlayerCount never drops below 1.
	/// </summary>
	public int GetAICount()
	{
		if (AIs == null)
			return 0;
		return AIs.Length;
	}
	
	public static RaceConfig GetLevelConfig(LevelInfo info)
	{
		// Removes only the first entry flagged isHero from the list PlayerList returns, so AIs
		// holds the opponents; the hero is supplied separately through StartLevel.
		var playerList = info.PlayerList;
		int deleteIndex = -1;
		for (int i = 0; i < playerList.Count; ++i) {
			if (playerList[i].isHero) {
				deleteIndex = i;
				break;
			}
		}
		if (deleteIndex >= 0)
			playerList.RemoveAt(deleteIndex);
		VehicleInfo[] ais = playerList.ToArray();
		var direction = info.IsDirectionPositive ? RaceConst.RoadDirection.Positive : RaceConst.RoadDirection.Reverse;
		// Modes 0 and 1 (Circuit and TimeAttack in RaceMode) pass ConditionPass both as the time
		// limit and as the pass condition; all other modes take TimeLimit.
		if (info.ModeId == 1 || info.ModeId == 0) {
			return new RaceConfig(info, info.ModeId, info.Round, info.ConditionPass, info.ConditionPass, info.MapId, direction, ais, info.TrafficId, info.PropId, info.CoinQuantity);
		}
		return new RaceConfig(info, info.ModeId, info.Round, info.TimeLimit, info.ConditionPass, info.MapId, direction, ais, info.TrafficId, info.PropId, info.CoinQuantity);
	}	
	
	public bool IsMountainRoad()
	{
		return roadName.Equals("S03") || roadName.Equals("S08");
	}
	
	public bool IsWideRoad()
	{
		return roadName.Equals("S05");
	}
}

public class RaceManager : MonoBehaviour
{
	/// <summary>
	/// These are static hand-off fields: StartLevel writes levelConfig, heroVehicle and
	/// heroPosition before the scene loads, and Setup and CreateRacers read them in the race scene.
	/// </summary>
	public static RaceManager instance;
	public static RaceConfig levelConfig;
	public static VehicleInfo heroVehicle;
	public static int heroPosition;
	
	private const int SPAWN_ROW_SPACE = 10;					// 开始位置前后两排间隔
	private const float STANDING_UPDATE_INTERVAL = 0.3f;	//名次更新的时间间隔(秒)
	private const string MSG_PAUSE = "OnPauseGame";
	private const string MSG_RESUME = "OnResumeGame";
	
	public GameObject hSkidMarks;
	public GameObject crashEmitter;
	public GameObject nitroParticle;
	public GameObject racerStanding;
	public GameObject namePlane;
	public GameObject shieldPlane;
	public GameObject statusPlane;
	public GameObject nitroRings;
	public GameObject eatRandomProp;
	public GameObject shieldMask;
	public GameObject particleSuper;
	public GameObject particleExplosion;
	public GameObject particleEatCoin;
	public GameObject particleEatCoin2;	
	public GameObject particleWindy;
	public GameObject particleMagnent;
	public GameObject particleSmoke;
	public GameObject particleTrafficCarDamaged;
	public GameObject particleImpactFire;
	public GameObject prefabRaceUI;
	public Material matCarGhost;
	
	private RaceResource res;
	private RaceWay way;
	
	[HideInInspector] public CheckPointManager checkpoints;
	[HideInInspector] public CarCamera carCamera;
	[HideInInspector] public SoundController sound;
	[HideInInspector] public RaceUI raceUI;
	[HideInInspector] public TrafficManager traffic;
	[HideInInspector] public WMCar[] cars;
	[HideInInspector] public RaceRegister[] registers;
	[HideInInspector] public WMCar_4 racer;
	
	/// <summary>
	/// Saved on every status change so Resume can return to whatever state Pause interrupted.
	/// </summary>
	private RaceStatus prevStatus = RaceStatus.Invalid;
	private RaceStatus status = RaceStatus.Invalid;
	private RaceStatusItem[] statusItems;
	
	private int playerCount;
	/// <summary>
	/// Starts above STANDING_UPDATE_INTERVAL (2.0 &gt; 0.3), so the first UpdateStandings call
	/// sorts at once.
	/// </summary>
	private float updateInterval = 2.0f; 
		
	public int finishedStatus = FinishedStatus.None;	
	
	// 比赛结束的状态: RaceConst.RACE_FINISHED_*, 未结束为None
	public static class FinishedStatus
	{
		public const int None = -1;
	}

	private bool enableNeverSleepMode = false;
	
	private bool inSlowMotion = false;

	public RaceManager()
	{
	}
	
	void Awake()
	{
		System.GC.Collect();
		instance = this;
		UMengConstant.CheckFirstIntoRaceBeforeAnim();
	}
	
	/// <summary>
	/// The order matters: the way must exist before CreateRacers asks it for start positions, and
	/// the status items must be built before SwitchStatus(Idle) calls Enter on the Idle handler.
	/// </summary>
	public void Setup(RaceResource res, SoundController sound)
	{
		this.res = res;
		this.sound = sound;
		
		GameObject camera = GameObject.FindWithTag("MainCamera");
		carCamera = camera.GetComponent<CarCamera>();
		carCamera.Setup(res);

		// 核查点
		if (levelConfig.mode == (int)RaceConst.RaceMode.TimeAttack && res.checkpoints != null) 
		{
			checkpoints = res.checkpoints;
			checkpoints.gameObject.SetActive(true);
		}
		
		way          = RaceWay.CreateWay(levelConfig, res);

		// 车辆
		CreateRacers();
		
		RaceUIBase ui = gameObject.GetComponent<RaceUIBase>();
		
		if (ui == null)
		{
			GameObject o = Object.Instantiate(prefabRaceUI) as GameObject;
			ui = o.GetComponent<RaceUIBase>();
		}
		
		racer.userInput = ui;

		raceUI = ui;
		raceUI.Setup(this);

		racer.NitroShowNotify = EnableWindy;
		
		SetupStatusItems();
				
		SwitchStatus(RaceStatus.Idle);

		// Traffic
		SetupTraffic();
	}

	/// <summary>
	/// Handles three cases. With no traffic object in the resources, traffic stays null. A
	/// trafficId of 0 destroys the object and clears both references. Any other id activates the
	/// object and applies the probability data at PropCarInfoData.datas[trafficId].
	/// </summary>
	void SetupTraffic()
	{
		if (res.traffic == null)
		{
			
			traffic = null;
		}
		else if (levelConfig.trafficId == 0)	// 道具赛不需要TrafficManager
		{
			Destroy(res.traffic.gameObject);
			res.traffic = traffic = null;
		}
		else 
		{
			res.traffic.gameObject.SetActive(true);
			traffic = res.traffic;
			traffic.SetPosibility(PropCarInfoData.datas[levelConfig.trafficId]);
		}
	}
	
	public void EnableWindy (bool enable)
	{
		carCamera.EnableWindy(enable, racer.crashPower == 3 ? RaceConst.colorSuper : RaceConst.colorNitro);
	}
	
	/// <summary>
	/// Each handler is given the status that follows it, forming the chain Idle → Ready → Racing →
	/// Paused → Stoped → Idle. The array is sized by RaceStatus.Max and indexed by status value.
	/// </summary>
	private void SetupStatusItems()
	{
		statusItems = new RaceStatusItem[(int)RaceStatus.Max];
		statusItems[(int)RaceStatus.Idle]    = new RaceStatusPreview(this, RaceStatus.Ready);
		statusItems[(int)RaceStatus.Ready]   = new RaceStatusCountDown(this, RaceStatus.Racing);
		statusItems[(int)RaceStatus.Racing]  = new RaceStatusRaceing(this, RaceStatus.Paused);
		statusItems[(int)RaceStatus.Paused]  = new RaceStatusPaused(this, RaceStatus.Stoped);
		statusItems[(int)RaceStatus.Stoped]	 = new RaceStatusStoped(this, RaceStatus.Idle);
	}
	
	// Update is called once per frame
	void Update()
	{
		statusItems[(int)status].Update();
	}
	
	void OnDestroy()
	{
		// 正常退出game,立即恢复正常时间,以免有残留效果
		Time.timeScale = 1f;	
		// 0.01 is the same physics step that StopSlowMotion restores and StartSlowMotion scales
		// from; a targetFrameRate of -1 means the platform default.
		Time.fixedDeltaTime = 0.01f;
		Application.targetFrameRate = -1;
		RestoreSleepMode();

		StopCoroutine("RestoreSleepModeAfterFinish");
	}

	#region /// Racers Setup
	/// <summary>
	/// Fills one spawn slot per player: the hero takes slot heroPosition, and the AIs fill the
	/// other slots in order. For example, with three AIs and heroPosition 1, slot 0 gets AIs[0],
	/// slot 1 the hero, slot 2 AIs[1] and slot 3 AIs[2].
	/// </summary>
	private void CreateRacers()
	{
		playerCount = GetPlayerCount();		
		cars = new WMCar[playerCount];
		registers = new RaceRegister[playerCount];
		
		UnityEngine.Quaternion rotation = way.StartPoint.rotation;
		
		for (int i = 0; i < playerCount; i++)
		{
			var position = way.GetStartPosition(playerCount, i);
			VehicleInfo vehicle;
			if (i == heroPosition)
				vehicle = heroVehicle;
			else if (i < heroPosition)
				vehicle = levelConfig.AIs[i];
			else
				vehicle = levelConfig.AIs[i - 1];
			cars[i] = CreateVehicle(i, vehicle, position, rotation, (i != heroPosition), true);
			registers[i] = cars[i].register;
		}
		// The cast holds because CreateVehicle adds WMCar_4 exactly when isAI is false, which here
		// is only the hero slot.
		racer = (WMCar_4)cars[heroPosition];
	}
	
	public WMCar GetWatchCar()
	{
		return racer;
	}
	
	/// <summary>
	/// AI cars get a WMCar_3 component and the player gets a WMCar_4. Paint is applied before
	/// Setup, and when paused is true the car receives OnPauseGame straight away.
	/// </summary>
	public WMCar CreateVehicle(int id, VehicleInfo info, Vector3 position, Quaternion rotation, bool isAI, bool paused)
	{
		GameObject car = CarFacotry.CreateRaceCar(info.nameVehicle, position, rotation);
		WMCar result = null;
		if (isAI)
			result = car.AddComponent<WMCar_3>();
		else
			result = car.AddComponent<WMCar_4>();

		MaterialFactory.SetupForRace(result, info.paintInfo);

		result.Setup(id, info, this, isAI);
		if (paused)
			result.OnPauseGame();
		return result;
	}
	
	public static int GetPlayerCount()
	{
		return levelConfig.GetAICount() + 1;
	}
	#endregion

	// 统一的开始比赛Config的方法。如果传入position是 < 0，则主角在第一个出生点。如果是> AICount的数,则主角在最后的出生点
	public static string StartLevel(RaceConfig config, VehicleInfo vehicle, int position)
	{
		return StartLevel(config, vehicle, position, true);
	}
	
	/// <summary>
	/// Clamps the requested slot to the range 0 to AI count: with three AIs, -2 becomes 0 and 7
	/// becomes 3. When isStartImmediately is true it loads the road scene and returns null;
	/// otherwise it only stores the statics and returns the road name for the caller to load.
	/// </summary>
	public static string StartLevel(RaceConfig config, VehicleInfo vehicle, int position, bool isStartImmediately)
	{
		UMengConstant.StartLevel(LevelInfoModel.GetSelected().SerialName); // Select()在返回主界面时已经被调用
		
		AudioUtil.StopBackgroundMusic();

		levelConfig         = config;
		heroVehicle         = vehicle;

		int ais = levelConfig.GetAICount();
		
		if (position < 0)
			heroPosition = 0;
		else if (position > ais)
			heroPosition = ais;
		else
			heroPosition = position;

		if (isStartImmediately)
		{

			Constant.ReplaceSceneWithLoading(null, levelConfig.roadName);
			return null;
		}
		return levelConfig.roadName;
	}

	// 切换镜头（第三人称，第一人称）
	public void SwitchCameraView()
	{
		GameSettings.DriveView = carCamera.IsThirdView ? 0 : 1;
		carCamera.SwitchView();
	}

	public void SetCameraView(bool third)
	{
		carCamera.SetView(third);
	}
	
	public void RestartGame()
	{
		UnityEngine.Quaternion ori = way.StartPoint.rotation;
		for (int i = 0; i < playerCount; i++)
		{
			cars[i].Reset(ori, way.GetStartPosition(playerCount, i));
		}
		SwitchStatus(RaceStatus.Idle);	
		
		res.Reset();
		if (traffic != null)
		{
			traffic.Reset();
		}
		
		StopCoroutine("RestoreSleepModeAfterFinish");
		StopSlowMotion();
	}
	
	public void NewLap(int lap)
	{
		res.NewLap();
		raceUI.NewLap(lap);
		NextCheckPoint(true);
	}
	
	/// <summary>
	/// Records the RACE_FINISHED_* code, switches to Stoped and schedules the screen sleep setting
	/// to be restored 30 seconds later.
	/// </summary>
	public void Finished(int status)
	{
		finishedStatus = status;
		SwitchStatus(RaceStatus.Stoped);
		StartCoroutine(RestoreSleepModeAfterFinish());
	}
	
	private IEnumerator RestoreSleepModeAfterFinish()
	{
		yield return new WaitForSeconds(30);
		Debug.Log("restore sleep mode after finish");
		RestoreSleepMode();
	}
	
	public void Pause()
	{
		SwitchStatus(RaceStatus.Paused);
	}
	
	public void Resume()
	{
		// Returns to the status saved by the last change. After Pause, that is the status active
		// before pausing, because SwitchStatus ignores a repeated Pause and leaves prevStatus
		// untouched.
		SwitchStatus(prevStatus);
	}
		
	public void OnRaceStart()
	{
		for (int i = 0; i < playerCount; i++)
		{
			cars[i].OnRaceStart();
		}
	}
		
	public void StopTheTime()
	{
		// The thresholds make stopping and resuming idempotent: a second stop while time is
		// already near zero, or a second resume while it is already near 1, does nothing, so sound
		// and cars are not notified twice.
		if (Time.timeScale < 0.01f)
			return;
		Time.timeScale = 0f;
		sound.OnPauseGame();
		for (int i = 0; i < playerCount; i++)
		{
			cars[i].OnPauseGame();
		}
	}
	
	public void ResumeTheTime()
	{
		if (Time.timeScale > 0.9f)
			return;
		Time.timeScale = 1f;
		sound.OnResumeGame();
		for (int i = 0; i < playerCount; i++)
		{
			cars[i].OnResumeGame();
		}
	}
	
	private void SendMessageAll(string msg)
	{
		Object[] objects = FindObjectsOfType(typeof(GameObject));
		foreach (GameObject go in objects)
		{
			go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void UpdateStandings(bool force)
	{
		updateInterval += Time.deltaTime;
		if (force || updateInterval > STANDING_UPDATE_INTERVAL)
		{
			updateInterval = 0;
			RaceRegister vehicle;
			int i;
			// Bubble sort by Behind: each outer pass carries the rearmost remaining register to
			// index i, so i is its final standing, and index 0 is set after the loop. The sort
			// reorders registers in place while cars keeps its spawn order, so after a sort
			// registers[i] need not belong to cars[i].
			for (i = playerCount - 1; i > 0; i--)
			{
				for (int j = 0; j < i; j++)
				{
					if (registers[j].Behind(registers[j + 1]))
					{
						vehicle = registers[j];
						registers[j] = registers[j + 1];
						registers[j + 1] = vehicle;
					}
				}			
				registers[i].standing = i;
			}
			registers[0].standing = 0;
		}
		Vector3 current = carCamera.myTransform.position;
		for (int i = 0; i < playerCount; i++)
		{
			if (cars[i] != null)
				cars[i].UpdateStandingPlane(current);
		}
	}
	
	#region /// Get Property
	public int PlayerCount
	{
		get { return playerCount; }
	}
	
	public RaceStatus Status
	{
		get { return status; }
	}
	
	public RaceWay Way
	{
		get { return way; }
	}
	
	public RaceResource Resource
	{
		get { return res; }
	}
	#endregion
	
	#region /// Status process
	/// <summary>
	/// A switch to the current status is ignored, so prevStatus survives repeated calls. The first
	/// switch, out of Invalid, has no handler to leave and only enters the new one.
	/// </summary>
	public void SwitchStatus(RaceStatus v)
	{
		if (status != v)
		{
			prevStatus = status;
			status = v;

			if (prevStatus != RaceStatus.Invalid)
			{
				statusItems[(int)prevStatus].Leave(v);
			}
			statusItems[(int)status].Enter(prevStatus);
		}
	}
	#endregion

	public void ScreenNeverSleep()
	{
		if(!enableNeverSleepMode)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			enableNeverSleepMode = true;
		}
	}

	public void RestoreSleepMode()
	{
		if(enableNeverSleepMode)
		{
			enableNeverSleepMode = false;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}

	/// <summary>
	/// When the racer's reachCounter is 0 and it is within 1000 units of the road's end, the plane
	/// already shows the next lap. For example, with RoadDistance 5000 and currentDistance 4200,
	/// 800 &lt; 1000, so lap 1 displays as 2.
	/// </summary>
	public void UpdateLapPlane()
	{
		RaceRegister register = racer.register;
		int lap = register.currentLap;		
		if (register.reachCounter == 0 && way.RoadDistance - register.currentDistance < 1000)
		{
			lap++;
		}
		way.UpdateLapPlane(lap);
	}
	
	public void NextCheckPoint(bool newLap)
	{
		raceUI.NextCheckPoint(newLap);
	}
	
	public void Suspend()
	{
		statusItems[(int)status].Suspend();
	}
	
	public bool IsSuspended()
	{
		return statusItems[(int)status].IsSuspended();
	}
	
	public void Continue()
	{
		statusItems[(int)status].Continue();
	}

	/// <summary>
	/// A second call while slow motion is active is ignored, so the scale and timer stay as first
	/// set; Invoke schedules StopSlowMotion after duration.
	/// </summary>
	public void StartSlowMotion(float timeScale, float duration)
	{
		if (inSlowMotion)
			return;
		inSlowMotion = true;
		Time.timeScale = timeScale;
		// Scaling the physics step with the time scale keeps the number of physics steps per real
		// second unchanged; at a timeScale of 0.2 the step becomes 0.002.
		Time.fixedDeltaTime = 0.01f * timeScale;
		Invoke("StopSlowMotion", duration);
	}

	protected void StopSlowMotion()
	{
		if (!inSlowMotion)
			return;
		
		inSlowMotion = false;
		// Normal time is restored only in Racing or Stoped; in other statuses the time scale is
		// left as it is, though inSlowMotion is cleared either way.
		if (status == RaceStatus.Racing || status == RaceStatus.Stoped)
		{
			Time.timeScale = 1f;	
			Time.fixedDeltaTime = 0.01f;			
		}
	}
}
