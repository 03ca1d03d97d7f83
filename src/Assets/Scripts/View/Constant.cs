/*
 * Holds the program's shared string constants (scene names, tags, resource paths and
 * stored-preference keys) and a little global state. Scene changes go through ReplaceScene, which
 * loads the next scene directly, or ReplaceSceneWithLoading, which loads the loading scene and
 * leaves the real target in SceneName2Load. Both record the scene being left in SceneNameLast.
 * Assigning OnlineDemoTime recomputes the isDemo and isRealPay flags and clears showColorEgg. The
 * GetKey helpers build per-id keys by string concatenation, so each id gets its own stored entry.
 */
using UnityEngine;

using System;


public static class Constant {

	/// <summary>
	/// Shared callback signatures, named by return type and then parameter type. For example,
	/// VoidIntDelegate fits any method that takes one int and returns nothing, and
	/// FloatVoidDelegate fits a parameterless method that returns a float.
	/// </summary>
	public delegate float FloatVoidDelegate();
	public delegate float FloatIntDelegate( int i );
	public delegate void VoidVoidDelegate();
	public delegate void VoidIntDelegate( int i );
	public delegate void VoidObjDelegate( object o );
	public delegate void VoidBoolDelegate( bool b );
	public delegate void VoidStringDelegate( string s );


	/// <summary>
	/// These four are read from i18n once, when the class's static fields are initialized, not on
	/// each access. If the text source changes language afterwards, these fields keep the earlier
	/// strings until something reassigns them.
	/// </summary>
	public static string VAL_TEL_NUM = i18n.GetString( 410 );
	public static string VAL_QQ = i18n.GetString( 412 );
	public static string VAL_HOMEPAGE = i18n.GetString( 414 );
	public static string VAL_QQ_GROUP = i18n.GetString( 416 );


	/// <summary>
	/// Fixed reference size of 960 by 540. The three ratio fields below are mutable statics that
	/// start at 1, and nothing in this class derives them, so they stay 1 until other code assigns
	/// them.
	/// </summary>
	public const float designWidth = 960;
	public const float designHeight =540;
	public static float ratioWidth = 1;
	public static float ratioHeight = 1;
	public static float ratioChanged = 1;

	/// <summary>
	/// Application.LoadLevel looks scenes up by these names, so each value must match the name of a
	/// scene included in the build.
	/// </summary>
	public const string SCENE_NAME_PRELOAD = "PreloadScene";
	public const string SCENE_NAME_COMMON = "CommonScene";
	public const string SCENE_NAME_LOADING = "LoadingScene";
	public const string SCENE_NAME_ANIMATION = "AnimationScene";
	public const string SCENE_NAME_MAIN = "MainScene";
	public const string SCENE_NAME_LEVEL = "LevelScene";
	public const string SCENE_NAME_CAR = "CarScene";
	public const string SCENE_NAME_SETTING = "SettingScene";
	
	public const string SCENE_NAME_CAR_SELECT = "CarSelScene";
	/// <summary>
	/// Holds the same value as SCENE_NAME_LEVEL, so both load the same scene and a comparison by
	/// scene name cannot tell them apart.
	/// </summary>
	public const string SCENE_NAME_MAP_SELECT = "LevelScene";
	public const string SCENE_NAME_RACE = "RaceScene";
	
	/// <summary>
	/// Where a matching RES_ entry exists, the tag text repeats that path's last segment; for
	/// example, TAG_VIEW_STORE and RES_VIEW_STORE both end in ViewStore.
	/// </summary>
	public const string TAG_CAMERA_BG = "CameraBG";
	public const string TAG_SOUND_BACKGROUND = "SoundBackground";
	public const string TAG_SOUND_EFFECT = "SoundEffect";
	public const string TAG_TITLE_BAR_INFO = "TitleBarInfo";
	public const string TAG_UI_ROOT = "UIRoot";
	public const string TAG_PANEL_ROOT = "PanelRoot";
	public const string TAG_VIEW_SIGN_IN = "ViewSignIn";
	public const string TAG_VIEW_ABOUT = "ViewAbout";
	public const string TAG_DIALOG_ALERT = "DialogAlert";
	public const string TAG_DIALOG_COMMON = "DialogCommon";
	public const string TAG_DIALOG_LOADING = "DialogLoading";
	public const string TAG_VIEW_HELP = "ViewHelp";
	public const string TAG_VIEW_SETTING = "ViewSetting";
	public const string TAG_VIEW_LEVEL_DETAIL = "ViewLevelDetail";
	public const string TAG_VIEW_PAUSE = "ViewPause";
	public const string TAG_VIEW_STORE = "ViewStore";
	public const string TAG_VIEW_GUIDE = "ViewGuide";
	public const string TAG_VIEW_GIFT = "ViewGift";
	public const string TAG_VIEW_RESULT_AFTER_LOSE = "ViewResultAfterLose";
	public const string TAG_VIEW_CAR_EQUIP = "ViewCarEquip";
	public const string TAG_VIEW_BATTLE_MATCHING = "ViewBattleMatching";
	public const string TAG_ITEM_MASK = "ItemMask";
	public const string TAG_ITEM_GUIDE = "ItemGuide";
	public const string TAG_OBJ_PAY = "ObjPay";

	/// <summary>
	/// Both start null and last for the whole run, surviving scene loads because they are static.
	/// The SceneNameLast and SceneName2Load properties pass values through unchecked, so a direct
	/// set can store null or empty text, unlike the two Replace methods below.
	/// </summary>
	private static string sceneNameLast = null;
	private static string sceneName2Load = null;

	public static string SceneNameLast {
		get {
			return sceneNameLast;
		}
		set {
			sceneNameLast = value;
		}
	}

	public static string SceneName2Load {
		get {
			return sceneName2Load;
		}
		set {
			sceneName2Load = value;
		}
	}

	/// <summary>
	/// Loads sceneNameNext straight away, without the loading scene, and leaves SceneName2Load
	/// untouched. A null or empty sceneNameCurrent leaves SceneNameLast unchanged: after leaving
	/// RaceScene, a later ReplaceScene(null, SCENE_NAME_MAIN) still reports RaceScene as the last
	/// scene.
	/// </summary>
	public static void ReplaceScene( string sceneNameCurrent, string sceneNameNext ) {
		if( !string.IsNullOrEmpty( sceneNameCurrent ) ) {
			sceneNameLast = sceneNameCurrent;
		}
		// The last-scene record is written before the load call, so code running in the next scene
		// already sees it.
		Application.LoadLevel( sceneNameNext );
	}

	/// <summary>
	/// Sends the transition through SCENE_NAME_LOADING; sceneNameNext is never loaded here, only
	/// stored in sceneName2Load for whatever reads SceneName2Load once the loading scene runs. Each
	/// name is stored only when non-empty. Passing null or empty for sceneNameNext therefore keeps
	/// the target left by an earlier call, and the loading scene is reached with that older target.
	/// </summary>
	public static void ReplaceSceneWithLoading( string sceneNameCurrent, string sceneNameNext ) {
		if( !string.IsNullOrEmpty( sceneNameCurrent ) ) {
			sceneNameLast = sceneNameCurrent;
		}
		if( !string.IsNullOrEmpty( sceneNameNext ) ) {
			sceneName2Load = sceneNameNext;
		}
		Application.LoadLevel( SCENE_NAME_LOADING );
	}

	/// <summary>
	/// Resource paths written without a file extension and relative to a common root. Prefab/View
	/// holds whole views; Prefab/Component holds smaller items and most dialogs.
	/// </summary>
	public const string RES_VIEW_PRIMARY = "Prefab/View/ViewPrimary";
	public const string RES_VIEW_LEVEL = "Prefab/View/ViewLevel";
	public const string RES_VIEW_CAR = "Prefab/View/ViewCar";
	public const string RES_VIEW_BATTLE_LEVEL = "Prefab/View/ViewBattleLevel";
	public const string RES_VIEW_OPTION = "Prefab/View/ViewOption";
	public const string RES_VIEW_OPTION_COMMON = "Prefab/View/ViewOptionCommon";
	public const string RES_VIEW_STORE = "Prefab/View/ViewStore";
	public const string RES_VIEW_SIGN_IN = "Prefab/View/ViewSignIn";
	public const string RES_VIEW_ABOUT = "Prefab/View/ViewAbout";
	public const string RES_VIEW_LEVEL_DETAIL = "Prefab/View/ViewLevelDetail";
	public const string RES_VIEW_CAR_EQUIP = "Prefab/View/ViewCarEquip";
	public const string RES_VIEW_BATTLE_MATCHING = "Prefab/View/ViewBattleMatching";
	public const string RES_VIEW_CAR_PAINT = "Prefab/View/ViewCarPaint";
	public const string RES_VIEW_CAR_UPGRADE = "Prefab/View/ViewCarUpgrade";
	public const string RES_VIEW_PAUSE = "Prefab/View/ViewPause";
	public const string RES_VIEW_RESULT = "Prefab/View/ViewResult";
	public const string RES_VIEW_GUIDSTART = "Prefab/View/ViewGuidStart";
	public const string RES_VIEW_GUIDEND = "Prefab/View/ViewGuidEnd";
	public const string RES_VIEW_RESULT_AFTER_LOSE = "Prefab/View/ViewResultAfterLose";
	public const string RES_VIEW_RESULT_AFTER_WIN = "Prefab/View/ViewResultAfterWin";
	public const string RES_VIEW_RESULT_UPLOAD = "Prefab/View/ViewResultUpload";
	public const string RES_VIEW_HELP = "Prefab/View/ViewHelp";
	public const string RES_VIEW_SETTING = "Prefab/View/ViewSetting";
	public const string RES_VIEW_PERSONAL_INFO = "Prefab/View/ViewPersonalInfo";
	public const string RES_VIEW_ASSISTANT_UPGRADE = "Prefab/View/ViewAssistantUpgrade";
	public const string RES_VIEW_GIFT = "Prefab/View/ViewGift";
	public const string RES_VIEW_GUIDE = "Prefab/View/ViewGuide";
	public const string RES_VIEW_TASK = "Prefab/View/ViewTask";
	public const string RES_VIEW_SERVICE = "Prefab/View/ViewService";

	// 游戏演示
	public const string RES_VIEW_MODEINFO = "Prefab/Race/_RaceModeInfo";
	/// <summary>
	/// Despite the RES_VIEW_ prefix, these two sit under Prefab/Race rather than Prefab/View, so
	/// moving the prefabs means following the path, not the name.
	/// </summary>
	public const string RES_VIEW_TUTORIAL = "Prefab/Race/_RaceTutorial";



	// Dialog建议顺序使用Alert，>Common（常用）>Notice,default freeze the view
	public const string RES_DIALOG_ALERT = "Prefab/DialogAlert";
	/// <summary>
	/// This entry and RES_DIALOG_ALERT sit directly under Prefab, while the other dialog prefabs
	/// sit under Prefab/Component.
	/// </summary>
	public const string RES_DIALOG_QUIT = "Prefab/DialogQuit";
	public const string RES_DIALOG_COMMON = "Prefab/Component/DialogCommon";
	public const string RES_DIALOG_COMMONW= "Prefab/Component/DialogCommonW";
	public const string RES_DIALOG_INPUT = "Prefab/Component/DialogInput";
	public const string RES_DIALOG_REWARD = "Prefab/Component/DialogReward";
	public const string RES_DIALOG_NOTICE = "Prefab/Component/DialogNotice";
	public const string RES_DIALOG_LOADING = "Prefab/Component/DialogLoading";



	public const string RES_ITEM_QA = "Prefab/Component/ItemQA";
	public const string RES_ITEM_TASK = "Prefab/Component/ItemTask";
	public const string RES_ITEM_SIGNIN = "Prefab/Component/ItemSignIn";
	public const string RES_ITEM_CHAPTER = "Prefab/Component/ItemChapter";
	public const string RES_ITEM_LEVEL = "Prefab/Component/ItemLevel";
	public const string RES_TIEM_OPTION_TAB_COMMON = "Prefab/Component/ItemOptionTabCommon";
	public const string RES_ITEM_SETTING = "Prefab/Component/ItemSetting";
	public const string RES_ITEM_PROFILE = "Prefab/Component/ItemProfile";
	public const string RES_ITEM_ABOUT = "Prefab/Component/ItemAbout";
	public const string RES_ITEM_HELP = "Prefab/Component/ItemHelp";
	public const string RES_ITEM_RANK = "Prefab/Component/ItemRank";
	public const string RES_ITEM_RANK_DETAIL = "Prefab/Component/ItemRankDetail";
	public const string RES_ITEM_BATTLE_RULE = "Prefab/Component/ItemBattleRule";
	/// <summary>
	/// Although listed among the items, this one uses the RES_VIEW_ prefix and the Prefab/View
	/// folder, and its file is named ViewReward.
	/// </summary>
	public const string RES_VIEW_BATTLE_REWARD = "Prefab/View/ViewReward";
	public const string RES_ITEM_BATTLE_RULE_DETAIL = "Prefab/Component/ItemBattleRuleDetail";
	public const string RES_ITEM_BATTLE_RULE_DETAIL_TABLE = "Prefab/Component/ItemBattleRuleDetailTable";
	public const string RES_ITEM_BATTLE_RULE_DETAIL_TABLE_COL = "Prefab/Component/ItemBattleRuleDetailTableCol";
	public const string RES_ITEM_PLAYER = "Prefab/Component/ItemPlayer";
	public const string RES_ITEM_AWARD = "Prefab/Component/ItemAward";
	public const string RES_ITEM_CLASS_TAB = "Prefab/Component/ItemClassTab";
	public const string RES_ITEM_EQUIPMENT = "Prefab/Component/ItemEquipment";
	public const string RES_ITEM_PAINT = "Prefab/Component/ItemPaint";
	public const string RES_ITME_PLAYER_BATTLE = "Prefab/Component/ItemBattlePlayer";
	public const string RES_ITEM_PLAYER_RESULT = "Prefab/Component/ItemPlayerResult";
	public const string RES_ITEM_RESULT_AWARD_COIN = "Prefab/Component/ItemResultAwardCoin";
	public const string RES_ITEM_RESULT_AWARD_TREASURE = "Prefab/Component/ItemResultAwardTreasure";
	public const string RES_ITEM_TOAST = "Prefab/Component/ItemToast";
	public const string RES_ITEM_ASSISTANT = "Prefab/Component/ItemAssistant";
	/// <summary>
	/// The prefab file is TitleBarInfo, without the Item prefix the constant name suggests, and it
	/// matches the text of TAG_TITLE_BAR_INFO.
	/// </summary>
	public const string RES_ITEM_TITLE_BAR_INFO = "Prefab/Component/TitleBarInfo";
	public const string RES_ITEM_STORE_GOODS = "Prefab/Component/ItemStoreGoods";
	public const string RES_ITEM_STORE_GOODS_SCROLL = "Prefab/Component/ItemStoreGoodsScroll";
	
	public const string RES_ITEM_MASK = "Prefab/Component/ItemMask";
	public const string RES_ITEM_GIFT = "Prefab/Component/ItemGift";
	public const string RES_ITEM_GUIDE = "Prefab/Component/ItemGuide";
	public const string RES_ITEM_MARK_CORNER = "Prefab/Component/ItemMarkCorner";
	
	public const string RES_ITEM_RACE = "Prefab/Component/ItemRace";

	//充值
	public const string RES_OBJ_PAY = "Prefab/Component/ObjPay";

	/// <summary>
	/// Ends in a slash, so it is a folder prefix rather than a full path; it names a prefab only
	/// once a name is appended to it.
	/// </summary>
	public const string RES_BASE_CAR = "Prefab/Vehicles/";

	public const string ANI_TOAST = "AniItemToast";


	///////////////////////////////////////
	// PlayerPrefs key definition
	///////////////////////////////////////
	public const string KEY_HAS_GET_EXCHARGE_PACKAGE = "has_get_exchange_package";	// 排位赛：领取比赛券礼包(服务器配置关卡0是否开放)
	/// <summary>
	/// 玩家是否已经体验完成简单模式
	/// </summary>
	public const string KEY_GUIDE_FINISHED_ONE = "guide_finished_one";
	/// <summary>
	/// 玩家是否已经体验完成高科技模式
	/// </summary>
	public const string KEY_GUIDE_FINISHED_TWO = "guide_finished_two";
	/// <summary>
	/// 玩家是否已经体验完成双登模式
	/// </summary>
	public const string KEY_GUIDE_FINISHED_THREE = "guide_finished_three";
	/// <summary>
	/// 简单模式通关后是否已经演示
	/// </summary>
	public const string KEY_GUIDE_FINISHED_SIMPLE_RESULT_WIN = "guide_finished_simple_result_win";
	/// <summary>
	/// 简单模式已经演示
	/// </summary>
	public const string KEY_GUIDE_FINISHED_SIMPLE_LEVEL = "guide_finished_simple_level";
	/// <summary>
	/// 简单模式 赛车场演示
	/// </summary>
	public const string KEY_GUIDE_FINISHED_SIMPLE_CAR = "guide_finished_simple_car";
	/// <summary>
	/// 简单模式 车辆装备场景 演示
	/// </summary>
	public const string KEY_GUIDE_FINISHED_SIMPLE_CAR_EQUIP = "guide_finished_simple_car_equip";
	/// <summary>
	/// 简单模式 返回主界面演示
	/// </summary>
	public const string KEY_GUIDE_FINISHED_SIMPLE_MAIN = "guide_finished_simple_main";
	/// <summary>
	/// 玩家是否已经体验完简单模式
	/// </summary>
	public const string KEY_GUIDE_FINISHED_SIMPLE = "guide_finished_simple";
	/// <summary>
	/// Keys for stored player data. Being const, their values are copied into each caller at
	/// compile time. Changing a value makes the game read a different stored entry, so anything
	/// saved under the old key is no longer found.
	/// </summary>
	public const string KEY_IS_FIRST_GAME = "is_first_game";
	public const string KEY_IS_CHARGED = "is_charged";
	public const string KEY_CONTROL_WAY = "control_way";
	public const string KEY_DRIVE_VIEW = "drive_view";
	public const string KEY_MUSIC_SWITCH = "music_switch";
	public const string KEY_SOUND_SWITCH = "sound_switch";
	public const string KEY_FLUENCY_SWITCH = "fluency_switch";
	public const string KEY_COUNT_COIN = "count_coin";
	public const string KEY_COUNT_MAGNET = "count_magnet";
	public const string KEY_COUNT_DIAMOND = "count_diamond";
	public const string KEY_COUNT_N2O = "count_n2o";
	public const string KEY_COUNT_DASH = "count_dash";
	public const string KEY_COUNT_GAS = "count_gas";
	public const string KEY_GAS_RECOVER_TIME = "gas_recover_time";
	public const string KEY_HERO_NAME = "hero_name";
	public const string KEY_HERO_HEAD = "hero_head";
	/// <summary>
	/// Although it sits among the keys, this is a default value, not a key, and it holds the same
	/// text as VAL_DEFAULT_PHONE_MODEL further down.
	/// </summary>
	public const string VAL_PHONE_NUMBER_DEFAULT = "unknown";
	public const string KEY_PHONE_MODEL = "phone_model";
	public const string KEY_FIRST_LAUNCH_TIME = "first_launch_time";
	public const string KEY_LAUNCH_TIME = "launch_time";
	public const string KEY_SIGNIN_DATE_TIME = "signin_date_time";
	public const string KEY_COUNT_SIGNIN = "count_signin";
	public const string KEY_COUNT_SIGNIN_CONTINUE = "count_signin_continue";
	public const string KEY_COUNT_MEDAL = "count_medal";
	public const string KEY_ANY_RACE_LEVEL_PASSED = "any_race_level_passed";
	public const string KEY_MAX_RACE_LEVEL_PASSED = "max_race_level_passed";
	public const string KEY_INDEX_LEVEL_PAGE = "index_level_page";
	public const string KEY_INDEX_LEVEL_ITEM = "index_level_item";
	public const string KEY_INDEX_CAR_CLASS = "index_car_class";
	public const string KEY_INDEX_CAR_ITEM = "index_car_item";
	public const string KEY_ASSISTANT_LEVEL = "assistant_level";
	public const string KEY_HAS_TEST_CHANCE = "has_test_chance";
	public const string KEY_TEST_DRIVE_GIFT_TIME = "test_drive_gift_time";
	public const string KEY_TEST_CAR_ID = "test_car_id";
	public const string KEY_MAIN_CAR_ID = "main_car_id";
	public const string KEY_CHAPTER_NEW = "chapter_new";
	public const string KEY_PASS_LEVEL_COUNT_NORMAL = "pass_level_count_normal";
	public const string KEY_PASS_LEVEL_COUNT_SPECIAL = "pass_level_count_special";
	public const string KEY_IS_DEAD = "is_dead";
	/// <summary>
	/// There is no getter for this value; its only effect is through the isDemo and isRealPay flags
	/// that the OnlineDemoTime setter derives from it.
	/// </summary>
	private static DateTime? onlineDemoTime = null;

	/// <summary>
	/// Set-only: callers read isDemo and isRealPay instead. Each assignment sets the pair to
	/// opposite values. Null, or a time for which Utils.IsTimeArrived returns true, gives isDemo
	/// false and isRealPay true; any other time gives isDemo true and isRealPay false. Every
	/// assignment also resets showColorEgg to false, whichever branch runs.
	/// </summary>
	public static DateTime? OnlineDemoTime {
		set {
			onlineDemoTime = value;
			if( !onlineDemoTime.HasValue ) {
				isDemo = false;
				isRealPay = true;
			} else if( Utils.IsTimeArrived( (DateTime)onlineDemoTime ) ) {
				isDemo = false;
				isRealPay = true;
			} else {
				isDemo = true;
				isRealPay = false;
			}
			
			showColorEgg = false;
		}
	}
	
    /// <summary>
    /// Public mutable statics shared across scenes. The defaults of isDemo and isRealPay match what
    /// assigning null to OnlineDemoTime produces, so they read as non-demo with real pay until the
    /// setter takes its else branch.
    /// </summary>
    public static bool needShowCommendCar = false;
    public static bool isDemo = false;
    public static bool isRealPay = true;
    public static bool showColorEgg = false;

	public const string KEY_IS_FIRST_LAUNCH = "is_first_launch";
	public const string KEY_IS_FIRST_UPLOAD_CRACK_CHANNEL = "is_first_upload_crack_channel";


	public static bool IsDeadTime() {
		return false;
	}
	
	/// <summary>
	/// Per-screen and per-action first-time flags. Each paired _START and _END key is a separate
	/// entry, so the start and end of each guide stage are recorded on their own.
	/// </summary>
	public const string KEY_IS_FIRST_GUIDE_RACE_START = "is_first_guide_race_start";
	public const string KEY_IS_FIRST_GUIDE_RACE_QUIT = "is_first_guide_race_quit";
	/// <summary>
	/// 开始时可以证明如果之前已经体验完新手(竞速赛、生存赛、跑酷)且注册过
	/// </summary>
	public const string KEY_IS_FIRST_GUIDE_RACE_END = "is_first_guide_race_end";
	public const string KEY_IS_FIRST_GUIDE_REWARD_START = "is_first_guide_reward_start";
	public const string KEY_IS_FIRST_GUIDE_REWARD_END = "is_first_guide_reward_end";
	public const string KEY_IS_FIRST_GUIDE_LEVEL_START = "is_first_guide_level_start";
	public const string KEY_IS_FIRST_GUIDE_LEVEL_END = "is_first_guide_level_end";
	public const string KEY_IS_FIRST_GUIDE_CAR_START = "is_first_guide_car_start";
	public const string KEY_IS_FIRST_GUIDE_CAR_END = "is_first_guide_car_end";
	public const string KEY_IS_FIRST_GUIDE_EQUIP_START = "is_first_guide_equip_start";
	public const string KEY_IS_FIRST_GUIDE_EQUIP_END = "is_first_guide_equip_end";
	public const string KEY_IS_FIRST_GUIDE_MAIN_START = "is_first_guide_main_start";
	public const string KEY_IS_FIRST_GUIDE_MAIN_END = "is_first_guide_main_end";
	public const string KEY_IS_FIRST_GUIDE_SKIP = "is_first_guide_skip";
	public const string KEY_IS_FIRST_GUIDE_END = "is_first_guide_end";
	public const string KEY_IS_FIRST_MAIN_VIEW = "is_first_main_view";
	public const string KEY_IS_FIRST_VISIT_MAIN_VIEW = "is_first_visit_main_view";
	public const string KEY_IS_FIRST_ABOUT_VIEW = "is_first_about_view";
	public const string KEY_IS_FIRST_HELP_VIEW = "is_first_help_view";
	public const string KEY_IS_FIRST_FEEDBACK_VIEW = "is_first_feedback_view";
	public const string KEY_IS_FIRST_TASK_VIEW = "is_first_task_view";
	public const string KEY_IS_FIRST_TRY_VIEW = "is_first_try_view";
	/// <summary>
	/// 第一次从车库进试玩 如果有试玩机会点击试玩可以直接进入 如果没有机会需要提示开通vip或去商店
	/// </summary>
	public const string KEY_IS_FIRST_TRY_VIEW_FROM_GARAGE = "is_first_try_view_from_garage";
	public const string KEY_IS_FIRST_GIFT_VIEW = "is_first_gift_view";
	public const string KEY_IS_FIRST_SETTING_VIEW = "is_first_setting_view";
	public const string KEY_IS_FIRST_CLICK_LEVEL = "is_first_click_level";
	public const string KEY_IS_FIRST_INTO_LEVEL = "is_first_into_level";
	public const string KEY_IS_FIRST_LEVEL_DETAIL_VIEW = "is_first_level_detail_view";
	public const string KEY_IS_FIRST_CLICK_CAR = "is_first_click_car";
	public const string KEY_IS_FIRST_INTO_CAR = "is_first_into_car";
	public const string KEY_IS_FIRST_CAR_EQUIP_VIEW = "is_first_car_equip_view";
	public const string KEY_IS_FIRST_GARAGE_VIEW = "is_first_garage_view";
	public const string KEY_IS_FIRST_CAR_PACKAGE = "is_first_car_package";
	public const string KEY_IS_FIRST_PERSONAL_VIEW = "is_first_personal_view";
	public const string KEY_IS_FIRST_CHANGE_HEAD = "is_first_change_head";
	public const string KEY_IS_FIRST_CHANGE_NAME = "is_first_change_name";
	public const string KEY_IS_FIRST_STORE_VIEW = "is_first_store_view";
	public const string KEY_IS_FIRST_STORE_TAB_01 = "is_first_store_tab_01";
	public const string KEY_IS_FIRST_STORE_TAB_02 = "is_first_store_tab_02";
	public const string KEY_IS_FIRST_STORE_TAB_03 = "is_first_store_tab_03";
	public const string KEY_IS_FIRST_STORE_TAB_04 = "is_first_store_tab_04";
	public const string KEY_IS_FIRST_ASSIST_VIEW = "is_first_assist_view";
	public const string KEY_IS_FIRST_ASSIST_UP = "is_first_assist_up";
	public const string KEY_IS_FIRST_COIN_BUY = "is_first_coin_buy";
	public const string KEY_IS_FIRST_CAR_UP_VIEW = "is_first_car_up_view";
	public const string KEY_IS_FIRST_CAR_UP_OK = "is_first_car_up_ok";
	public const string KEY_IS_FIRST_CLICK_START = "is_first_click_start";
	public const string KEY_IS_FIRST_INTO_RACE_BEFORE_ANIMATION = "is_first_into_race_before_animation";
	public const string KEY_IS_FIRST_INTO_RACE_AFTER_ANIMATION = "is_first_into_race_after_animation";
	public const string KEY_IS_FIRST_USE_N2O = "is_first_use_n2o";
	public const string KEY_IS_FIRST_USE_SPURT = "is_first_use_spurt";
	public const string KEY_IS_FIRST_USE_MAGNET = "is_first_use_magnet";
	public const string KEY_IS_FIRST_SWITCH_CONTROL = "is_first_switch_control";
	public const string KEY_IS_FIRST_SWITCH_VIEW = "is_first_switch_view";
	public const string KEY_IS_FIRST_PAUSE = "is_first_pause";
	public const string KEY_IS_FIRST_CHECKIN = "is_first_checkin";
	public const string KEY_IS_FIRST_END_RACE = "is_first_end_race";

	public const string KEY_NORMAL_QUIT = "normal_quit";
	public const string KEY_IS_NAME_CHANGED = "name_changed";
	public const string KEY_IS_HEAD_CHANGED = "head_changed";

	public const string KEY_GUIDE_FINISHED = "guide_finished";
	public const string KEY_GUIDE_FINISHED4KEY = "guide_finished4key";
	public const string KEY_GUIDE_FINISHED4GRAVITY = "guide_finished4gravity";
	
	public const string KEY_IS_REGISTERED = "is_registered";
	public const string KEY_IS_EXPERIENCED = "is_experienced";
	public const string KEY_TOTAL_PAY_MONEY = "total_pay_money";
	public const string KEY_MAX_LEVEL_START = "max_level_start";
	public const string KEY_IS_FIRST_COLOR = "is_first_color";
	public const string KEY_IS_FIRST_COLOR_OK = "is_first_color_ok";
	public const string KEY_IS_FIRST_OPEN_BOX = "is_first_open_box";
	public const string KEY_IS_FIRST_OPEN_BOX_VIP = "is_first_open_box_vip";
	
	public const string KEY_BATTLE_LAST_ID = "battle_last_id";
	public const string KEY_USER_ID = "user_id";
	public const string KEY_BATTLE_REWARD_JSON = "battleRewardJSON";
	public const string KEY_COMMENT_TIME = "comment_time";
	/// <summary>
	/// The four VAL_COMMENT_STATUS_ values that follow are ints from 0 to 3 and pair with this key
	/// by name, with 0 as the default state.
	/// </summary>
	public const string KEY_COMMENT_STATUS = "comment_status";
	// 默认
	public const int VAL_COMMENT_STATUS_NOT = 0;
	// 下次提示发放
	public const int VAL_COMMENT_STATUS_NEXT = 1;
	// 取消发放
	public const int VAL_COMMENT_STATUS_CANCEL = 2;
	// 给予发放
	public const int VAL_COMMENT_STATUS_OK = 3;

    /// <summary>
    /// Values run from 0 to 5 in declaration order, so the int form can be stored and cast back;
    /// Fastest is 0 and is therefore also the enum's default value.
    /// </summary>
    public enum QualityLevelEnum {
        Fastest = 0,
        Fast = 1,
        Simple = 2,
        Good = 3,
        Beautiful = 4,
        Fantastic = 5,
    }
    /// <summary>
    /// TRUE is 1 and FALSE is -1, so default(TruthEnum), or a stored 0 cast to it, equals neither
    /// member and fails a check against either one.
    /// </summary>
    public enum TruthEnum {
        TRUE = 1,
        FALSE = -1,
    }
    // 奖章等级（与LevelInfo.MedalRankEnum同序）
    public enum Star {
        /// <summary>
        /// GOLD, SILVER and COPPER run from 0 to 2, each one less than the matching VAL_PASS_
        /// constant below. Star.SILVER is 1 while VAL_PASS_SILVER is 2, so converting between the
        /// two needs an offset of one.
        /// </summary>
        GOLD = 0,
        SILVER = 1,
        COPPER = 2,
    }
	/// <summary>
	/// The five result values are distinct: 1 to 3 for passed grades, -1 for not passed and 0 for
	/// VAL_LOCK_COIN.
	/// </summary>
	public const int VAL_PASS_GOLD = 1;
	public const int VAL_PASS_SILVER = 2;
	public const int VAL_PASS_COPPER = 3;
	public const int VAL_UNPASS = -1;
	public const int VAL_LOCK_COIN = 0;

    /////////////////////////////////////////////////////////////////////////

    public static string GetKeyTaskCompleted( int taskId ) {
        // Each GetKey helper appends its id to fixed text, so every distinct id gets its own
        // entry. GetKeyTaskCompleted(7) gives TASK_COMPLETED_7, and a negative id such as -1 gives
        // TASK_COMPLETED_-1.
        return "TASK_COMPLETED_" + taskId;
    }

    public static string GetKeyTaskGot( int taskId ) {
        return "TASK_GOT_" + taskId;
    }

    public static string GetKeyGiftGot( int giftId ) {
        return "GIFT_GOT_" + giftId;
    }

    public static string GetKeyLevelIndex( int raceMode ) {
        // Here the id comes first: GetKeyLevelIndex(2) gives 2_LEVEL_INDEX.
        return raceMode + "_LEVEL_INDEX";
    }

    public static string GetKeyLevelFirstInto( int levelId ) {
        // No separator goes before the id, so GetKeyLevelFirstInto(5) gives LEVEL_FIRST_INTO5,
        // unlike the other LEVEL_FIRST_ helpers.
        return "LEVEL_FIRST_INTO" + levelId;
    }

    public static string GetKeyLevelFirstFPS( string levelId ) {
        // levelId is a string here. A null levelId concatenates as empty text, giving
        // LEVEL_FIRST_FPS_ with nothing after it.
        return "LEVEL_FIRST_FPS_" + levelId;
    }

    public static string GetKeyLevelFirstPass( int levelId ) {
        return "LEVEL_FIRST_PASS_" + levelId;
    }

    public static string GetKeyLevelFirstPassResult( string levelId, string result ) {
        // Joins the two strings with an underscore, so levelId 1 and result WIN give
        // LEVEL_FIRST_PASS_RESULT_1_WIN. If either part itself contains an underscore, different
        // pairs such as (1_2, 3) and (1, 2_3) produce the same key.
        return "LEVEL_FIRST_PASS_RESULT_" + levelId + "_" + result;
    }

    public static string GetKeyLevelPlayCount( int levelId ) {
        return "LEVEL_PLAY_COUNT_" + levelId;
    }

    public static string GetKeyLevelNew( int levelId ) {
        return "LEVEL_NEW_" + levelId;
    }

    public static string GetKeyLevelNewUnlock( int levelId ) {
        return "LEVEL_NEW_UNLOCK_" + levelId;
    }

    public static string GetKeyLevelShowedGift( int levelId, int giftId ) {
        // GetKeyLevelShowedGift(3, 12) gives LEVEL_SHOWED_GIFT_3_12. With two int parts, the
        // underscore keeps pairs like (3, 12) and (31, 2) apart.
        return "LEVEL_SHOWED_GIFT_" + levelId + "_" + giftId;
    }

    public static string GetKeyLevelLocked( int levelId ) {
        return "LEVEL_LOCKED_" + levelId;
    }

    public static string GetKeyLevelMedal( int levelId ) {
        return "LEVEL_MEDAL_" + levelId;
    }

    public static string GetKeyChapterLocked( int chapterId ) {
        return "CHAPTER_LOCKED_" + chapterId;
    }

    public static string GetKeyLevelWin( int levelId ) {
        return "LEVEL_WIN_" + levelId;
    }

    public static string GetKeyLevelLose( int levelId ) {
        return "LEVEL_LOSE_" + levelId;
    }

    public static string GetKeyLevelScore( int levelId ) {
        return "LEVEL_SCORE_" + levelId;
    }

    public static string GetKeyLevelTime( int levelId ) {
        return "LEVEL_TIME_" + levelId;
    }

    public static string GetKeyLevelPass( string levelId ) {
        // As in GetKeyMapLocked below, no underscore is inserted, so levelId 3 gives LEVEL_PASS3,
        // and a null id gives just LEVEL_PASS.
        return "LEVEL_PASS" + levelId;
    }

    public static string GetKeyMapLocked( string mapId ) {
        return "MAP_LOCKED" + mapId;
    }

    public static string GetKeyCarLocked( int carId ) {
        return "CAR_LOCKED_" + carId;
    }

    public static string GetKeyCarPaintIndex( int carId ) {
        return "CAR_PAINT_INDEX_" + carId;
    }

    public static string GetKeyCarPaintLocked( int paintId ) {
        return "CAR_PAINT_LOCKED_" + paintId;
    }

    public static string GetKeyLevelRank( string levelId ) {
        // Id first, then _RANK: levelId 4 gives 4_RANK. With a string id, the key depends entirely
        // on the caller's text.
        return levelId + "_RANK";
    }

    public static string GetKeyLevelRecord( int levelId ) {
        return "LEVEL_RECORD_" + levelId;
    }

    public static string GetKeyLevelMaxspeed( int carId ) {
        // Despite the LEVEL_ prefix, this key and the next three are indexed by car id, so each
        // car stores its own value; carId 2 gives LEVEL_MAX_SPEED_2.
        return "LEVEL_MAX_SPEED_" + carId;
    }

    public static string GetKeyLevelAccele( int carId ) {
        return "LEVEL_ACCELE_" + carId;
    }

    public static string GetKeyLevelControl( int carId ) {
        return "LEVEL_CONTROL_" + carId;
    }

    public static string GetKeyLevelCrash( int carId ) {
        return "LEVEL_CRASH_" + carId;
    }

    public static string GetKeySkipModeIntroduce( int mode ) {
        // Uses a lower-case prefix, so mode 1 gives skip_mode_introduce_1, which never matches any
        // of the upper-case keys built by the helpers above.
        return "skip_mode_introduce_" + mode;
    }

    public static string GetKeyBattleFirstInto( int battleId, int type ) {
        // battleId 10 with type 2 gives BATTLE_FIRST_INTO_10_2, one entry per battle and type
        // pair.
        return "BATTLE_FIRST_INTO_" + battleId + "_" + type;
    }

    /// <summary>
    /// 第一次参加某个模式的比赛
    /// </summary>
    public static string GetKeyFirstRaceOfMode( int mode ) {
        // Lower-case like GetKeySkipModeIntroduce: mode 3 gives first_race_of_mode_3.
        return "first_race_of_mode_" + mode;
    }

	///////////////////////////////////////
	// custom
	///////////////////////////////////////
	public const string VAL_VER = "1.0.00";
	public const string VAL_DEFAULT_HERO_NAME = "Hero";
	public const string VAL_HERO_HEAD_DEFAULT = "userHead01";
	public const string VAL_DEFAULT_PHONE_MODEL = "unknown";
	public const int VAL_MAX_LEVEL_CAR = 4;

	public const string ROLE_ASSITANT = "ROLE_YSD_GL"; // 助理seat

}
