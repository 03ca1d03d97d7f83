/*
 * Keeps the player's saved game state in static fields that mirror PlayerPrefs keys. LoadData
 * reads every key once per run into the fields. Most property setters then write a new value
 * straight back under the same key, so getters answer from memory. Per-entity flags for tasks,
 * gifts, levels, chapters, cars, paints and battles are not cached here; they are read and written
 * directly under keys that Constant builds from an id, and several of their setters also update
 * the passed model object. Yes/no states are stored as ints compared against BooleanEnum.TRUE or
 * FALSE, and each getter has its own fallback for any other stored value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using fastJSON;

/// <summary>
/// All state lives in static fields shared across the whole app. Call LoadData before reading any
/// property: until then the string-backed counters are null and int.Parse on them throws.
/// </summary>
public class GameSettings {
	
	// gravity sensor
	private static bool gravitySensorEnable;

	/// <summary>
	/// Plain in-memory flag that is never written to PlayerPrefs, so it starts false on every run.
	/// </summary>
	public static bool GravitySensorEnable {
		get { return gravitySensorEnable; }
		set { gravitySensorEnable = value; }
	}

	/// <summary>
	/// One-way latch: the first non-zero acceleration reading turns the flag on, and nothing here
	/// turns it off again. The comparison is exact, so a reading of exactly (0,0,0) leaves it
	/// false.
	/// </summary>
	public static void CheckGravitySensor() {
		if (!GravitySensorEnable) {
			if (!Vector3.zero.Equals(Input.acceleration)) {
				GravitySensorEnable = true;
			}
		}
	}

	/// <summary>
	/// Set only at the very end of LoadData, so if any step inside the load throws, the next call
	/// repeats the whole load.
	/// </summary>
	private static bool isLoaded = false;
	/// <summary>
	/// Each read passes the value to use when the key was never saved. For example, a fresh install
	/// starts with 5000 coins, 5 diamonds and 0 gas. The values stay in memory until a setter
	/// changes them.
	/// </summary>
	public static void LoadData() {
		// 仅在app生命周期里，从本地数据库加载一次
		if (!isLoaded) {
			// The exchange and guide flags default to -1 when absent. The FinishGuide* methods
			// later store BooleanEnum.TRUE over that.
			hasGetExchangePackage = PlayerPrefs.GetInt("has_get_exchange_package", -1);

			guideFinishedOne = PlayerPrefs.GetInt("guide_finished_one", -1);
			guideFinishedTwo = PlayerPrefs.GetInt("guide_finished_two", -1);
			guideFinishedThree = PlayerPrefs.GetInt("guide_finished_three", -1);
			guideFinishedSimpleResultWin = PlayerPrefs.GetInt("guide_finished_simple_result_win", -1);
			guideFinishedSimpleLevel = PlayerPrefs.GetInt("guide_finished_simple_level", -1);
			guideFinishedSimpleCar = PlayerPrefs.GetInt("guide_finished_simple_car", -1);
			guideFinishedSimpleCarEquip = PlayerPrefs.GetInt("guide_finished_simple_car_equip", -1);
			guideFinishedSimpleMain = PlayerPrefs.GetInt("guide_finished_simple_main", -1);
			guideFinishedSimple = PlayerPrefs.GetInt("guide_finished_simple", -1);

			// A fresh install counts as a first game and as not yet charged. Charged relies on
			// that FALSE default to make its one-time switch.
			isFirstGame = PlayerPrefs.GetInt("is_first_game", (int)BooleanEnum.TRUE);
			isCharged = PlayerPrefs.GetInt("is_charged", (int)BooleanEnum.FALSE);

			hasTestChance = PlayerPrefs.GetInt("has_test_chance", (int)BooleanEnum.TRUE);
			testCarId = PlayerPrefs.GetInt("test_car_id", -1);
			
			mainCarId = PlayerPrefs.GetInt("main_car_id", 0);
			// ControlWayEnum.DEFAULT has the same value as KEY and SwitchEnum.DEFAULT equals ON,
			// so a fresh install uses key control with music and sound on, while fluency starts
			// OFF.
			controlWay = PlayerPrefs.GetInt("control_way", (int)ControlWayEnum.DEFAULT);
			driveView = PlayerPrefs.GetInt("drive_view", (int)DriveViewEnum.DEFAULT);
			musicSwitch = PlayerPrefs.GetInt("music_switch", (int)SwitchEnum.DEFAULT);
			soundSwitch = PlayerPrefs.GetInt("sound_switch", (int)SwitchEnum.DEFAULT);
			fluencySwitch = PlayerPrefs.GetInt("fluency_switch", (int)SwitchEnum.OFF);

			// The platform default is computed on every load, even when a saved name exists,
			// because C# evaluates the argument before GetString runs.
			heroName = PlayerPrefs.GetString("hero_name", PlatformUtil.GetDefaultHeroName());
			heroHead = PlayerPrefs.GetString("hero_head", "userHead01");
			
			// Item counts are kept as decimal strings. The Count* getters parse them on each read,
			// so any saved text must be an integer.
			countCoin = PlayerPrefs.GetString("count_coin", "5000");
			countMagnet = PlayerPrefs.GetString("count_magnet", "1");
			countDiamond = PlayerPrefs.GetString("count_diamond", "5");
			countN2O = PlayerPrefs.GetString("count_n2o", "1");
			countGas = PlayerPrefs.GetString("count_gas", "0");
			countDash = PlayerPrefs.GetString("count_dash", "1");

			// The device model is only a fallback and is not written back. No phone_model key
			// exists until the PhoneModel setter runs.
			phoneModel = PlayerPrefs.GetString("phone_model", PlatformUtil.GetPhoneModel());
			// Stays null when never saved, so readers of FirstLaunchTime must handle null.
			firstLaunchTime = PlayerPrefs.GetString("first_launch_time", null);
			launchTime = PlayerPrefs.GetString("launch_time", "0");

			signInDataTime = PlayerPrefs.GetString("signin_date_time", "0");
			countSignIn = PlayerPrefs.GetInt("count_signin", 0);
			countSigninContinue = PlayerPrefs.GetInt("count_signin_continue", 0);
			countMedal = PlayerPrefs.GetInt("count_medal", 0);

			assistantLevel = PlayerPrefs.GetInt("assistant_level", 1);

			anyRaceLevelPassed = PlayerPrefs.GetInt("any_race_level_passed", -1);
			maxRaceLevelPassed = PlayerPrefs.GetInt("max_race_level_passed", 0);
			normalLevelPassCount = PlayerPrefs.GetInt("pass_level_count_normal", 0);
			specialLevelPassCount = PlayerPrefs.GetInt("pass_level_count_special", 0);

			indexLevelPage = PlayerPrefs.GetInt("index_level_page", 0);
			indexLevelItem = PlayerPrefs.GetInt("index_level_item", 0);
			chapterNew = PlayerPrefs.GetString("chapter_new", null);

			indexCarClass = PlayerPrefs.GetInt("index_car_class", 0);
			indexCarItem = PlayerPrefs.GetInt("index_car_item", 0);

			// Both hold seconds written as text by SubCountGas and UseTestChance, and read "0"
			// until the first such write.
			gasRecoverTime = PlayerPrefs.GetString("gas_recover_time", "0");
			testDriveGiftTime = PlayerPrefs.GetString("test_drive_gift_time", "0");

			////battle
			lastBattleId = PlayerPrefs.GetInt("battle_last_id", -1);
			userId = PlayerPrefs.GetInt("user_id", -1);

			battleRewardJSON = PlayerPrefs.GetString("battleRewardJSON", "{}");



			// Runs after every field above is filled. The unlock calls that follow then operate on
			// LevelInfoModel's first level and its chapter.
			MetaData.LoadDatas();
			// Repeats on each first load of a run. SetLevelLocked writes only while the level is
			// still marked locked, and UnlockLevel also unlocks the level's chapter if that
			// chapter is locked.
			UnlockLevel(LevelInfoModel.FirstLevelInfo);	//临时使firstLevel无条件可用
			// Special levels of the first level's chapter are unlocked on every load, not only
			// when the chapter itself is unlocked.
			LevelInfoModel.UnlockSpecialLevelByChapter(LevelInfoModel.FirstLevelInfo.ChapterId);

			Constant.OnlineDemoTime = PlatformUtil.GetOnlineDemoTime();
			
			// Marks the load as done, so later calls in the same run return at once.
			isLoaded = true;
		}
	}

	private void SaveData() {

	}

	//保存购买礼包的信息，暂时只针对激活码礼包使用
	private static int hasGetExchangePackage;
	/// <summary>
	/// Write-through pattern used by each persisted scalar below: the setter updates the field and
	/// the PlayerPrefs key together. PlayerPrefs.Save is not called here.
	/// </summary>
	public static int HasGetExchangePackage {
		get { return hasGetExchangePackage; }
		set {
			hasGetExchangePackage = value;
			PlayerPrefs.SetInt("has_get_exchange_package", hasGetExchangePackage);
		}
	}

	private static int guideFinishedOne;
	public static int GuideFinishedOne {
		get { return guideFinishedOne; }
		set {
			guideFinishedOne = value;
			PlayerPrefs.SetInt("guide_finished_one", guideFinishedOne);
		}
	}
	/// <summary>
	/// Each FinishGuide* method stores BooleanEnum.TRUE through its property, so the flag is saved
	/// at once. None of these methods sets a flag back.
	/// </summary>
	public static void FinishGuideOne() {
		GuideFinishedOne = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedTwo;
	public static int GuideFinishedTwo {
		get { return guideFinishedTwo; }
		set {
			guideFinishedTwo = value;
			PlayerPrefs.SetInt("guide_finished_two", guideFinishedTwo);
		}
	}
	public static void FinishGuideTwo() {
		GuideFinishedTwo = (int)BooleanEnum.TRUE;
	}
	
	private static int guideFinishedThree;
	public static int GuideFinishedThree {
		get { return guideFinishedThree; }
		set {
			guideFinishedThree = value;
			PlayerPrefs.SetInt("guide_finished_three", guideFinishedThree);
		}
	}
	public static void FinishGuideThree() {
		GuideFinishedThree = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedSimpleResultWin;
	public static int GuideFinishedSimpleResultWin {
		get { return guideFinishedSimpleResultWin; }
		set {
			guideFinishedSimpleResultWin = value;
			PlayerPrefs.SetInt("guide_finished_simple_result_win", guideFinishedSimpleResultWin);
		}
	}
	public static void FinishGuideSimpleResultWin() {
		GuideFinishedSimpleResultWin = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedSimpleLevel;
	public static int GuideFinishedSimpleLevel {
		get { return guideFinishedSimpleLevel; }
		set {
			guideFinishedSimpleLevel = value;
			PlayerPrefs.SetInt("guide_finished_simple_level", guideFinishedSimpleLevel);
		}
	}
	public static void FinishGuideSimpleLevel() {
		GuideFinishedSimpleLevel = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedSimpleCar;
	public static int GuideFinishedSimpleCar {
		get { return guideFinishedSimpleCar; }
		set {
			guideFinishedSimpleCar = value;
			PlayerPrefs.SetInt("guide_finished_simple_car", guideFinishedSimpleCar);
		}
	}
	public static void FinishGuideSimpleCar() {
		GuideFinishedSimpleCar = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedSimpleCarEquip;
	public static int GuideFinishedSimpleCarEquip {
		get { return guideFinishedSimpleCarEquip; }
		set {
			guideFinishedSimpleCarEquip = value;
			PlayerPrefs.SetInt("guide_finished_simple_car_equip", guideFinishedSimpleCarEquip);
		}
	}
	public static void FinishGuideSimpleCarEquip() {
		GuideFinishedSimpleCarEquip = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedSimpleMain;
	public static int GuideFinishedSimpleMain {
		get { return guideFinishedSimpleMain; }
		set {
			guideFinishedSimpleMain = value;
			PlayerPrefs.SetInt("guide_finished_simple_main", guideFinishedSimpleMain);
		}
	}
	public static void FinishGuideSimpleMain() {
		GuideFinishedSimpleMain = (int)BooleanEnum.TRUE;
	}

	private static int guideFinishedSimple;
	public static int GuideFinishedSimple {
		get { return guideFinishedSimple; }
		set {
			guideFinishedSimple = value;
			PlayerPrefs.SetInt("guide_finished_simple", guideFinishedSimple);
		}
	}
	public static void FinishGuideSimple() {
		GuideFinishedSimple = (int)BooleanEnum.TRUE;
	}

	/// <summary>
	/// Held only in memory and null until set; it is not part of LoadData.
	/// </summary>
	public static String NoticeContent { get; set; }
	
	#region battle
	/// <summary>
	/// 通知和状态：
	/// 1、点击邀请，如果该账户没有保存比赛信息，说明比赛信息不完整
	/// 2、收到邀请通知，读取比赛信息，放入GameSettings.BattleInfo中，该账户有比赛信息，同时提示玩家进行邀请接受确认
	/// 3、点击劝退，清除保存的比赛信息
	/// </summary>
	public static EntityBattleInfo BattleInfo { get; set; }

	/// <summary>
	/// Defaults to -1 when no battle id has been saved.
	/// </summary>
	private static int lastBattleId;
	public static int LastBattleId {
		get { return lastBattleId;}
		set {
			lastBattleId = value;
			PlayerPrefs.SetInt("battle_last_id", lastBattleId);
		}
	}

	/// <summary>
	/// 玩家自己的好友ID（一个游戏帐户仅保存一个）
	/// </summary>
	private static int userId;
	/// <summary>
	/// Reads -1 until a user id is assigned, because LoadData uses that default.
	/// </summary>
	public static int UserId {
		get {
			return userId;
		}
		set {
			userId = value;
			PlayerPrefs.SetInt("user_id", userId);
		}
	}

	/// <summary>
	/// The reward list lives only in memory and stays null until SetBattleRewardList or
	/// AppendBattleReward assigns it.
	/// </summary>
	private static List<EntityReward> rewardList;
	private static string battleRewardJSON;
	/// <summary>
	/// Returns the stored list object itself, so a caller that changes it changes what every later
	/// caller sees.
	/// </summary>
	public static List<EntityReward> GetBattleRewardList() {
		return rewardList;
	}
	/// <summary>
	/// Replaces the stored reference outright; passing null clears it.
	/// </summary>
	public static void SetBattleRewardList(List<EntityReward> rewards) {
		rewardList = rewards;
	}

	/// <summary>
	/// 保存比赛奖励（直接叠加，不覆盖）
	/// </summary>
	/// <param name="response">Response reward.</param>
	public static void AppendBattleReward(ResponseReward response) {
		// 先去initInfo
		if (response.rewards != null) {
			// Every reward gets InitInfo before it is stored. The list passed in then replaces any
			// earlier list, and a null rewards field stores null.
			foreach (EntityReward e in response.rewards) {
				e.InitInfo();
			}
		}
		SetBattleRewardList(response.rewards);
	}

	/// <summary>
	/// 取出比赛奖励（取出后不会清空，直到领取）
	/// </summary>
	/// <returns>The reward2 get.</returns>
	public static List<EntityReward> BattleReward2Get() {
		// Gives back the same reference as GetBattleRewardList; nothing is cleared.
		return GetBattleRewardList();
	}

	/// <summary>
	/// 领取比赛奖励（清空奖励）
	/// </summary>
	public static void BattleRewardGot() {
	}

	/// <summary>
	/// 领取比赛奖励
	/// </summary>
	/// <param name="battleInfo">Battle info.</param>
	public static void BattleRewardGot(EntityBattleInfo battleInfo, int matchType) {
	}

	public static bool IsBattleRewardGot(int matchId, int matchType) {
		return false;
	}
	#endregion battle
	
	// first game
	private static int isFirstGame;
	/// <summary>
	/// Persisted under is_first_game. A fresh install reads BooleanEnum.TRUE here.
	/// </summary>
	public static int IsFirstGame {
		get { return isFirstGame; }
		set {
			isFirstGame = value;
			PlayerPrefs.SetInt("is_first_game", isFirstGame);
		}
	}

	private static int isCharged;
	public static int IsCharged {
		get {
			return isCharged;
		}
		set {
			isCharged = value;
			PlayerPrefs.SetInt("is_charged", isCharged);
		}
	}
	// 首次付费
	public static void Charged() {
		// Checks the field directly and writes TRUE only when it still holds FALSE. Repeat calls
		// do nothing, and so does any other stored value.
		if (isCharged == (int)BooleanEnum.FALSE) { // 这时已经调用过IsCharged，其为false
			IsCharged = (int)BooleanEnum.TRUE;
		}
	}

	// daily task
	public static bool GetTaskCompleted(TaskInfo info) {
		// Reads PlayerPrefs on every call without caching. Only a stored TRUE gives true; FALSE,
		// an absent key or any other value gives false.
		int val = PlayerPrefs.GetInt(Constant.GetKeyTaskCompleted(info.Id), (int)BooleanEnum.FALSE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return false;
	}
	public static void SetTaskCompleted(TaskInfo info, bool truth) {
		// Writes only when the model's in-memory flag differs from the request. The model flag
		// must therefore match the stored value, or a needed write is skipped.
		if (info.IsCompleted != truth) {
			info.IsCompleted = truth;
			if (truth) {
				PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(info.Id), (int)BooleanEnum.TRUE);
			}
			else {
				PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(info.Id), (int)BooleanEnum.FALSE);
			}
		}
	}
	/// <summary>
	/// Marks a task completed through SetTaskCompleted, which applies the same guard.
	/// </summary>
	public static void CompletedTask(TaskInfo info) {
		SetTaskCompleted(info, true);
	}

	/// <summary>
	/// Same lookup as GetTaskCompleted, but for the task's reward-got key.
	/// </summary>
	public static bool GetTaskGot(TaskInfo info) {
		int val = PlayerPrefs.GetInt(Constant.GetKeyTaskGot(info.Id), (int)BooleanEnum.FALSE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return false;
	}
	public static void SetTaskGot(TaskInfo info, bool truth) {
		// Same guard as SetTaskCompleted: nothing is written when info.IsGot already equals the
		// request.
		if (info.IsGot != truth) {
			info.IsGot = truth;
			if (truth) {
				PlayerPrefs.SetInt(Constant.GetKeyTaskGot(info.Id), (int)BooleanEnum.TRUE);
			}
			else {
				PlayerPrefs.SetInt(Constant.GetKeyTaskGot(info.Id), (int)BooleanEnum.FALSE);
			}
		}
	}
	public static void GotTask(TaskInfo info) {
		SetTaskGot(info, true);
	}

	// gift
	public static bool GetGiftGot(GiftInfo info) {
		// Gift flags follow the task pattern: uncached reads, and any value except TRUE reads as
		// false.
		int val = PlayerPrefs.GetInt(Constant.GetKeyGiftGot(info.Id), (int)BooleanEnum.FALSE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return false;
	}
	public static void SetGiftGot(GiftInfo info, bool truth) {
		// The write is skipped when info.IsGot already matches, so the model and PlayerPrefs must
		// start in step.
		if (info.IsGot != truth) {
			info.IsGot = truth;
			if (truth) {
				PlayerPrefs.SetInt(Constant.GetKeyGiftGot(info.Id), (int)BooleanEnum.TRUE);
			}
			else {
				PlayerPrefs.SetInt(Constant.GetKeyGiftGot(info.Id), (int)BooleanEnum.FALSE);
			}
		}
	}
	public static void GotGift(GiftInfo info) {
		SetGiftGot(info, true);
	}

	//chance of test drive
	private static int hasTestChance;
	/// <summary>
	/// Persisted under has_test_chance. LoadData gives a fresh install BooleanEnum.TRUE.
	/// </summary>
	public static int HasTestChance {
		get { return hasTestChance; }
		set {
			hasTestChance = value;
			PlayerPrefs.SetInt("has_test_chance", hasTestChance);
		}
	}
	/// <summary>
	/// Grants the chance again and picks a random locked car. Random.Range with ints excludes the
	/// upper bound, so the index runs from 0 to Count-1. With no locked cars, TestCarId becomes -1.
	/// </summary>
	public static void RecoverTestChance() {
		HasTestChance = (int)BooleanEnum.TRUE;
		var cars = CarInfoModel.GetLockedCarList();
		if(cars.Count > 0){
			TestCarId = cars[UnityEngine.Random.Range(0, cars.Count)].Id;
		}else{
			TestCarId = -1;
		}
	}
	public static void UseTestChance() {
		HasTestChance = (int)BooleanEnum.FALSE;
		// Converts DateTime.Now ticks (100 ns each) to whole seconds since year 1 in local time,
		// then saves them as text. For example, 600000000000000000 ticks gives 60000000000
		// seconds.
		TestDriveGiftTime = (new TimeSpan(System.DateTime.Now.Ticks)).TotalSeconds.ToString();
	}

	private static string testDriveGiftTime;
	public static string TestDriveGiftTime {
		get { return testDriveGiftTime; }
		set {
			testDriveGiftTime = value;
			PlayerPrefs.SetString("test_drive_gift_time", testDriveGiftTime);
		}
	}

	private static int testCarId;
	/// <summary>
	/// Holds the car picked by RecoverTestChance, or -1 when none is available.
	/// </summary>
	public static int TestCarId {
		get { return testCarId; }
		set {
			testCarId = value;
			PlayerPrefs.SetInt("test_car_id", testCarId);
		}
	}

	// main car id
	private static int mainCarId;
	/// <summary>
	/// A fresh install reads 0.
	/// </summary>
	public static int MainCarId {
		get { return mainCarId; }
		set {
			mainCarId = value;
			PlayerPrefs.SetInt("main_car_id", mainCarId);
		}
	}

	// control way
	private static int controlWay;
	public static int ControlWay {
		get { return controlWay; }
		set {
			controlWay = value;
			PlayerPrefs.SetInt("control_way", controlWay);
		}
	}
	/// <summary>
	/// KEY and DEFAULT share one value, so DEFAULT resolves to KEY; GRAVITY is 0.
	/// </summary>
	public enum ControlWayEnum {
		GRAVITY = 0,
		KEY = (int)BooleanEnum.TRUE,
		DEFAULT = (int)BooleanEnum.TRUE
	}

	// drive view
	private static int driveView;
	public static int DriveView {
		get { return driveView; }
		set {
			driveView = value;
			PlayerPrefs.SetInt("drive_view", driveView);
		}
	}
	/// <summary>
	/// OVERLOOK is 0, STANDARD is 1, and DEFAULT equals OVERLOOK.
	/// </summary>
	public enum DriveViewEnum {
		OVERLOOK,
		STANDARD,
		DEFAULT = (int)OVERLOOK
	}

	// music
	private static int musicSwitch;
	public static int MusicSwitch {
		get { return musicSwitch; }
		set {
			musicSwitch = value;
			PlayerPrefs.SetInt("music_switch", musicSwitch);
		}
	}

	// sound
	private static int soundSwitch;
	public static int SoundSwitch {
		get { return soundSwitch; }
		set {
			soundSwitch = value;
			PlayerPrefs.SetInt("sound_switch", soundSwitch);
		}
	}
	
	// fluency
	private static int fluencySwitch;
	public static int FluencySwitch {
		get { return fluencySwitch; }
		set {
			fluencySwitch = value;
			PlayerPrefs.SetInt("fluency_switch", fluencySwitch);
		}
	}

	/// <summary>
	/// DEFAULT equals ON, and OFF is 0.
	/// </summary>
	public enum SwitchEnum {
		OFF = 0,
		ON = (int)BooleanEnum.TRUE,
		DEFAULT = (int)ON
	}

	// coin
	private static string countCoin;
	/// <summary>
	/// The getter parses the string on every read, and the setter stores the int's text form. For
	/// example, setting 4700 saves "4700".
	/// </summary>
	public static int CountCoin {
		get { return int.Parse(countCoin); }
		set {
			countCoin = value.ToString();
			PlayerPrefs.SetString("count_coin", countCoin);
		}
	}
	/// <summary>
	/// Adds without a cap. A negative count lowers the balance without the check that SubCountCoin
	/// makes.
	/// </summary>
	public static void AddCountCoin(int count) {
		CountCoin = int.Parse(countCoin) + count;
	}
	/// <summary>
	/// Deducts only when the balance covers the amount. With 5000 coins, asking for 6000 returns
	/// false and changes nothing, while 300 leaves 4700 and returns true. A negative count always
	/// passes and raises the balance.
	/// </summary>
	public static bool SubCountCoin(int count) {
		if (int.Parse(countCoin) >= count) {
			CountCoin = int.Parse(countCoin) - count;
			return true;
		} else {
			return false;
		}
	}

	// magnet
	private static string countMagnet;
	/// <summary>
	/// Same string-backed pattern as CountCoin, under count_magnet.
	/// </summary>
	public static int CountMagnet {
		get { return int.Parse(countMagnet); }
		set {
			countMagnet = value.ToString();
			PlayerPrefs.SetString("count_magnet", countMagnet);
		}
	}
	public static void AddCountMagnet(int count) {
		CountMagnet = int.Parse(countMagnet) + count;
	}
	public static bool SubCountMagnet(int count) {
		if (int.Parse(countMagnet) >= count) {
			CountMagnet = int.Parse(countMagnet) - count;
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Spends one magnet. UMengConstant.Use is called only when the deduction succeeded, so a
	/// failed use reports nothing.
	/// </summary>
	public static bool UseMagnet() {
		bool ret = SubCountMagnet(1);
		if (ret) {
			UMengConstant.Use("T_ITEM_MAGNET", 1, 500d);
		}
		return ret;
	}

	// diamond
	private static string countDiamond;
	/// <summary>
	/// Same string-backed pattern as CountCoin, under count_diamond.
	/// </summary>
	public static int CountDiamond {
		get { return int.Parse(countDiamond); }
		set {
			countDiamond = value.ToString();
			PlayerPrefs.SetString("count_diamond", countDiamond);
		}
	}
	public static void AddCountDiamond(int count) {
		CountDiamond = int.Parse(countDiamond) + count;
	}
	public static bool SubCountDiamond(int count) {
		if (int.Parse(countDiamond) >= count) {
			CountDiamond = int.Parse(countDiamond) - count;
			return true;
		} else {
			return false;
		}
	}

	// N2O
	private static string countN2O;
	/// <summary>
	/// Same string-backed pattern as CountCoin, under count_n2o.
	/// </summary>
	public static int CountN2O {
		get { return int.Parse(countN2O); }
		set {
			countN2O = value.ToString();
			PlayerPrefs.SetString("count_n2o", countN2O);
		}
	}
	public static void AddCountN2O(int count) {
		CountN2O = int.Parse(countN2O) + count;
	}
	public static bool SubCountN2O(int count) {
		if (int.Parse(countN2O) >= count) {
			CountN2O = int.Parse(countN2O) - count;
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Spends one N2O and calls UMengConstant.Use only on success.
	/// </summary>
	public static bool UseN2O() {
		bool ret = SubCountN2O(1);
		if (ret) {
			UMengConstant.Use("T_ITEM_N2O", 1, 500d);
		}
		return ret;
	}

	// gas
	private static string gasRecoverTime;
	/// <summary>
	/// Text seconds in the same form as UseTestChance; it is written only when gas drops from the
	/// maximum.
	/// </summary>
	public static string GasRecoverTime {
		get { return gasRecoverTime; }
		set {
			gasRecoverTime = value;
			PlayerPrefs.SetString("gas_recover_time", gasRecoverTime);
		}
	}
	private static string countGas;
	public static int CountGas {
		get { return int.Parse(countGas); }
		set {
			countGas = value.ToString();
			PlayerPrefs.SetString("count_gas", countGas);
		}
	}
	public static void AddCountGas(int count) {
		CountGas = int.Parse(countGas) + count;
	}
	public static bool SubCountGas(int count) {
		if (int.Parse(countGas) >= count) {
			// The recover time is stamped only when the count is at or above
			// GameData.VAL_COUNT_GAS_MAX before the deduction. Going from full to full minus one
			// starts the clock, and later uses below the maximum keep the earlier stamp.
			if (int.Parse(countGas) >= GameData.VAL_COUNT_GAS_MAX) {
				GasRecoverTime = (new TimeSpan(System.DateTime.Now.Ticks)).TotalSeconds.ToString();
			}
			CountGas = int.Parse(countGas) - count;
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Spends one gas through SubCountGas, so the recover-time rule applies, and calls
	/// UMengConstant.Use only on success.
	/// </summary>
	public static bool UseGas() {
		bool ret = SubCountGas(1);
		if (ret) {
			UMengConstant.Use("T_ITEM_GAS", 1, 1000d);
		}
		return ret;
	}

	// dash
	private static string countDash;
	/// <summary>
	/// Same string-backed pattern as CountCoin, under count_dash.
	/// </summary>
	public static int CountDash {
		get { return int.Parse(countDash); }
		set {
			countDash = value.ToString();
			PlayerPrefs.SetString("count_dash", countDash);
		}
	}
	public static void AddCountDash(int count) {
		CountDash = int.Parse(countDash) + count;
	}
	public static bool SubCountDash(int count) {
		if (int.Parse(countDash) >= count) {
			CountDash = int.Parse(countDash) - count;
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Spends one dash and calls UMengConstant.Use only on success.
	/// </summary>
	public static bool UseDash() {
		bool ret = SubCountDash(1);
		if (ret) {
			UMengConstant.Use("T_ITEM_DASH", 1, 1000d);
		}
		return ret;
	}

	// hero name
	private static string heroName;
	/// <summary>
	/// Loaded with a platform default name when none is saved; this setter saves whatever is given.
	/// </summary>
	public static string HeroName {
		get { return heroName; }
		set {
			heroName = value;
			PlayerPrefs.SetString("hero_name", heroName);
		}
	}

	// hero head
	private static string heroHead;
	/// <summary>
	/// Defaults to the text userHead01 until set.
	/// </summary>
	public static string HeroHead {
		get { return heroHead; }
		set {
			heroHead = value;
			PlayerPrefs.SetString("hero_head", heroHead);
		}
	}

	// phone model
	private static string phoneModel;
	/// <summary>
	/// The setter is the only place the model string reaches PlayerPrefs.
	/// </summary>
	public static string PhoneModel {
		get { return phoneModel; }
		set {
			phoneModel = value;
			PlayerPrefs.SetString("phone_model", phoneModel);
		}
	}

	// first launch time
	private static string firstLaunchTime;
	/// <summary>
	/// Null until set, because LoadData uses a null default.
	/// </summary>
	public static string FirstLaunchTime {
		get { return firstLaunchTime; }
		set {
			firstLaunchTime = value;
			PlayerPrefs.SetString("first_launch_time", firstLaunchTime);
		}
	}

	// launch time
	private static string launchTime;
	/// <summary>
	/// Read as "0" until first written.
	/// </summary>
	public static string LaunchTime {
		get { return launchTime; }
		set {
			launchTime = value;
			PlayerPrefs.SetString("launch_time", launchTime);
		}
	}

	// sign-in
	private static string signInDataTime;
	/// <summary>
	/// Stored as text and read as "0" until the first write.
	/// </summary>
	public static string SignInDataTime {
		get { return signInDataTime; }
		set {
			signInDataTime = value;
			PlayerPrefs.SetString("signin_date_time", signInDataTime);
		}
	}

	private static int countSignIn;
	/// <summary>
	/// Defaults to 0; nothing in this class changes it except the setter.
	/// </summary>
	public static int CountSignIn {
		get { return countSignIn; }
		set {
			countSignIn = value;
			PlayerPrefs.SetInt("count_signin", countSignIn);
		}
	}

	private static int countSigninContinue;
	/// <summary>
	/// Separate from CountSignIn, with its own key and a default of 0.
	/// </summary>
	public static int CountSigninContinue {
		get { return countSigninContinue; }
		set {
			countSigninContinue = value;
			PlayerPrefs.SetInt("count_signin_continue", countSigninContinue);
		}
	}

	// medal
	private static int countMedal;
	/// <summary>
	/// The running medal total. SetLevelMedal adds to it for racing levels.
	/// </summary>
	public static int CountMedal {
		get { return countMedal; }
		set {
			countMedal = value;
			PlayerPrefs.SetInt("count_medal", countMedal);
		}
	}
	/// <summary>
	/// Updates the field, then assigns it back through the property; that second step is what saves
	/// it.
	/// </summary>
	public static void AddCountMedal(int count) {
		countMedal += count;
		CountMedal = countMedal;
	}

	// 5, hollo local
	private static int assistantLevel;
	/// <summary>
	/// The getter can write. When the stored level is at or above the length of
	/// AssistantInfoData.datas, it saves that length and returns it. For example, a length of 4
	/// with a stored 6 saves and returns 4.
	/// </summary>
	public static int AssistantLevel {
		get {
			if (assistantLevel >= AssistantInfoData.datas.Length) {
				AssistantLevel = AssistantInfoData.datas.Length;
			}
			return assistantLevel;
		}
		set {
			assistantLevel = value;
			PlayerPrefs.SetInt("assistant_level", assistantLevel);
		}
	}
	/// <summary>
	/// Increments the field first. Past AssistantInfoModel.MaxLevel it resets the field to MaxLevel
	/// and returns false without saving. For example, with a MaxLevel of 5, level 5 becomes 6, is
	/// reset to 5, and the call returns false.
	/// </summary>
	public static bool AddAssistantLevel() {
		assistantLevel += 1;
		if (assistantLevel > AssistantInfoModel.MaxLevel) {
			assistantLevel = AssistantInfoModel.MaxLevel;
			return false;
		}
		AssistantLevel = assistantLevel;
		return true;
	}

	// ui: page-level
	private static int indexLevelPage;
	/// <summary>
	/// The saved level-page index; LoadData reads 0 on a fresh install.
	/// </summary>
	public static int IndexLevelPage {
		get { return indexLevelPage; }
		set {
			indexLevelPage = value;
			PlayerPrefs.SetInt("index_level_page", indexLevelPage);
		}
	}
	/// <summary>
	/// Moves forward one page and caps at the last index. With 3 pages, index 2 becomes 3 and is
	/// capped back to 2. With zero pages, the cap gives -1.
	/// </summary>
	public static void AddIndexLevelPage() {
		indexLevelPage += 1;
		if (indexLevelPage >= LevelInfoModel.GetLevelPageCount() - 1) {
			indexLevelPage = LevelInfoModel.GetLevelPageCount() - 1;
		}
		IndexLevelPage = indexLevelPage;
	}
	/// <summary>
	/// Moves back one page and floors at 0, then saves through the property.
	/// </summary>
	public static void SubIndexLevelPage() {
		indexLevelPage -= 1;
		if (indexLevelPage <= 0) {
			indexLevelPage = 0;
		}
		IndexLevelPage = indexLevelPage;
	}

	// ui: page-level-item
	private static int indexLevelItem;
	public static int IndexLevelItem {
		get { return indexLevelItem; }
		set {
			indexLevelItem = value;
			PlayerPrefs.SetInt("index_level_item", indexLevelItem);
		}
	}

	// ui: page-car-class
	private static int indexCarClass;
	public static int IndexCarClass {
		// Reads and writes both pass through Utils.LimitValue with the range 0 to class count
		// minus 1 and false as the last argument. A stale saved index is therefore bounded when
		// read.
		get { return Utils.LimitValue(indexCarClass, 0, CarInfoModel.GetClassCount() - 1, false); }
		set {
			indexCarClass = Utils.LimitValue(value, 0, CarInfoModel.GetClassCount() - 1, false);
			PlayerPrefs.SetInt("index_car_class", indexCarClass);
		}
	}
	/// <summary>
	/// Adjusts the raw field and passes true to Utils.LimitValue, then the property setter limits
	/// again with false before saving.
	/// </summary>
	public static void AddIndexCarClass() {
		indexCarClass += 1;
		indexCarClass = Utils.LimitValue(indexCarClass, 0, CarInfoModel.GetClassCount() - 1, true);
		IndexCarClass = indexCarClass;
	}
	public static void SubIndexCarClass() {
		indexCarClass -= 1;
		indexCarClass = Utils.LimitValue(indexCarClass, 0, CarInfoModel.GetClassCount() - 1, true);
		IndexCarClass = indexCarClass;
	}

	// ui: page-car-item
	private static int indexCarItem;
	/// <summary>
	/// Not limited here, unlike IndexCarClass.
	/// </summary>
	public static int IndexCarItem {
		get { return indexCarItem; }
		set {
			indexCarItem = value;
			PlayerPrefs.SetInt("index_car_item", indexCarItem);
		}
	}

	// 关卡是否标记为"NEW"
	public static bool GetLevelNew(LevelInfo info) {
		// A level with any medal is never new, whatever is stored. Otherwise the default is TRUE,
		// so a level with no key and no medals reads as new, and so does any unexpected value.
		if (info.CountMedal > 0) {
			return false;
		}
		int val = PlayerPrefs.GetInt(Constant.GetKeyLevelNew(info.Id), (int)BooleanEnum.TRUE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return true;
	}
	public static void SetLevelNew(LevelInfo info, bool truth) {
		// Writes only when info.IsNew differs from the request, and updates the model first.
		if (info.IsNew != truth) {
			info.IsNew = truth;
			if (truth) {
				PlayerPrefs.SetInt(Constant.GetKeyLevelNew(info.Id), (int)BooleanEnum.TRUE);
			}
			else {
				PlayerPrefs.SetInt(Constant.GetKeyLevelNew(info.Id), (int)BooleanEnum.FALSE);
			}
		}
	}
	/// <summary>
	/// Playing a level clears its new mark through SetLevelNew.
	/// </summary>
	public static void LevelPlayed(LevelInfo info) {
		SetLevelNew(info, false);
	}
	/*
	 * 已解锁关卡的"new"标记的显示情况保存在unlockLevelsNewInfo中
	 * 对于已解锁关卡，判断字段是否存在
	 * - 不存在：显示"new"标记
	 * - 存在：不显示"new"标记
	 * 对于正在解锁关卡，先读取恢复字段，再读取单关卡购买
	 */
	// 已解锁关卡首次解锁是否标记为new
	public static bool GetLevelNewUnlock(LevelInfo info) {
		// Locked levels never show the unlock mark. An unlocked level shows it until FALSE is
		// stored under its key.
		if (info.LockedLevel) {
			return false;
		}
		int val = PlayerPrefs.GetInt(Constant.GetKeyLevelNewUnlock(info.Id), (int)BooleanEnum.TRUE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Writes every time and leaves any LevelInfo fields unchanged.
	/// </summary>
	public static void SetLevelNewUnlock(LevelInfo info, bool truth) {
		if (truth) {
			PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(info.Id), (int)BooleanEnum.TRUE);
		}
		else {
			PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(info.Id), (int)BooleanEnum.FALSE);
		}
	}

	// 2, 普通赛曾经开过比赛未
	private static int anyRaceLevelPassed;
	/// <summary>
	/// Defaults to -1 when the key is absent.
	/// </summary>
	public static int AnyRaceLevelPassed {
		get { return anyRaceLevelPassed; }
		set {
			anyRaceLevelPassed = value;
			PlayerPrefs.SetInt("any_race_level_passed", anyRaceLevelPassed);
		}
	}

	// 3, max race level passed
	public static int maxRaceLevelPassed;
	/// <summary>
	/// The backing field is public, so assigning it directly skips the PlayerPrefs write; use this
	/// property to save.
	/// </summary>
	public static int MaxRaceLevelPassed {
		get {
			return maxRaceLevelPassed;
		}
		set {
			maxRaceLevelPassed = value;
			PlayerPrefs.SetInt("max_race_level_passed", maxRaceLevelPassed);
		}
	}

	// 4.1, normal pass count
	private static int normalLevelPassCount;
	public static int NormalLevelPassCount {
		get { return normalLevelPassCount; }
		set {
			normalLevelPassCount = value;
			PlayerPrefs.SetInt("pass_level_count_normal", normalLevelPassCount);
		}
	}
	/// <summary>
	/// += on the property reads the cached value and sets the sum back, so the new count is saved.
	/// </summary>
	public static void AddNormalLevelPassCount() {
		NormalLevelPassCount += 1;
	}
	// 4.2, special pass count
	private static int specialLevelPassCount;
	public static int SpecialLevelPassCount {
		get { return specialLevelPassCount; }
		set {
			specialLevelPassCount = value;
			PlayerPrefs.SetInt("pass_level_count_special", specialLevelPassCount);
		}
	}
	public static void AddSpecialLevelPassCount() {
		SpecialLevelPassCount += 1;
	}

	// 10.1, 已通过关卡的数据
	public static int GetCountLevelWin(LevelInfo info) {
		// Per-level counters are read straight from PlayerPrefs and default to 0.
		return PlayerPrefs.GetInt(Constant.GetKeyLevelWin(info.Id), 0);
	}
	public static void SetCountLevelWin(LevelInfo info, int count) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelWin(info.Id), count);
	}
	/// <summary>
	/// Read-modify-write: the stored count plus one.
	/// </summary>
	public static void AddCountLevelWin(LevelInfo info) {
		SetCountLevelWin(info, GetCountLevelWin(info) + 1);
	}
	public static void ClearCountLevelWin(LevelInfo info) {
		SetCountLevelWin(info, 0);
	}
	// 10.2, 未通过关卡的数据
	public static int GetCountLevelLose(LevelInfo info) {
		// Defaults to 0 when the level has no saved loss count.
		return PlayerPrefs.GetInt(Constant.GetKeyLevelLose(info.Id), 0);
	}
	public static void SetCountLevelLose(LevelInfo info, int count) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelLose(info.Id), count);
	}
	public static void AddCountLevelLose(LevelInfo info) {
		SetCountLevelLose(info, GetCountLevelLose(info) + 1);
	}
	public static void ClearCountLevelLose(LevelInfo info) {
		SetCountLevelLose(info, 0);
	}
	// 10.3, 关卡通过后的得分（最高分）
	public static int GetLevelScore(LevelInfo info) {
		// Defaults to 0, which RefreshLevelResult treats as the best score to beat.
		return PlayerPrefs.GetInt(Constant.GetKeyLevelScore(info.Id), 0);
	}
	public static void SetLevelScore(LevelInfo info, int score) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelScore(info.Id), score);
	}
	public static void ClearLevelScore(LevelInfo info) {
		SetLevelScore(info, 0);
	}
	// 10.4, 关卡通过后的用时
	public static float GetLevelTime(LevelInfo info) {
		// -1 means no time recorded; ClearLevelTime writes that value back.
		return PlayerPrefs.GetFloat(Constant.GetKeyLevelTime(info.Id), -1);
	}
	public static void SetLevelTime(LevelInfo info, float time) {
		PlayerPrefs.SetFloat(Constant.GetKeyLevelTime(info.Id), time);
	}
	public static void ClearLevelTime(LevelInfo info) {
		SetLevelTime(info, -1);
	}
	/// <summary>
	/// Reports whether a run beats the stored best and saves it only when record is true, so
	/// callers can test first. A higher score always wins and saves both score and time. On equal
	/// scores, a positive shorter time wins, and so does any time when the stored one is 0 or less.
	/// For example, with a stored 1200 at 45.0, a new 1200 at 42.5 returns true and saves only the
	/// time.
	/// </summary>
	public static bool RefreshLevelResult(LevelInfo info, int score, float time, bool record) {
		int maxScore = GetLevelScore(info);
		if (score > maxScore) {
			if (record) {
				SetLevelScore(info, score);
				SetLevelTime(info, time);
			}
			return true;
		} else if (score == maxScore) {
			float maxTime = GetLevelTime(info);
			if (maxTime <= 0 || (time > 0 && time < maxTime)) {
				if (record) {
					SetLevelTime(info, time);
				}
				return true;
			}
			return false;
		}
		return false;
	}

	// 10.5, 关卡礼包标记
	public static bool GetLevelShowedGift(int levelId, int giftId) {
		// Keyed by both level and gift id, and false unless TRUE was stored.
		int val = PlayerPrefs.GetInt(Constant.GetKeyLevelShowedGift(levelId, giftId), (int)BooleanEnum.FALSE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return false;
	}
	public static void SetLevelShowedGift(int levelId, int giftId, bool truth) {
		// Writes unconditionally; there is no model object to keep in step.
		if (truth) {
			PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelId, giftId), (int)BooleanEnum.TRUE);
		}
		else {
			PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelId, giftId), (int)BooleanEnum.FALSE);
		}
	}

	// 10.5, 关卡锁定情况
	public static bool GetLevelLocked(LevelInfo info, string belongPre, bool isLockedPre) {
		// Levels read as locked by default; only a stored FALSE unlocks one, and any other value
		// reads as locked.
		int val = PlayerPrefs.GetInt(Constant.GetKeyLevelLocked(info.Id), (int)BooleanEnum.TRUE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return true;
	}
	public static void SetLevelLocked(LevelInfo info, bool truth) {
		// Guarded by info.LockedLevel, so repeat calls with the same state write nothing.
		if (info.LockedLevel != truth) {
			info.LockedLevel = truth;
			if (truth) {
				PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(info.Id), (int)BooleanEnum.TRUE);
			}
			else {
				PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(info.Id), (int)BooleanEnum.FALSE);
			}
		}
	}
	// unlock level
	public static void UnlockLevel(LevelInfo info) {
		// Unlocking a level also unlocks its locked chapter. That in turn sets ChapterNew and
		// unlocks the chapter's special levels.
		SetLevelLocked(info, false);
		if (info.ChapterInfo != null && info.ChapterInfo.Locked) {
			UnlockChapter(info.ChapterInfo);
		}
	}

	// 关卡所属章节的解锁情况
	public static bool GetChapterLocked(ChapterInfo info) {
		if (info.BuyId < 0) { // 不可购买，其Locked恒为false
			return false;
		}
		// Buyable chapters read as locked until FALSE is stored under the chapter key.
		int val = PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(info.Id), (int)BooleanEnum.TRUE);
		if (val == (int)BooleanEnum.TRUE) {
			return true;
		} else if (val == (int)BooleanEnum.FALSE) {
			return false;
		}
		return true;
	}
	public static void SetChapterLocked(ChapterInfo info, bool truth) {
		// Unlocking has side effects beyond the flag: ChapterNew is overwritten with this
		// chapter's id as text, and the chapter's special levels are unlocked. Locking has none.
		// Nothing happens when info.Locked already matches.
		if (info.Locked != truth) {
			info.Locked = truth;
			if (truth) {
				PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(info.Id), (int)BooleanEnum.TRUE);
			}
			else {
				PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(info.Id), (int)BooleanEnum.FALSE);
				ChapterNew = info.Id.ToString();
				LevelInfoModel.UnlockSpecialLevelByChapter(info.Id);
			}
		}
	}
	public static void UnlockChapter(ChapterInfo info) {
		SetChapterLocked(info, false);
	}

	private static string chapterNew;
	/// <summary>
	/// Holds the id of the most recently unlocked chapter as text, or null when none has been
	/// recorded.
	/// </summary>
	public static string ChapterNew {
		get { return chapterNew; }
		set {
			chapterNew = value;
			PlayerPrefs.SetString("chapter_new", chapterNew);
		}
	}

	// 2.1 car paint index
	public static int GetIndexCarPaint(CarInfo info) {
		// Defaults to the first paint, index 0.
		return PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(info.Id), 0);
	}
	/// <summary>
	/// Saves the index, then asks the car to refresh its current paint from it.
	/// </summary>
	public static void SetIndexCarPaint(CarInfo info, int index) {
		PlayerPrefs.SetInt(Constant.GetKeyCarPaintIndex(info.Id), index);
		info.UpdatePaintCurrent(index);
	}
		
	// 2.2 car lock state 
	public static bool GetCarLocked(CarInfo info) {
		if (info.Locked) { // 原本被锁的车才判断字段
			// A car locked by default reads its stored key, with TRUE as the fallback; any other
			// car is always unlocked here.
			int val = PlayerPrefs.GetInt(Constant.GetKeyCarLocked(info.Id), (int)BooleanEnum.TRUE);
			if (val == (int)BooleanEnum.TRUE) {
				return true;
			} else if (val == (int)BooleanEnum.FALSE) {
				return false;
			}
			return true;
		}
		return false;
	}
	public static void SetCarLocked(CarInfo info, bool truth) {
		// Unlike SetChapterLocked there is no equality guard, so every call updates the model and
		// writes.
		info.Locked = truth;
		if (truth) {
			PlayerPrefs.SetInt(Constant.GetKeyCarLocked(info.Id), (int)BooleanEnum.TRUE);
		}
		else {
			PlayerPrefs.SetInt(Constant.GetKeyCarLocked(info.Id), (int)BooleanEnum.FALSE);
		}
	}
	public static void UnlockCar(CarInfo info) {
		SetCarLocked(info, false);
	}
		
	// 2.3 car paint lock state 
	public static bool GetPaintLocked(PaintInfo info) {
		// Same rule as GetCarLocked: only paints locked by default consult the stored key.
		if (info.Locked) { // 原本被锁的颜色才判断字段
			int val = PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(info.Id), (int)BooleanEnum.TRUE);
			if (val == (int)BooleanEnum.TRUE) {
				return true;
			} else if (val == (int)BooleanEnum.FALSE) {
				return false;
			}
			return true;
		}
		return false;
	}
	public static void SetPaintLocked(PaintInfo info, bool truth) {
		// Writes every time and also sets info.Locked.
		info.Locked = truth;
		if (truth) {
			PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(info.Id), (int)BooleanEnum.TRUE);
		}
		else {
			PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(info.Id), (int)BooleanEnum.FALSE);
		}
	}
	public static void UnlockPaint(PaintInfo info) {
		SetPaintLocked(info, false);
	}

	// 3, level passed count
	public static int GetLevelPlayCount(int levelId) {
		// Defaults to 0 plays.
		return PlayerPrefs.GetInt(Constant.GetKeyLevelPlayCount(levelId), 0);
	}
	/// <summary>
	/// Shows play counts in coarse bands: 0 to 5 as is, 6 to 10 as 10, 11 to 30 as 20, and above 30
	/// as 30. For example, 7 shows as 10 and 25 as 20. Utils.FormatDoubleDigit then formats the
	/// banded number.
	/// </summary>
	public static String GetLevelPlayCountFormat(int levelId) {
		int count = GetLevelPlayCount(levelId);
		int shownCount = 0;
		if(count <= 5){
			shownCount = count;
		}else if(count <= 10){
			shownCount = 10;
		}else if(count <= 30){
			shownCount = 20;
		}else{
			shownCount = 30;
		}
		return Utils.FormatDoubleDigit(shownCount);
	}
	public static void SetLevelPlayCount(int levelId, int count) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelPlayCount(levelId), count);
	}
	/// <summary>
	/// Read-modify-write on the play counter.
	/// </summary>
	public static void AddLevelPlayCount(int levelId) {
		SetLevelPlayCount(levelId, GetLevelPlayCount(levelId) + 1);
	}

	// 4, level first pass
	public static int GetLevelFirstPass(int levelId) {
		// Returns the raw stored int, not a bool; callers compare it with BooleanEnum values.
		return PlayerPrefs.GetInt(Constant.GetKeyLevelFirstPass(levelId), (int)BooleanEnum.FALSE);
	}
	public static void SetLevelFirstPass(int levelId, bool truth) {
		if (truth) {
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), (int)BooleanEnum.TRUE);
		}
		else {
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), (int)BooleanEnum.FALSE);
		}
	}
	
	// 5, level first medal // 处理赛车场medal计数
	public static int GetLevelMedal(int levelId) {
		return PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(levelId), 0);
	}
	/// <summary>
	/// Only raises the count; an equal or lower count is ignored. Racing levels add the gain to the
	/// global medal total. For example, going from 1 to 3 adds 2. info.CountMedal must already
	/// reflect the stored value for the difference to be right.
	/// </summary>
	public static void SetLevelMedal(LevelInfo info, int count) {
		int oldCount = info.CountMedal;
		if (count > oldCount) {
			info.CountMedal = count;
			PlayerPrefs.SetInt(Constant.GetKeyLevelMedal(info.Id), count);
			if (info.IsRacingLevel) {
				AddCountMedal(count - oldCount);
			}
		}
	}

	// 6, level best record: second(seconds)
	public static float GetLevelRecord(int levelId) {
		// -1 means no record stored.
		return PlayerPrefs.GetFloat(Constant.GetKeyLevelRecord(levelId), -1);
	}
	public static void SetLevelRecord(int levelId, float record) {
		PlayerPrefs.SetFloat(Constant.GetKeyLevelRecord(levelId), record);
	}

	// 7, 车辆性能强化: maxspeed
	public static int GetLevelMaxspeed(int carId) {
		return PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(carId), 0);
	}
	public static void SetLevelMaxspeed(int carId, int level) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelMaxspeed(carId), level);
	}
	/// <summary>
	/// A null level adds one to the stored value; a given level is stored as is. No bound is
	/// applied here. The car then recomputes its speed from the new value.
	/// </summary>
	public static void UpgradeLevelMaxspeed(CarInfo info, int? level) {
		if (level == null) {
			SetLevelMaxspeed(info.Id, GetLevelMaxspeed(info.Id) + 1);
		} else {
			SetLevelMaxspeed(info.Id, level.Value);
		}
		info.UpdateMaxSpeed();
	}
	// 8, 车辆性能强化: accele
	public static int GetLevelAccele(int carId) {
		return PlayerPrefs.GetInt(Constant.GetKeyLevelAccele(carId), 0);
	}
	public static void SetLevelAccele(int carId, int level) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelAccele(carId), level);
	}
	/// <summary>
	/// Same null-means-increment rule; afterwards the car recomputes acceleration.
	/// </summary>
	public static void UpgradeLevelAccele(CarInfo info, int? level) {
		if (level == null) {
			SetLevelAccele(info.Id, GetLevelAccele(info.Id) + 1);
		} else {
			SetLevelAccele(info.Id, level.Value);
		}
		info.UpdateAccele();
	}
	// 9, 车辆性能强化: control
	public static int GetLevelControl(int carId) {
		return PlayerPrefs.GetInt(Constant.GetKeyLevelControl(carId), 0);
	}
	public static void SetLevelControl(int carId, int level) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelControl(carId), level);
	}
	/// <summary>
	/// Same null-means-increment rule; afterwards the car recomputes control.
	/// </summary>
	public static void UpgradeLevelControl(CarInfo info, int? level) {
		if (level == null) {
			SetLevelControl(info.Id, GetLevelControl(info.Id) + 1);
		} else {
			SetLevelControl(info.Id, level.Value);
		}
		info.UpdateControl();
	}
	// 10, 车辆性能强化: crash
	public static int GetLevelCrash(CarInfo info) {
		// 开始助手3，增加碰撞-1的解锁洲
		if (info.CrashBase - 1 > PlayerPrefs.GetInt(Constant.GetKeyLevelCrash(info.Id), 0)) {
			// Reading can write: the stored crash level is raised to at least CrashBase minus 1.
			// For example, with a CrashBase of 3 and a stored 0, it saves 2 and returns 2.
			PlayerPrefs.SetInt(Constant.GetKeyLevelCrash(info.Id), info.CrashBase - 1);
		}
		// Re-reads the key so the raised floor is what gets returned.
		return PlayerPrefs.GetInt(Constant.GetKeyLevelCrash(info.Id), 0);
	}
	public static void SetLevelCrash(int carId, int level) {
		PlayerPrefs.SetInt(Constant.GetKeyLevelCrash(carId), level);
	}
	/// <summary>
	/// The null path goes through GetLevelCrash, so the floor applies before the increment. With a
	/// CrashBase of 3 and a stored 0, the result is 3.
	/// </summary>
	public static void UpgradeLevelCrash(CarInfo info, int? level) {
		if (level == null) {
			SetLevelCrash(info.Id, GetLevelCrash(info) + 1);
		} else {
			SetLevelCrash(info.Id, level.Value);
		}
		info.UpdateCrash();
	}

	// 所有的对战
	

	// 1，首次进入对战界面的标记
	public static int GetBattleFirstInto(int battleId, int type) {
		// Keyed by battle id and type together; returns the raw int with FALSE as the default.
		return PlayerPrefs.GetInt(Constant.GetKeyBattleFirstInto(battleId, type), (int)BooleanEnum.FALSE);
	}
	public static void SetBattleFirstInto(int battleId, int type, bool truth) {
		if (truth) {
			PlayerPrefs.SetInt(Constant.GetKeyBattleFirstInto(battleId, type), (int)BooleanEnum.TRUE);
		}
		else {
			PlayerPrefs.SetInt(Constant.GetKeyBattleFirstInto(battleId, type), (int)BooleanEnum.FALSE);
		}
	}

	public static bool GetSkipModeIntroduce(int mode) {
		// True only when TRUE is stored. The absent-key default is 0 rather than
		// BooleanEnum.FALSE.
		return PlayerPrefs.GetInt(Constant.GetKeySkipModeIntroduce(mode), 0) == (int)BooleanEnum.TRUE;
	}
	public static void SetSkipModeIntroduce(int mode, bool skip) {
		// Stores 0 for false, matching the getter's default.
		PlayerPrefs.SetInt(Constant.GetKeySkipModeIntroduce(mode), skip ? (int)BooleanEnum.TRUE : 0);
	}

	public static bool GetFirstRaceOfMode(int mode) {
		// A mode with no saved key counts as the first race. Writing false stores 0, which reads
		// back as false.
		return PlayerPrefs.GetInt(Constant.GetKeyFirstRaceOfMode(mode), (int)BooleanEnum.TRUE) == (int)BooleanEnum.TRUE;
	}
	public static void SetFirstRaceOfMode(int mode, bool yes) {
		PlayerPrefs.SetInt(Constant.GetKeyFirstRaceOfMode(mode), yes ? (int)BooleanEnum.TRUE : 0);
	}

	/// <summary>
	/// Looks up the nopay parameter through UMengConstant.GetConfigParams on every access. Only the
	/// exact text "1" gives true; null or any other text gives false.
	/// </summary>
	public static bool PayForbided {
		get {
			string val = UMengConstant.GetConfigParams("nopay", false);
			return val != null && val.Equals("1");
		}
	}

	/// <summary>
	/// The package name is fetched once and cached in packageName. Video recording is enabled only
	/// when the name ends with ".mg".
	/// </summary>
	public static bool EnableVideoRec {
		get {
			if (packageName == null) {
				packageName = PlatformUtil.Instance.Sys_GetPackageName();
			}
			return packageName.EndsWith(".mg");
		}
	}
	/// <summary>
	/// Cache for EnableVideoRec, filled on its first access.
	/// </summary>
	static string packageName;
}
