/*
 * Sends analytics events through PlatformUtil, mostly through direct pass-throughs. CheckFirst
 * keeps one PlayerPrefs flag per key; a missing key counts as first time. It clears the flag
 * before sending, so each wrapper reports once per key. The pass-all checks compare pass counters
 * with the level totals and keep no flag. Battle first entries use GameSettings instead.
 */
using UnityEngine;

/**
 * 友盟统计：事件经PlatformUtil发出；CheckFirst*只在第一次时发（用Constant.KEY_IS_FIRST_*记下）
 */
public static class UMengConstant
{
	// 首次行为的事件
	public const string EVENT_FIRST = "First";

	public const string EVENT_RACE = "Race";

	public const string EVENT_BATTLE = "Battle";

	/// <summary>
	/// Sends the event straight through, with no first-time check.
	/// </summary>
	public static void OnEvent(string eventId, string label)
	{
		PlatformUtil.OnEvent(eventId, label);
	}

	public static void StartLevel(string level)
	{
		PlatformUtil.StartLevel(level);
	}

	public static void FailLevel(string level)
	{
		PlatformUtil.FailLevel(level);
	}

	public static void FinishLevel(string level)
	{
		PlatformUtil.FinishLevel(level);
	}

	/// <summary>
	/// Buy, Use and Bonus forward their arguments unchanged.
	/// </summary>
	public static void Buy(string item, int number, double price)
	{
		PlatformUtil.Buy(item, number, price);
	}

	public static void Use(string item, int number, double price)
	{
		PlatformUtil.Use(item, number, price);
	}

	public static void Bonus(string item, int number, double price, int trigger)
	{
		PlatformUtil.Bonus(item, number, price, trigger);
	}

	/** 在线参数，appendChannel时按主渠道取 */
	public static string GetConfigParams(string key, bool appendChannel)
	{
		return PlatformUtil.GetConfigParams(key, appendChannel);
	}

	/** 从启动到现在的平均帧率，取5的倍数 */
	public static string FormatFPS()
	{
		// Stays 0 when no real time has passed, avoiding division by zero.
		int fps = 0;
		if (Time.realtimeSinceStartup > 0)
		{
			fps = Mathf.FloorToInt(Time.frameCount / Time.realtimeSinceStartup);
		}
		// For example, 4700 frames over 100 s gives 47, rounded down to 45, giving "45". Under 5
		// fps gives "00"; 120 gives "120".
		return Utils.FormatDoubleDigit(fps / 5 * 5);
	}

	/** key记下的行为是第一次时发出事件 */
	private static bool CheckFirst(string key, string eventId, string label)
	{
		// Any stored value other than TRUE, once cleared, means the event was already sent.
		if (PlayerPrefs.GetInt(key, (int)BooleanEnum.TRUE) != (int)BooleanEnum.TRUE)
		{
			return false;
		}
		// The flag is cleared before sending, so later calls in the same session don't resend.
		PlayerPrefs.SetInt(key, (int)BooleanEnum.FALSE);
		OnEvent(eventId, label);
		return true;
	}

	/// <summary>
	/// Sends under the EVENT_FIRST event id.
	/// </summary>
	private static void CheckFirst(string key, string label)
	{
		CheckFirst(key, EVENT_FIRST, label);
	}

	// 新手引导
	public static void CheckFirstIntoMainGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_MAIN_START, "Guide_Main_Start"); }
	/// <summary>
	/// Each wrapper pairs its own PlayerPrefs key with a label, so each label is sent once per key.
	/// </summary>
	public static void CheckFirstEndMainGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_MAIN_END, "Guide_Main_End"); }
	public static void CheckFirstIntoLevelGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_LEVEL_START, "Guide_Level_Start"); }
	public static void CheckFirstEndLevelGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_LEVEL_END, "Guide_Level_End"); }
	public static void CheckFirstIntoCarGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_CAR_START, "Guide_Car_Start"); }
	public static void CheckFirstEndCarGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_CAR_END, "Guide_Car_End"); }
	public static void CheckFirstIntoEquipGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_EQUIP_START, "Guide_Equip_Start"); }
	public static void CheckFirstEndEquipGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_EQUIP_END, "Guide_Equip_End"); }
	public static void CheckFirstIntoRewardGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_REWARD_START, "Guide_Reward_Start"); }
	public static void CheckFirstEndRewardGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_REWARD_END, "Guide_Reward_End"); }
	public static void CheckFirstQuitRaceGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_RACE_QUIT, "Guide_Race_Quit"); }
	public static void CheckFirstEndRaceGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_RACE_END, "Guide_Race_End"); }
	public static void CheckFirstEndGuide() { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_END, "Guide_End"); }

	/** 第一次跳过引导，记下在哪一步 */
	public static void CheckFirstSkipGuide(string stepName) { CheckFirst(Constant.KEY_IS_FIRST_GUIDE_SKIP, "Guide_Skip_" + stepName); }

	// 界面
	public static void CheckFirstAboutView() { CheckFirst(Constant.KEY_IS_FIRST_ABOUT_VIEW, "About_View"); }
	/// <summary>
	/// View wrappers follow the same once-per-key rule.
	/// </summary>
	public static void CheckFirstHelpView() { CheckFirst(Constant.KEY_IS_FIRST_HELP_VIEW, "Help_View"); }
	public static void CheckFirstFeedbackView() { CheckFirst(Constant.KEY_IS_FIRST_FEEDBACK_VIEW, "Feedback_View"); }
	public static void CheckFirstSettingView() { CheckFirst(Constant.KEY_IS_FIRST_SETTING_VIEW, "Setting_View"); }
	public static void CheckFirstPersonalView() { CheckFirst(Constant.KEY_IS_FIRST_PERSONAL_VIEW, "Personal_View"); }
	public static void CheckFirstIntoLevel() { CheckFirst(Constant.KEY_IS_FIRST_INTO_LEVEL, "Level_View"); }
	public static void CheckFirstLevelDetailView() { CheckFirst(Constant.KEY_IS_FIRST_LEVEL_DETAIL_VIEW, "Level_Detail_View"); }
	public static void CheckFirstClickCar() { CheckFirst(Constant.KEY_IS_FIRST_CLICK_CAR, "Click_Car"); }
	public static void CheckFirstIntoCar() { CheckFirst(Constant.KEY_IS_FIRST_INTO_CAR, "Car_View"); }
	public static void CheckFirstCarEquipView() { CheckFirst(Constant.KEY_IS_FIRST_CAR_EQUIP_VIEW, "Car_Equip_View"); }
	public static void CheckFirstGarageView() { CheckFirst(Constant.KEY_IS_FIRST_GARAGE_VIEW, "Garage_View"); }
	public static void CheckFirstCarPackage() { CheckFirst(Constant.KEY_IS_FIRST_CAR_PACKAGE, "Car_Package"); }
	public static void CheckFirstTryViewFromGarage() { CheckFirst(Constant.KEY_IS_FIRST_TRY_VIEW_FROM_GARAGE, "Try_View_From_Garage"); }
	public static void CheckFirstAssistView() { CheckFirst(Constant.KEY_IS_FIRST_ASSIST_VIEW, "Assist_View"); }
	public static void CheckFirstAssistUp() { CheckFirst(Constant.KEY_IS_FIRST_ASSIST_UP, "Assist_Up"); }
	public static void CheckFirstCarUpView() { CheckFirst(Constant.KEY_IS_FIRST_CAR_UP_VIEW, "Car_Up_View"); }
	public static void CheckFirstCarUpOK() { CheckFirst(Constant.KEY_IS_FIRST_CAR_UP_OK, "Car_Up_OK"); }
	public static void CheckFirstCarPaintView() { CheckFirst(Constant.KEY_IS_FIRST_COLOR, "Car_Paint_View"); }
	public static void CheckFirstCarPaintOK() { CheckFirst(Constant.KEY_IS_FIRST_COLOR_OK, "Car_Paint_OK"); }

	/** 第一次改名字、换头像 */
	public static void CheckFirstPersonalChange(string nameOriginal, string headOriginal)
	{
		// Name and head are checked separately, so changing both sends two events, each only on
		// its first occurrence.
		if (!string.Equals(nameOriginal, GameSettings.HeroName))
		{
			CheckFirst(Constant.KEY_IS_FIRST_CHANGE_NAME, "Personal_Change_Name");
		}
		if (!string.Equals(headOriginal, GameSettings.HeroHead))
		{
			CheckFirst(Constant.KEY_IS_FIRST_CHANGE_HEAD, "Personal_Change_Head");
		}
	}

	// 比赛
	public static void CheckFirstClickStart() { CheckFirst(Constant.KEY_IS_FIRST_CLICK_START, "Click_Start"); }
	/// <summary>
	/// Race wrappers follow the same once-per-key rule.
	/// </summary>
	public static void CheckFirstIntoRaceBeforeAnim() { CheckFirst(Constant.KEY_IS_FIRST_INTO_RACE_BEFORE_ANIMATION, "Race_Before_Animation"); }
	public static void CheckFirstIntoRaceAfterAnim() { CheckFirst(Constant.KEY_IS_FIRST_INTO_RACE_AFTER_ANIMATION, "Race_After_Animation"); }
	public static void CheckFirstUseN2O() { CheckFirst(Constant.KEY_IS_FIRST_USE_N2O, "Use_N2O"); }
	public static void CheckFirstUseSpurt() { CheckFirst(Constant.KEY_IS_FIRST_USE_SPURT, "Use_Spurt"); }
	public static void CheckFirstUseMagnet() { CheckFirst(Constant.KEY_IS_FIRST_USE_MAGNET, "Use_Magnet"); }
	public static void CheckFirstSwitchControl() { CheckFirst(Constant.KEY_IS_FIRST_SWITCH_CONTROL, "Switch_Control"); }
	public static void CheckFirstSwitchView() { CheckFirst(Constant.KEY_IS_FIRST_SWITCH_VIEW, "Switch_View"); }
	public static void CheckFirstPause() { CheckFirst(Constant.KEY_IS_FIRST_PAUSE, "Pause"); }
	public static void CheckFirstOpenBox() { CheckFirst(Constant.KEY_IS_FIRST_OPEN_BOX, "Open_Box"); }
	public static void CheckFirstOpenBoxVIP() { CheckFirst(Constant.KEY_IS_FIRST_OPEN_BOX_VIP, "Open_Box_VIP"); }

	/** 关卡第一次以某个成绩（奖牌数）通过 */
	public static void CheckFirstPassRace(LevelInfo levelInfo, int medalCount)
	{
		// The key depends on both level and medal count, so each medal result on a level reports
		// once. Level 3 with 2 medals gives "Race_03_Pass_2".
		CheckFirst(Constant.GetKeyLevelFirstPassResult(levelInfo.Id.ToString(), medalCount.ToString()), EVENT_RACE,
			string.Format("Race_{0}_Pass_{1}", Utils.FormatDoubleDigit(levelInfo.Id), medalCount));
	}

	/** 生涯关卡全部通过（通过数只在首次通过时增加，所以只发一次） */
	public static void CheckFirstPassRaceNormalAll()
	{
		// No flag is kept here; the event is sent on every call made while the counts are equal.
		if (GameSettings.NormalLevelPassCount == LevelInfoModel.CountLevelCareer)
		{
			OnEvent(EVENT_RACE, "Pass_Normal_All");
		}
	}

	/** 特殊关卡全部通过 */
	public static void CheckFirstPassRaceSpecialAll()
	{
		if (GameSettings.SpecialLevelPassCount == LevelInfoModel.CountLevelSpecial)
		{
			OnEvent(EVENT_RACE, "Pass_Special_All");
		}
	}

	/** 所有关卡全部通过 */
	public static void CheckFirstPassRaceAll()
	{
		// Compares the sum of both pass counts with the sum of both level totals.
		if (GameSettings.NormalLevelPassCount + GameSettings.SpecialLevelPassCount == LevelInfoModel.CountLevelCareer + LevelInfoModel.CountLevelSpecial)
		{
			OnEvent(EVENT_RACE, "Pass_All");
		}
	}

	/** 第一次进入某期对战的某种比赛 */
	public static void CheckFirstIntoBattle(int battleId, int matchType)
	{
		// Sends when the stored value is not TRUE, then marks it. Battle 7, type 2 gives
		// "Battle_07_2_First".
		if (GameSettings.GetBattleFirstInto(battleId, matchType) != (int)BooleanEnum.TRUE)
		{
			GameSettings.SetBattleFirstInto(battleId, matchType, true);
			OnEvent(EVENT_BATTLE, string.Format("Battle_{0}_{1}_First", Utils.FormatDoubleDigit(battleId), matchType));
		}
	}
}
