/// <summary>
/// Defines every treasure group as a static jagged array with one inner TreasureInfo array per
/// group. TreasureInfoModel.GetTreasureArray finds a group by the Group string of each inner
/// array's first entry. So each inner array must be non-empty and must use a single Group value,
/// and group names must differ because the first match wins. Free groups pass null for the purchase
/// ID, which becomes BuyIdData.NONE, while the T_D_ groups pass a BuyIdData value. In every one of
/// the 23 groups the Ratio values add up to 100, for example 60+20+20 in T_1_COIN.
/// </summary>
public class TreasureInfoData
{
    /// <summary>
    /// The table is static, so reading datas needs no instance.
    /// </summary>
    public TreasureInfoData()
    {
    }

    /// <summary>
    /// Tiers T_1 to T_5 share one layout of eight entries weighted 39, 15, 10, 1, 10, 10, 5 and 10.
    /// Their first coin amount rises by 500 per tier (500 to 2500), the fifth coin entry is half of
    /// the first, and the diamond, n2o, dash and magnet counts go 1, 2, 4, 8, 10. Each sign-in
    /// group gives 60 to its main reward and splits the other 40. The T_SP_ groups scale 3, 6, 9 at
    /// weights 40/20/40. T_PK_2 and T_PK_3 use T_PK_1's amounts times two and three. T_D_CAR1 is a
    /// single entry with count 0 and ratio 100.
    /// </summary>
    public static readonly TreasureInfo[][] datas = new TreasureInfo[][]
	{
	    //宝箱1
		new TreasureInfo[]
		{
			new TreasureInfo("T_1",null,"coin",500,39),
			new TreasureInfo("T_1",null,"coin",1000,15),
			new TreasureInfo("T_1",null,"coin",1500,10),
			new TreasureInfo("T_1",null,"diamond",1,1),
			new TreasureInfo("T_1",null,"coin",250,10),
			new TreasureInfo("T_1",null,"n2o",1,10),
			new TreasureInfo("T_1",null,"dash",1,5),
			new TreasureInfo("T_1",null,"magnet",1,10),
		},
		//宝箱2
		new TreasureInfo[]
		{
			new TreasureInfo("T_2",null,"coin",1000,39),
			new TreasureInfo("T_2",null,"coin",1500,15),
			new TreasureInfo("T_2",null,"coin",2000,10),
			new TreasureInfo("T_2",null,"diamond",2,1),
			new TreasureInfo("T_2",null,"coin",500,10),
			new TreasureInfo("T_2",null,"n2o",2,10),
			new TreasureInfo("T_2",null,"dash",2,5),
			new TreasureInfo("T_2",null,"magnet",2,10),
		},
		//宝箱3
		new TreasureInfo[]
		{
			new TreasureInfo("T_3",null,"coin",1500,39),
			new TreasureInfo("T_3",null,"coin",2000,15),
			new TreasureInfo("T_3",null,"coin",2500,10),
			new TreasureInfo("T_3",null,"diamond",4,1),
			new TreasureInfo("T_3",null,"coin",750,10),
			new TreasureInfo("T_3",null,"n2o",4,10),
			new TreasureInfo("T_3",null,"dash",4,5),
			new TreasureInfo("T_3",null,"magnet",4,10),
		},
		//宝箱4
		new TreasureInfo[]
		{
			new TreasureInfo("T_4",null,"coin",2000,39),
			new TreasureInfo("T_4",null,"coin",2500,15),
			new TreasureInfo("T_4",null,"coin",3000,10),
			new TreasureInfo("T_4",null,"diamond",8,1),
			new TreasureInfo("T_4",null,"coin",1000,10),
			new TreasureInfo("T_4",null,"n2o",8,10),
			new TreasureInfo("T_4",null,"dash",8,5),
			new TreasureInfo("T_4",null,"magnet",8,10),
		},
		//宝箱5
		new TreasureInfo[]
		{
			new TreasureInfo("T_5",null,"coin",2500,39),
			new TreasureInfo("T_5",null,"coin",3000,15),
			new TreasureInfo("T_5",null,"coin",3500,10),
			new TreasureInfo("T_5",null,"diamond",10,1),
			new TreasureInfo("T_5",null,"coin",1250,10),
			new TreasureInfo("T_5",null,"n2o",10,10),
			new TreasureInfo("T_5",null,"dash",10,5),
			new TreasureInfo("T_5",null,"magnet",10,10),
		},
		//签到宝箱
		new TreasureInfo[]
		{
			new TreasureInfo("T_1_COIN",null,"coin",2000,60),
			new TreasureInfo("T_1_COIN",null,"coin",1000,20),
			new TreasureInfo("T_1_COIN",null,"n2o",1,20),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_1_DIAMOND",null,"diamond",1,60),
			new TreasureInfo("T_1_DIAMOND",null,"diamond",2,10),
			new TreasureInfo("T_1_DIAMOND",null,"dash",1,30),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_1_GAS",null,"gas",3,60),
			new TreasureInfo("T_1_GAS",null,"gas",1,20),
			new TreasureInfo("T_1_GAS",null,"magnet",1,20),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_1_N2O",null,"n2o",2,60),
			new TreasureInfo("T_1_N2O",null,"n2o",3,15),
			new TreasureInfo("T_1_N2O",null,"coin",1000,25),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_1_DASH",null,"dash",1,60),
			new TreasureInfo("T_1_DASH",null,"dash",2,20),
			new TreasureInfo("T_1_DASH",null,"diamond",1,20),
		},	
		new TreasureInfo[]
		{
			new TreasureInfo("T_1_MAGNET",null,"magnet",2,60),
			new TreasureInfo("T_1_MAGNET",null,"magnet",3,10),
			new TreasureInfo("T_1_MAGNET",null,"coin",1000,30),
		},	
		//七日奖励
		new TreasureInfo[]
		{
			new TreasureInfo("T_SP_1",null,"n2o",3,40),
			new TreasureInfo("T_SP_1",null,"dash",3,20),
			new TreasureInfo("T_SP_1",null,"magnet",3,40),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_SP_2",null,"n2o",6,40),
			new TreasureInfo("T_SP_2",null,"dash",6,20),
			new TreasureInfo("T_SP_2",null,"magnet",6,40),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_SP_3",null,"n2o",9,40),
			new TreasureInfo("T_SP_3",null,"dash",9,20),
			new TreasureInfo("T_SP_3",null,"magnet",9,40),
		},	
	    //vip宝箱1
		new TreasureInfo[]
		{
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"coin",2200,25),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"coin",4000,20),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"diamond",2,10),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"diamond",6,5),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"diamond",4,10),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"n2o",4,10),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"dash",2,10),
			new TreasureInfo("T_D_1",(int)BuyIdData.BIRTHDAY_GIFT1,"magnet",4,10),
		},
		//vip宝箱2
		new TreasureInfo[]
		{
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"coin",4400,20),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"coin",6000,20),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"diamond",4,15),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"diamond",12,5),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"diamond",6,10),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"n2o",8,10),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"dash",4,10),
			new TreasureInfo("T_D_2",(int)BuyIdData.BIRTHDAY_GIFT2,"magnet",8,10),
		},
		//vip宝箱3
		new TreasureInfo[]
		{
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"coin",6600,5),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"coin",8000,15),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"diamond",6,18),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"diamond",18,2),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"diamond",8,15),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"n2o",12,15),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"dash",6,15),
			new TreasureInfo("T_D_3",(int)BuyIdData.BIRTHDAY_GIFT3,"magnet",12,15),
		},
		//vip宝箱4
		new TreasureInfo[]
		{
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"coin",8800,10),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"coin",10000,7),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"diamond",8,20),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"diamond",24,3),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"diamond",10,15),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"n2o",16,15),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"dash",8,15),
			new TreasureInfo("T_D_4",(int)BuyIdData.BIRTHDAY_GIFT4,"magnet",16,15),
		},
		//vip宝箱5
		new TreasureInfo[]
		{
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"coin",11000,14),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"coin",20000,1),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"diamond",10,40),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"diamond",30,5),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"diamond",15,10),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"n2o",20,10),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"dash",10,10),
			new TreasureInfo("T_D_5",(int)BuyIdData.BIRTHDAY_GIFT5,"magnet",20,10),
		},	
		//VIP专属
		new TreasureInfo[]
		{
			new TreasureInfo("T_D_CAR1",(int)BuyIdData.VIP_CAR,"car",0,100),
		},	
		//新手礼包
		new TreasureInfo[]
		{
			new TreasureInfo("T_PK_1",null,"coin",100,39),
			new TreasureInfo("T_PK_1",null,"coin",300,20),
			new TreasureInfo("T_PK_1",null,"coin",600,10),
			new TreasureInfo("T_PK_1",null,"diamond",2,1),
			new TreasureInfo("T_PK_1",null,"diamond",1,5),
			new TreasureInfo("T_PK_1",null,"n2o",1,10),
			new TreasureInfo("T_PK_1",null,"dash",1,5),
			new TreasureInfo("T_PK_1",null,"magnet",1,10),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_PK_2",null,"coin",200,39),
			new TreasureInfo("T_PK_2",null,"coin",600,20),
			new TreasureInfo("T_PK_2",null,"coin",1200,10),
			new TreasureInfo("T_PK_2",null,"diamond",4,1),
			new TreasureInfo("T_PK_2",null,"diamond",2,5),
			new TreasureInfo("T_PK_2",null,"n2o",2,10),
			new TreasureInfo("T_PK_2",null,"dash",2,5),
			new TreasureInfo("T_PK_2",null,"magnet",2,10),
		},
		new TreasureInfo[]
		{
			new TreasureInfo("T_PK_3",null,"coin",300,39),
			new TreasureInfo("T_PK_3",null,"coin",900,20),
			new TreasureInfo("T_PK_3",null,"coin",1800,10),
			new TreasureInfo("T_PK_3",null,"diamond",6,1),
			new TreasureInfo("T_PK_3",null,"diamond",3,5),
			new TreasureInfo("T_PK_3",null,"n2o",3,10),
			new TreasureInfo("T_PK_3",null,"dash",3,5),
			new TreasureInfo("T_PK_3",null,"magnet",3,10),
		},
	};
}
