/*
 * Acts as a static entry point that loads car and level data once, unlocks all levels, and passes
 * paint queries on to CarPaintModel.
 */
using System.Collections.Generic;

public class MetaData
{
	//[20000金币,50000金币,100000金币,200000金币]
	public static int[] RECHARGE_COIN_ARRAY = new int[]{ 20000, 50000, 100000, 200000};
	//2钻,4钻,6钻,20钻]
	public static int[] RECHARGE_MONEY_ARRAY = new int[]{ 2, 4, 6, 20};
	//[0,8折,6折]
	public static int[] RECHARGE_DISCOUNT_ARRAY = new int[]{ 0, 8, 6};

	static bool bInitialized = false;
	/// <summary>
	/// bInitialized is set only after both initializers return. If one of them throws, a later call
	/// runs both again; once they succeed, further calls do nothing.
	/// </summary>
	public static void LoadDatas(){
		if (!bInitialized) {

			CarInfoModel.Initialize ();
			LevelInfoModel.Initalize ();
			bInitialized = true;
		}
	}
	///<summary>
	///解锁所有的关卡
	///</summary>
	public static void UnlockAllLevels(){
		LevelInfoModel.UnlockAllLevels ();
	}


	public static CarPaintInfo QueryCarPaint(string paintId){
		return CarPaintModel.QueryCarPaint (paintId);
	}
	public static List<string> QueryPaintList(int carId){
		return CarPaintModel.QueryPaintList (carId);
	}

}
