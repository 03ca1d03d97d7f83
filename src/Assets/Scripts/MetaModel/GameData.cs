/*
 * Gathers game-wide settings: starting amounts, exchange rates, thresholds, performance caps and
 * item enums, plus the formulas for a car's performance score and its acceleration ratio. Every
 * member is static. The four VAL_FULL_* caps and CLASS_SEQ are assignable fields rather than
 * constants.
 */
using UnityEngine;

//游戏数据 __[为了数据的永久性和重新初始化，不能用static field]
public class GameData  {
	public enum CurrencyTypeEnum
	{
		RMB=0,
		DIA=1,
		COI=2
	}
	//选择是否需要保修功能,true:保修模式，car还能开; false:损坏结束
	public const bool SWITCH_FEE_FRIENDLY = false;

	//初始化数据
	public const int VAL_INIT_COIN = 5000;
	public const int VAL_INIT_DIAMOND = 5;
	public const int VAL_INIT_MAGNET = 1;
	public const int VAL_INIT_N2O = 1;
	public const int VAL_INIT_DASH = 1;

	//每个钻石相当于多少coin
	public const int VAL_RATE_DIAMOND_COIN = 1000;
	//每10元交换为1钻石
	public const int VAL_RATE_RMB_DIAMOND = 10;
	//万分之GAS恢复点数
	public const int VAL_TIME_GAS_RECOVER = 100;
	//试驾赠送时间(s)
	public  const int VAL_TIME_GIFT_TEST_DRIVE = 7200;
	//gas最大数目
	public const int VAL_COUNT_GAS_MAX = 20;

	//没钱了提前推荐车辆
	public const int VAL_COMMEND_CAR_AFTER_LOSE = 11;
	//没钱了提前推荐商店商品
	public const int VAL_SHOP_INFO_AFTER_LOSE = 16;
	//首冲额度提前推荐商店商品
	public const int VAL_SHOP_INFO_FIRSTPAY_GIFT = 1;
	//特殊礼品发生几率的分母数
	public const int VAL_RATE_SPECIAL_GIFT = 10;
	//推荐大礼包id
	public const int VAL_SHOP_INFO_ITEM_PACK = 16;
	//没钱了提前推荐玩家进阶到下一关
	public const int VAL_LEVEL_GUIDE_AFTER_LOSE = 1;
    //购买之后的延迟时间
	public const float VAL_TIME_SOUND_BTN_CONTINUE = 0.01f;

	// 车辆的性能达到满级时的值
	public  static float VAL_FULL_MAX_SPEED = 500;
	public  static float VAL_FULL_ACCELE = 50;
	public  static float VAL_FULL_CONTROL = 100;
	public  static int VAL_FULL_CRASH = 3;
	public static string[] CLASS_SEQ = { "C", "B", "A", "S" };

	public const int VAL_MIN_CONTROL = 70;
	public const int VAL_MIN_CRASH = 2;
	/// <summary>
	/// 获取单项性能优劣排序得分 加速100m时间(420-20)占比33
	/// </summary>
	/// <returns></returns>
	public static int GetCarPerformanceScore(float maxSpeed, float accele, float control, int crash)
	{
		// Divides each stat by its reference value, weights it, adds the results, multiplies by
		// 1000 and rounds. The weights sum to 1. Example: 420, 37, 80, 2 gives
		// (0.33+0.53+0.05+0.09)*1000 = 1000. Writing 2f keeps crash/2 from being integer division.
		return Mathf.RoundToInt((
			maxSpeed / 420 * 0.33f + accele / 37 * 0.53f + control / 80 * 0.05f + crash / 2f * 0.09f) * 1000);
	}

	public static string ITEM_IMG_PRE = "item_";
	public enum ItemImgEnum
	{
		item_diamond=0,
		item_coin=1,
		item_gas=2,
		item_CAR_ = 3,
		item_n2o=4,
		item_dash=5,
		item_magnet=6,
		item_cross=7,
		item_chapter=8
	}
	public enum ItemTypeEnum
	{
		diamond=0,
		coin=1,
		gas=2,
		car=3,
		n2o=4,
		dash=5,
		magnet=6,
		upgrade=7,
		paint=8,
		gift=9,
		level=10,
		treasure=11,
		chapter=12,
		play=13
	}

	/// <summary>
	/// Holds (accel, ratio) pairs sorted by ascending accel. AccelRatioBase clamps input to the
	/// first and last pairs and interpolates linearly between neighbours.
	/// </summary>
	private static readonly float[,] accelratios = { 
		{ 20, 105 }, 
		{ 25, 65 }, 
		{ 30, 45 }, 
		{ 35, 35 }, 
	};

	/// <summary>
	/// 加速度倍率
	/// </summary>
	/// <param name="accel"></param>
	/// <returns></returns>
	public static float AccelRatioBase(float accel)
	{
		float accelRatio = 0;
		if (accel <= accelratios[0, 0]){
			accelRatio = accelratios[0, 1];
		}else if (accel >= accelratios[3, 0]){
			accelRatio = accelratios[3, 1];
		}else{
			// Example: accel 22.5 stops at i=1, since 22.5 <= 25. That gives t = (22.5-20)/5 = 0.5
			// and Lerp(105,65,0.5) = 85, so the result is 22.5/85 ≈ 0.265. Inputs of 20 or less
			// use 105, and 35 or more use 35, so accel 35 returns 1.
			for (int i = 1; i <= 3; i++){
				if (accel <= accelratios[i, 0]){
					accelRatio = Mathf.Lerp(accelratios[i - 1, 1],
						accelratios[i, 1],
						(accel - accelratios[i - 1, 0]) / (accelratios[i, 0] - accelratios[i - 1, 0]));
					break;
				}
			}
		}
		Debug.Log("AccelRatioBase:" + accel + " => " + accelRatio);
		return accel / accelRatio;
	}

	/// <summary>
	/// The class argument is ignored, and every class gets 20.
	/// </summary>
	public static float GetDriftPowerFromClass(string cls)
	{
		return 20f;
	}
}
