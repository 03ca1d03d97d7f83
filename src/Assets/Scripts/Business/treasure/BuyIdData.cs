/// <summary>
/// 宝箱等处引用的购买id，与BuyInfoData的BUY_*一一对应
/// </summary>
public enum BuyIdData
{
	// 不需购买
	NONE = -1,

	// 花费钻石开启的宝箱（按档位）
	BIRTHDAY_GIFT1 = BuyInfoData.BUY_OPEN_TREASURE_L1,
	/// <summary>
	/// Each member takes its BuyInfoData constant's value, so casting to int gives the buy id
	/// directly. NONE stays -1.
	/// </summary>
	BIRTHDAY_GIFT2 = BuyInfoData.BUY_OPEN_TREASURE_L2,
	BIRTHDAY_GIFT3 = BuyInfoData.BUY_OPEN_TREASURE_L3,
	BIRTHDAY_GIFT4 = BuyInfoData.BUY_OPEN_TREASURE_L4,
	BIRTHDAY_GIFT5 = BuyInfoData.BUY_OPEN_TREASURE_L5,

	// VIP专属宝箱（免费开启）
	VIP_CAR = BuyInfoData.BUY_OPEN_TREASURE_FREE,
}
