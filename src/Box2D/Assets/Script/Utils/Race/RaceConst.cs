/*
 * Holds the race tuning numbers, Unity layer indices, tags, sprite and icon names and enums shared
 * by the race code, plus race-mode lookups and one setup step. Almost everything is a compile-time
 * constant. The exceptions are the non-const static drift fields and DRIFT_ACHIVEMENT_FACTOR,
 * which are shared mutable state holding initial values until Setup recomputes them from the
 * chosen vehicle. The race-mode lookups read RaceManager.levelConfig, so a config must already be
 * assigned when they run.
 */
using UnityEngine;
/// <summary>
/// Race const.
/// </summary>
public class RaceConst
{
	public const bool showNavDebugLines = true;		// 显示导航线
	public const bool enableSystemHelper = true;	// 辅助圈(0/false：1/true/其它):

	public const float DESIGN_SCREEN_WIDTH 	= 960;
	public const float DESIGN_SCREEN_HEIGHT = 540;
	
	public const int MAX_PLAYERS 	= 6;
	public const int MAX_CIRCLES 	= 3;
	
	// 1、最外层
	public const int LAYER_DEFAULT      = 0;	
	public const int LAYER_NOCOLLIDER   = 4;
	public const int LAYER_3DLAYER      = 8;
	public const int LAYER_2DLAYER      = 9;
	// 2、贴图层
	public const int LAYER_GROUND       = 10;
	public const int LAYER_ROAD         = 11;
	public const int LAYER_PROP         = 12;
	public const int LAYER_COIN         = 13;	
	// 3、车辆层
	public const int LAYER_CAR          = 14;
	public const int LAYER_CARLIGHT     = 15;
	public const int LAYER_TRAFFICCAR   = 16;	
	// 4、场景层, 在车辆前方
	public const int LAYER_TREE         = 17;
	public const int LAYER_BILLBOARD    = 18;
	public const int LAYER_ROCK     	= 19;
	public const int LAYER_BUILDING     = 20;
	public const int LAYER_ROADSIDE     = 21;
	// 5、只显示一层
	public const int LAYER_POWER4     = 26;
	public const int LAYER_Barricade  = 27;
	public const int LAYER_CHECKPOINT = 28;
	public const int LAYER_CRASHBOX	= 30;
	public const int LAYER_GHOST		= 31;
	
	// 指示可通行的路面层
	public const int LAYER_ROAD_MASK   	= (1 << LAYER_ROAD);
	// 指示交通车辆层
	public const int LAYER_DETECT_MASK 	= (1 << LAYER_TRAFFICCAR);
	
	// 道具标签
	public const string TAG_PROPNITRO  = "PropNitro";
	public const string TAG_PROPRANDOM = "PropRandom";
	
	// Car Property
	public const string CAR_PROPERTY_TYPE_IMPACT		= "IMP";
	public const string CAR_PROPERTY_TYPE_SPEED			= "SPD";
	public const string CAR_PROPERTY_TYPE_CONTROL		= "CTR";
	
	// Drift
	public const float DRIFT_RESTART_TIME_ONTIMEUP 		= 1f;			// 漂移模式倒计时结束后重新开始速度时间
	public const float DRIFT_RESTART_TIME_ONCRASH  		= 1f;			// 漂移模式撞车后重新开始速度时间
	public const float DRIFT_ENABLE_SPEED 				= 50f;			// 漂移时可以启动的最小速度
	/// <summary>
	/// Each _MIN/_MAX pair here is a pair of Lerp endpoints that Setup blends by the vehicle's
	/// controllability into the matching non-const static field further down.
	/// </summary>
	public const float DRIFT_STOP_NOSTEERTIME_MIN		= 0.4f;
	public const float DRIFT_STOP_NOSTEERTIME_MAX		= 0.8f;			// 漂移时如果方向盘不打角度,这个时间后漂移成绩停止计算
		
	public const float DRIFT_STOP_SMALL_STEER_TIME_MIN  = 0.9f;
	public const float DRIFT_STOP_SMALL_STEER_TIME_MAX  = 1f;			// 漂移时如果方向盘打的角度小于min,这个时间后漂移成绩停止计算
	/// <summary>
	/// Setup interpolates these in reverse order, from MAX toward MIN, so a more controllable car
	/// gets a smaller small-steer threshold.
	/// </summary>
	public const float DRIFT_STOP_SMALL_STEER_VALUE_MIN = 0.13f;
	public const float DRIFT_STOP_SMALL_STEER_VALUE_MAX = 0.38f;		// 漂移时如果方向盘打的角度小于这个值,这个时间后漂移成绩停止计算
	public const float DRIFT_STOP_STEER					= 0.1f;				// 漂移的时候,方向盘打的角度小于这个值,认为不打方向盘
	public const float DRIFT_ROTATION_CENTER			= 0.3f;

	public const float DRIFT_SCR_INPUT_TRIGGER_TIME_BASE	= 0.8f;		// 漂移触发的方向盘打的时间，值越大，触发起来越慢
	public const float DRIFT_SENSOR_INPUT_TRIGGER_STEER		= 0.9f;		// 重力感应触发漂移的方向盘打的角度
	
	/// <summary>
	/// These are mutable per-race values whose initial numbers hold only until Setup overwrites all
	/// five from the vehicle; being static, every reader sees the last vehicle that was set up.
	/// </summary>
	public static float DRIFT_STOP_NOSTEERTIME				= 0.8f;
	public static float DRIFT_STOP_SMALL_STEER_TIME			= 0.4f;
	public static float DRIFT_STOP_SMALL_STEER_VALUE		= 0.6f;
	public static float DRIFT_SCR_INPUT_TRIGGER_TIME		= 0.4f;
	public static float DRIFT_SENSOR_INPUT_TRIGGER_TIME		= 0.3f;
	
	// 漂移成绩惩罚系数
	public const float DRIFT_ACHIVEMENT_FACTOR_IMPACT					= 0.2f;
	public const float DRIFT_ACHIVEMENT_FACTOR_SPEED					= 0.25f;
	public const float DRIFT_ACHIVEMENT_FACTOR_CONTROL					= 0.3f;
	/// <summary>
	/// Starts at 0, and Setup sets it to 0.2, 0.25 or 0.3 depending on the car's property type
	/// string.
	/// </summary>
	public static  float DRIFT_ACHIVEMENT_FACTOR						= 0f;
		
	public const float DRIFT_ACHIVEMENT_STEP1	= 50f;			// 超出一定距离会给出奖励分数（走后退地图播放音效）
	public const float DRIFT_ACHIVEMENT_STEP2	= 100f;
	public const float DRIFT_ACHIVEMENT_MIN		= 10f;			// 距离最小阈值
	
	// Drift Stop Reasons
	public const int	DRIFT_STOP_REASON_TIMEUP		= 0;			// 漂移停止原因:时间到
	public const int	DRIFT_STOP_REASON_CRASH_ROAD	= 1;			// 漂移停止原因:撞墙
	public const int	DRIFT_STOP_REASON_CRASH_TRAFFIC	= 2;			// 漂移停止原因:撞交通工具
	public const int	DRIFT_STOP_REASON_CRASH_AI		= 3;			// 漂移停止原因:撞AI车	
	public const int	DRIFT_STOP_REASON_CRASH_BARRICADE= 4;			// 漂移停止原因:撞路障
	
	/// <summary>
	/// Maps onto the numeric stop reasons: CONTROL equals code 0 (time up) and OTHER equals code 1,
	/// while codes 2 to 4 have no member of their own.
	/// </summary>
	public enum VehicleDriftedStopReason
	{
		CONTROL = DRIFT_STOP_REASON_TIMEUP,		// 漂移控制结束(时间到), 保留倍数
		OTHER   = DRIFT_STOP_REASON_CRASH_ROAD	// 撞车等其它原因, 倍数断开
	}
	
	public const float NOCRASH_TIME = 2f;
	public const float NEEDRESET_SPEED 	= 20f;
	public const float NEEDRESET_STARTTIME = 7f;
	
	public const float CRASH_SPEED_MIN = 60f;
		
	public const float STEER_HELP_FACTOR_NORMAL  = 0.2f;
	public const float STEER_HELP_FACTOR_DRIFT   = 0.3f;
	
	public const int BUTTON_PRESS_DAMPING = 3;
	
	public static readonly Vector3 Strike_Speed_Ratio_Power4 = new Vector3(30, 35, 0.3f);
	public static readonly Vector3 Strike_Speed_Ratio_Power3 = new Vector3(10, 10, 0.3f);

	public const float DEFAULT_NITRO_POWER 	= 10;
	public const float DEFAULT_NITRO_SPEED 	= 30;
	public const float AUTO_DRIVE_SPEED    	= 20;

	/// <summary>
	/// Each value doubles as an index into raceModeIcons, raceLevelIcons, raceModeNames and
	/// raceModeTips, which all list six entries in this order, and RaceConfig.mode holds these same
	/// numbers.
	/// </summary>
	public enum RaceMode
	{
		Circuit    = 0,
		TimeAttack = 1,
		Impact	   = 2,
		Coin       = 3,
		Servival   = 4,
		Drift      = 5
	}
	
	public static readonly string[] raceModeIcons = 
	{
		"ico_mode_rank",
		"ico_mode_time",
		"ico_mode_impact",
		"ico_mode_coin",
		"ico_mode_survivor",
		"ico_mode_drift"
	};
	public static readonly string[] raceLevelIcons = 
	{
		"img_mode_rank",
		"img_mode_time",
		"img_mode_impact",
		"img_mode_coin",
		"img_mode_survivor",
		"img_mode_drift"
	};
	
	/// <summary>
	/// Integer keys handed to i18n.GetString, one per RaceMode value in enum order.
	/// </summary>
	private static readonly int[] raceModeNames = {
		202, 203, 204, 205, 206, 207
	};
	private static readonly int[] raceModeTips = {
		230, 231, 232, 233, 234, 235
	};
	/// <summary>
	/// Test levels get a fixed icon whatever the id; otherwise id indexes raceModeIcons directly,
	/// so it must be a RaceMode value from 0 to 5 or the array access throws.
	/// </summary>
	public static string GetRaceModeIcon(int id) {
		if (RaceManager.levelConfig.info.IsTestLevel)
			return "ico_type_level";
		return raceModeIcons[id];		
	}
	
	/// <summary>
	/// Uses the same test-level override as GetRaceModeIcon, but returns the localized string
	/// looked up by key: either the fixed test key or the key at raceModeNames[id].
	/// </summary>
	public static string GetRaceModeName(int id) {
		if (RaceManager.levelConfig.info.IsTestLevel)
			return i18n.GetString(208);
		return i18n.GetString(raceModeNames[id]);
	}
	
	public static string GetRaceModeTip(int id) {
		if (RaceManager.levelConfig.info.IsTestLevel)
			return i18n.GetString(236);
		return i18n.GetString(raceModeTips[id]);
	}
	
	public static readonly string[] spriteProps = 
	{
		"item_magnet", 
		"item_cross", 
		"item_n2o",
		"item_dash"
	};


	/// <summary>
	/// Entry i is the sprite for digit i, so a digit value from 0 to 9 selects its sprite by index.
	/// </summary>
	public static readonly string[] spriteNums = 
	{
		"num_speed_0",
		"num_speed_1",
		"num_speed_2",
		"num_speed_3",
		"num_speed_4",
		"num_speed_5",
		"num_speed_6",
		"num_speed_7",
		"num_speed_8",
		"num_speed_9"
	};
		
	public static readonly Vector3 VERY_BIG_SPEED = new Vector3(0, 0, 1000.0f);

	// Levle Info
	public const float PROP_TIME_NITRO  = 1.5f;
	public const float PROP_TIME_SUPER	= 3.5f;
	public const float PROP_TIME_SHADOW = 5f;
	public const float PROP_TIME_MAGNET = 6f;	
	
	public const float PROP_TIME_NITRO_BUY  = 3f;
	public const float PROP_TIME_SUPER_BUY	= 5f;
	public const float PROP_TIME_MAGNET_BUY = 10f;
	
	public const float TRAFFIC_AGRESSIVE_FACTOR_MOST		= 0.1f;
	public const float TRAFFIC_AGRESSIVE_FACTOR_NORMAL_ROAD = 0.2f;
	public const float TRAFFIC_AGRESSIVE_FACTOR_MOUTAIN_ROAD= 0.4f;
	
	/// <summary>
	/// RaceManager.EnableWindy checks racer.crashPower against 3, the LEVEL4 value, to choose
	/// colorSuper over colorNitro.
	/// </summary>
	public const int CRASH_POWER_LEVEL1 = 0;
	public const int CRASH_POWER_LEVEL2 = 1;
	public const int CRASH_POWER_LEVEL3 = 2;
	public const int CRASH_POWER_LEVEL4 = 3;
	
	// 超级喷气检测距离
	public const float SUPER_DETECT_DISTANCE = 150f;
	public const int   SUPER_DETECT_CAR_COUNT = 2;
	
	// 磁铁检测距离
	public const float MAGNET_DETECT_DISTANCE = 100f;
	public const int   MAGNET_DETECT_COIN_COUNT = 2;
	
	public const int PROP_COUNT = 4;

	public const float IMPACT_FORCE_SQR = 900f;				// 触发撞击效果的力矩下限的平方, 车重1t，momentum>50m/s=180km/h强烈撞击
	
	/// <summary>
	/// These finish codes are stored in RaceManager.finishedStatus through Finished, and
	/// finshed_status_texture lists its three names in the same 0, 1, 2 order.
	/// </summary>
	public const int RACE_FINISHED_SUCCESS = 0;
	public const int RACE_FINISHED_NOTIME	= 1;
	public const int RACE_FINISHED_NOLIFE  = 2;	
	
	public const float RADAR_DETECT_DISTANCE = 40;
	public const float BARRICADE_DISAPPEAR_TIME = 0.5f;	
	
	/// <summary>
	/// Channels are written as 0–255 values divided by 255 because Unity's Color takes 0–1 floats;
	/// an alpha of 247/255 comes to about 0.97.
	/// </summary>
	public static readonly Color colorNitro = new Color(0f/255.0f, 106f/255.0f, 255f/255.0f, 247f/255.0f);
	public static readonly Color colorSuper = new Color(255f/255.0f, 0f/255.0f, 0f/255.0f, 247f/255.0f);
	
	public const float STRIKE_SPEED_MIN = 100;
	
	public enum PropItemType
	{
		NITRO  = 0,
		RANDOM = 1
	}
	
	public enum RandomProperty
	{
		NONE   = -1,
		MANGENT = 0,
		SHADOW  = 1,
		NITRO   = 2,
		POWER   = 3
	}	
	
	public enum RoadDirection
	{
		Positive   = 1,
		Reverse	   = -1
	}
	
	public enum PlayMode
	{
		Rank = 1,
		Time = 2,
		DieOut = 3,
		Drift = 4,
		Kill = 5
	}
	
	public static readonly string[] finshed_status_texture = 
	{
		"YouWin",
		"TimeOver",
		"CarOver"
	};

	public const int NEWER_GUIDE_PROP_COUNT = 999;
	public const int NEWER_GUIDE_LEVEL =0;
	public const float NEWER_GUIDE_FIRST_SEG_TIME = 27;
	/// <summary>
	/// Looks up the selected level on every read, and is true only when its Id equals
	/// NEWER_GUIDE_LEVEL (0).
	/// </summary>
	public static bool IsNewGuideLevel {
		get {
			return LevelInfoModel.GetSelected().Id == NEWER_GUIDE_LEVEL;
		}
	}
	
	// 不同车型的，头部碰撞获得的粒子系统位置参数
	public static readonly float[,] headBoxPositions = new float[,] {	
		// z 后方比例
		{ 1.921964f, 0.8055465f, 2.171213f }, 
		{ 1.397166f, 0.7475798f, 2.532578f }, 
		{ 1.642258f, 0.6413496f, 2.584393f }, 
		{ 1.851788f, 0.7611399f, 2.549098f }, 
		{ 1.6875f,   0.7171135f, 2.346148f },
		{ 1.72589f,  0.7110484f, 2.197136f },
		{ 1.653566f, 0.6517985f, 2.257744f },
		{ 2.140279f, 0.7898235f, 2.323419f },
		{ 1.821807f, 0.7542629f, 2.288427f },
		{ 1.716494f, 0.6393237f, 2.456445f },
		{ 2.00499f,  0.662127f,  2.234135f },	
		// 未知角色
		{ 1.397166f, 0.7475798f, 2.532578f }
	};
	
	/// <summary>
	/// Derives the per-vehicle drift thresholds and the drift scoring factor and writes them into
	/// the shared static fields. Every later read sees these values until the next Setup, so call
	/// it once the player's vehicle is known and before drift logic reads those fields.
	/// </summary>
	public static void Setup(VehicleInfo info)
	{
		float control = info.engineData.controllability;
		Debug.Log("controllability:" + control);
		
		// Worked example with controllability 2: the screen trigger time is 0.8 - 0.2 = 0.6 and
		// the sensor trigger time is Clamp01(0.6 - 0.3) = 0.3. Any controllability of 5 or more
		// clamps the sensor time to 0, and above 8 the screen time goes negative.
		DRIFT_SCR_INPUT_TRIGGER_TIME = DRIFT_SCR_INPUT_TRIGGER_TIME_BASE - control * 0.1f;
		DRIFT_SENSOR_INPUT_TRIGGER_TIME = Mathf.Clamp01(DRIFT_SCR_INPUT_TRIGGER_TIME - 0.3f);

		// Scaling by 0.2 turns controllability into a Lerp weight, and Mathf.Lerp clamps that
		// weight to 0–1, so values of 5 and above all give the second endpoint. Continuing with
		// controllability 2 (weight 0.4): no-steer time is Lerp(0.4, 0.8, 0.4) = 0.56, small-steer
		// time is Lerp(0.9, 1, 0.4) = 0.94, and small-steer value is Lerp(0.38, 0.13, 0.4) = 0.28.
		control = 0.2f * control;
		DRIFT_STOP_NOSTEERTIME = Mathf.Lerp(DRIFT_STOP_NOSTEERTIME_MIN, DRIFT_STOP_NOSTEERTIME_MAX, control);
		DRIFT_STOP_SMALL_STEER_TIME = Mathf.Lerp(DRIFT_STOP_SMALL_STEER_TIME_MIN, DRIFT_STOP_SMALL_STEER_TIME_MAX, control);
		DRIFT_STOP_SMALL_STEER_VALUE = Mathf.Lerp(DRIFT_STOP_SMALL_STEER_VALUE_MAX, DRIFT_STOP_SMALL_STEER_VALUE_MIN, control);
		Debug.Log("DRIFT_STOP_NOSTEERTIME=" + DRIFT_STOP_NOSTEERTIME + "; DRIFT_STOP_SMALL_STEER_TIME="
					+ DRIFT_STOP_SMALL_STEER_TIME + "; DRIFT_STOP_SMALL_STEER_VALUE=" + DRIFT_STOP_SMALL_STEER_VALUE);
		
		string propertyType = info.carInfo.PropertyType;
		// The comparison is by exact string; IMP and SPD get their own factors, and everything
		// else, CTR included, falls through to the control factor.
		if (propertyType.Equals(CAR_PROPERTY_TYPE_IMPACT))
		{
			DRIFT_ACHIVEMENT_FACTOR = DRIFT_ACHIVEMENT_FACTOR_IMPACT;
		}
		else if (propertyType.Equals(CAR_PROPERTY_TYPE_SPEED))
		{
			DRIFT_ACHIVEMENT_FACTOR = DRIFT_ACHIVEMENT_FACTOR_SPEED;
		}
		else
		{
			DRIFT_ACHIVEMENT_FACTOR = DRIFT_ACHIVEMENT_FACTOR_CONTROL;
		}		
		Debug.Log("DRIFT_ACHIVEMENT_FACTOR=" + DRIFT_ACHIVEMENT_FACTOR);
	}
}
