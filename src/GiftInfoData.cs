/// <summary>
/// Holds the fixed table of gift packs. Each integer constant names a gift and is also its index in
/// datas, which GiftInfoModel reads as datas[id]. Each row passes a gift type, three text ids, up
/// to five content type/count pairs, a purchase id and a diamond value to the GiftInfo constructor,
/// which drops the empty pairs. Because datas is a static readonly field, every row, with its text,
/// purchase and received-state lookups, is built when the class is first used.
/// </summary>
public class GiftInfoData
{
	/// <summary>
	/// Row order in datas must follow these values exactly. Lookups index the array by the
	/// constant, so inserting a row without renumbering the constants after it returns the wrong
	/// gift.
	/// </summary>
	public const int GIFT_ITEMPACK = 0;
	/// <summary>
	/// Shares the firstpay type with GIFT_FIRSTPAY_IOS and GIFT_NEW_USER, so GetGiftInfoByType for
	/// firstpay returns all three. GiftInfoModel routes a lookup of this id through
	/// GetFirstPayGiftInfo, which may mark it as got.
	/// </summary>
	public const int GIFT_FIRSTPAY = 1;
	/// <summary>
	/// Its row passes null for the purchase id, so the stored BuyId becomes -1.
	/// </summary>
	public const int GIFT_FIRSTPAY_IOS = 2;
	/// <summary>
	/// The beginner row's car count is 4, which ContainsItem reads as bit 2. NeedShowGift shows
	/// only the beginner and advanced types after a guide level is passed.
	/// </summary>
	public const int GIFT_BEGINNER = 3;
	public const int GIFT_ADVANCED = 4;
    /// <summary>
    /// The N2O, dash and magnet rows are the only ones whose type sets isRepeatGet, so their IsGot
    /// always reads false.
    /// </summary>
    public const int GIFT_N2O = 5;
    
	public const int GIFT_DASH = 6;
    public const int GIFT_MAGNET = 7;

    /// <summary>
    /// Both drift rows share the drift type. GetDriftGiftInfo returns the second one, whose car
    /// count of 16 sets bit 4.
    /// </summary>
    public const int GIFT_DRIFT = 8;
    public const int GIFT_DRIFT2 = 9;
	
	/// <summary>
	/// Each testcar row carries one car item whose count has a single bit set, from 2 up to 2048.
	/// GetGiftInfoByCarId(n) therefore finds the row whose count has bit n set. For example, carId
	/// 3 gives 1 &lt;&lt; 3 = 8, which matches the GIFT_TESTCAR_X6 row.
	/// </summary>
	public const int GIFT_TESTCAR_AE86 = 10;
	public const int GIFT_TESTCAR_CAMARO = 11;
	public const int GIFT_TESTCAR_X6 = 12;
	public const int GIFT_TESTCAR_911 = 13;
	public const int GIFT_TESTCAR_F458 = 14;
	public const int GIFT_TESTCAR_LP570 = 15;
	public const int GIFT_TESTCAR_HX = 16;
	public const int GIFT_TESTCAR_MUSTANG = 17;
	public const int GIFT_TESTCAR_VENENO = 18;
	public const int GIFT_TESTCAR_VEYRON = 19;
	public const int GIFT_TESTCAR_AGERA = 20;
	/// <summary>
	/// The super pack row lists five contents with the car first, and a lookup of this id goes
	/// through GetSuperGiftInfo. Its car count of 512 is the same bit as in the GIFT_TESTCAR_VENENO
	/// row, but a search by car id only checks testcar rows.
	/// </summary>
	public const int GIFT_SUPERPACK = 21;
	
	/// <summary>
	/// The twelve battle rows pass null for the purchase id, so each stores BuyId -1. GetLabelText
	/// returns a different label string for the battle type than for every other type.
	/// </summary>
	public const int GIFT_BATTLE_TIME1 = 22;
	public const int GIFT_BATTLE_TIME2 = 23;
	public const int GIFT_BATTLE_TIME3 = 24;
	public const int GIFT_BATTLE_TIME4 = 25;
	public const int GIFT_BATTLE_IMPACT1 = 26;
	public const int GIFT_BATTLE_IMPACT2 = 27;
	public const int GIFT_BATTLE_IMPACT3 = 28;
	public const int GIFT_BATTLE_IMPACT4 = 29;
	public const int GIFT_BATTLE_DRIFT1 = 30;
	public const int GIFT_BATTLE_DRIFT2 = 31;
	public const int GIFT_BATTLE_DRIFT3 = 32;
	public const int GIFT_BATTLE_DRIFT4 = 33;
	/// <summary>
	/// The unlock pack is the only row with a chapter item. Its count of 1 makes the constructor
	/// set ChapterInfo to ChapterInfoData.datas[1], so that table needs at least two entries.
	/// </summary>
	public const int GIFT_UNLOCKPACK = 34;
	/// <summary>
	/// Each of the three special pack rows holds a single content pair and a diamond value of 1.
	/// The four null pairs after it are skipped, so ItemList has one entry.
	/// </summary>
	public const int GIFT_SPECIALPACK1 = 35;
	public const int GIFT_SPECIALPACK2 = 36;
	public const int GIFT_SPECIALPACK3 = 37;
	/// <summary>
	/// The rich pack uses all five content slots, so its ItemList has five entries in the order
	/// given.
	/// </summary>
	public const int GIFT_RICHPACK = 38;
	/// <summary>
	/// Its type is the literal respect, which matches no TypeEnum name, so none of the type checks
	/// in GiftInfo and GiftInfoModel pick it out. NeedConfirmBeforeClose therefore returns true for
	/// it.
	/// </summary>
	public const int GIFT_RESPECT_PACK = 39;
	
	/// <summary>
	/// Typed as firstpay, but the special handling in GetGiftInfoById applies only to the
	/// GIFT_FIRSTPAY id, not to this one.
	/// </summary>
	public const int GIFT_NEW_USER = 40;
	/// <summary>
	/// Typed as superpack, so GetGiftInfoByType for superpack returns this row together with
	/// GIFT_SUPERPACK. Its car count of 128 is bit 7.
	/// </summary>
	public const int GIFT_POWER = 41;
	/// <summary>
	/// Equals the number of rows in datas, one past the largest gift id, so valid ids run from 0 to
	/// 41.
	/// </summary>
	public const int _ID_MAX = 42;


	
	#region Instances
	/// <summary>
	/// Built once at type initialization. The GiftInfo objects are shared, so setting IsGot or a
	/// text property on one returned by GiftInfoModel changes it for every later reader. Each row's
	/// arguments are, in order: id, type, the name, title and description text ids, five content
	/// type/count pairs, purchase id and diamond value.
	/// </summary>
	public static readonly GiftInfo[] datas  = new GiftInfo[]
	{
		new GiftInfo( GIFT_ITEMPACK	,	GiftInfo.TypeEnum.itempack	.ToString()	,61	,103,	145, GameData.ItemTypeEnum.n2o	.ToString()	,10	, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.magnet	.ToString()	,10	,null,null	,null,null	,22,40),

    	new GiftInfo( GIFT_FIRSTPAY	,	GiftInfo.TypeEnum.firstpay	.ToString()	,62	,104,	146, GameData.ItemTypeEnum.diamond	.ToString()	,160	, GameData.ItemTypeEnum.coin	.ToString()	,100000	, GameData.ItemTypeEnum.dash	.ToString()	,20	,null,null	,null,null	,70,300),
		new GiftInfo( GIFT_FIRSTPAY_IOS	,	GiftInfo.TypeEnum.firstpay	.ToString()	,63	,105,	147, GameData.ItemTypeEnum.n2o	.ToString()	,10	, GameData.ItemTypeEnum.coin	.ToString()	,40000	, GameData.ItemTypeEnum.dash	.ToString()	,5	,null,null	,null,null	,null,60),
    	new GiftInfo( GIFT_BEGINNER	,	GiftInfo.TypeEnum.beginner	.ToString()	,64	,106,	148, GameData.ItemTypeEnum.coin	.ToString()	,20000	, GameData.ItemTypeEnum.car	.ToString()	,4	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,45,90),
	    new GiftInfo( GIFT_ADVANCED	,	GiftInfo.TypeEnum.advanced	.ToString()	,65	,107,	149, GameData.ItemTypeEnum.coin	.ToString()	,40000	, GameData.ItemTypeEnum.car	.ToString()	,64	, GameData.ItemTypeEnum.dash	.ToString()	,20	,null,null	,null,null	,46,240),
		new GiftInfo( GIFT_N2O	,	GiftInfo.TypeEnum.n2o	.ToString()	,66	,108,	150, GameData.ItemTypeEnum.coin	.ToString()	,5000	, GameData.ItemTypeEnum.n2o	.ToString()	,20	, GameData.ItemTypeEnum.magnet	.ToString()	,5	,null,null	,null,null	,47,30),
    

    
    	new GiftInfo( GIFT_DASH	,	GiftInfo.TypeEnum.dash	.ToString()	,67	,109,	151, GameData.ItemTypeEnum.coin	.ToString()	,5000	, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.n2o	.ToString()	,5	,null,null	,null,null	,48,30),
		new GiftInfo( GIFT_MAGNET	,	GiftInfo.TypeEnum.magnet	.ToString()	,68	,110,	152, GameData.ItemTypeEnum.coin	.ToString()	,5000	, GameData.ItemTypeEnum.magnet	.ToString()	,15	, GameData.ItemTypeEnum.dash	.ToString()	,5	,null,null	,null,null	,49,30),

    
    	new GiftInfo( GIFT_DRIFT	,	GiftInfo.TypeEnum.drift	.ToString()	,69	,111,	153, GameData.ItemTypeEnum.coin	.ToString()	,10000	, GameData.ItemTypeEnum.car	.ToString()	,2	, GameData.ItemTypeEnum.magnet	.ToString()	,10	,null,null	,null,null	,50,40),
    	new GiftInfo( GIFT_DRIFT2	,	GiftInfo.TypeEnum.drift	.ToString()	,70	,112,	154, GameData.ItemTypeEnum.coin	.ToString()	,20000	, GameData.ItemTypeEnum.car	.ToString()	,16	, GameData.ItemTypeEnum.dash	.ToString()	,10	,null,null	,null,null	,51,160),
		
		new GiftInfo( GIFT_TESTCAR_AE86	,	GiftInfo.TypeEnum.testcar	.ToString()	,71	,113,	155, GameData.ItemTypeEnum.n2o	.ToString()	,20	, GameData.ItemTypeEnum.car	.ToString()	,2	, GameData.ItemTypeEnum.magnet	.ToString()	,20	,null,null	,null,null	,52,60),
		new GiftInfo( GIFT_TESTCAR_CAMARO	,	GiftInfo.TypeEnum.testcar	.ToString()	,72	,114,	156, GameData.ItemTypeEnum.coin	.ToString()	,10000	, GameData.ItemTypeEnum.car	.ToString()	,4	, GameData.ItemTypeEnum.dash	.ToString()	,10	,null,null	,null,null	,53,90),
    	new GiftInfo( GIFT_TESTCAR_X6	,	GiftInfo.TypeEnum.testcar	.ToString()	,73	,115,	157, GameData.ItemTypeEnum.n2o	.ToString()	,20	, GameData.ItemTypeEnum.car	.ToString()	,8	, GameData.ItemTypeEnum.magnet	.ToString()	,20	,null,null	,null,null	,54,140),
    	new GiftInfo( GIFT_TESTCAR_911	,	GiftInfo.TypeEnum.testcar	.ToString()	,74	,116,	158, GameData.ItemTypeEnum.dash	.ToString()	,15	, GameData.ItemTypeEnum.car	.ToString()	,16	, GameData.ItemTypeEnum.n2o	.ToString()	,20	,null,null	,null,null	,55,170),
		new GiftInfo( GIFT_TESTCAR_F458	,	GiftInfo.TypeEnum.testcar	.ToString()	,75	,117,	159, GameData.ItemTypeEnum.coin	.ToString()	,20000	, GameData.ItemTypeEnum.car	.ToString()	,32	, GameData.ItemTypeEnum.dash	.ToString()	,10	,null,null	,null,null	,56,220),
    	new GiftInfo( GIFT_TESTCAR_LP570	,	GiftInfo.TypeEnum.testcar	.ToString()	,76	,118,	160, GameData.ItemTypeEnum.coin	.ToString()	,30000	, GameData.ItemTypeEnum.car	.ToString()	,64	, GameData.ItemTypeEnum.dash	.ToString()	,15	,null,null	,null,null	,57,220),
    	new GiftInfo( GIFT_TESTCAR_HX	,	GiftInfo.TypeEnum.testcar	.ToString()	,77	,119,	161, GameData.ItemTypeEnum.coin	.ToString()	,40000	, GameData.ItemTypeEnum.car	.ToString()	,128	, GameData.ItemTypeEnum.n2o	.ToString()	,30	,null,null	,null,null	,58,270),
    	new GiftInfo( GIFT_TESTCAR_MUSTANG	,	GiftInfo.TypeEnum.testcar	.ToString()	,78	,120,	162, GameData.ItemTypeEnum.coin	.ToString()	,40000	, GameData.ItemTypeEnum.car	.ToString()	,256	, GameData.ItemTypeEnum.dash	.ToString()	,15	,null,null	,null,null	,59,320),
    	new GiftInfo( GIFT_TESTCAR_VENENO	,	GiftInfo.TypeEnum.testcar	.ToString()	,79	,121,	163, GameData.ItemTypeEnum.coin	.ToString()	,30000	, GameData.ItemTypeEnum.car	.ToString()	,512	, GameData.ItemTypeEnum.dash	.ToString()	,20	,null,null	,null,null	,60,320),
    	new GiftInfo( GIFT_TESTCAR_VEYRON	,	GiftInfo.TypeEnum.testcar	.ToString()	,80	,122,	164, GameData.ItemTypeEnum.coin	.ToString()	,40000	, GameData.ItemTypeEnum.car	.ToString()	,1024	, GameData.ItemTypeEnum.dash	.ToString()	,15	,null,null	,null,null	,61,570),
    	new GiftInfo( GIFT_TESTCAR_AGERA	,	GiftInfo.TypeEnum.testcar	.ToString()	,81	,123,	165, GameData.ItemTypeEnum.coin	.ToString()	,80000	, GameData.ItemTypeEnum.car	.ToString()	,2048	, GameData.ItemTypeEnum.dash	.ToString()	,20	,null,null	,null,null	,62,570),
		new GiftInfo( GIFT_SUPERPACK	,	GiftInfo.TypeEnum.superpack	.ToString()	,82	,124,	166, GameData.ItemTypeEnum.car	.ToString()	,512	, GameData.ItemTypeEnum.dash	.ToString()	,20	, GameData.ItemTypeEnum.magnet	.ToString()	,20	, GameData.ItemTypeEnum.n2o	.ToString()	,20	, GameData.ItemTypeEnum.coin	.ToString()	,20000	,63,350),
		
		new GiftInfo( GIFT_BATTLE_TIME1	,	GiftInfo.TypeEnum.battle	.ToString()	,83	,125,	167, GameData.ItemTypeEnum.dash	.ToString()	,20	, GameData.ItemTypeEnum.diamond	.ToString()	,100	, GameData.ItemTypeEnum.n2o	.ToString()	,20	,null,null	,null,null	,null,260),
		new GiftInfo( GIFT_BATTLE_TIME2	,	GiftInfo.TypeEnum.battle	.ToString()	,84	,126,	168, GameData.ItemTypeEnum.dash	.ToString()	,15	, GameData.ItemTypeEnum.diamond	.ToString()	,60	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,null,140),
		new GiftInfo( GIFT_BATTLE_TIME3	,	GiftInfo.TypeEnum.battle	.ToString()	,85	,127,	169, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.diamond	.ToString()	,30	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,null,80),
		new GiftInfo( GIFT_BATTLE_TIME4	,	GiftInfo.TypeEnum.battle	.ToString()	,86	,128,	170, GameData.ItemTypeEnum.n2o	.ToString()	,5	, GameData.ItemTypeEnum.coin	.ToString()	,3000	, GameData.ItemTypeEnum.magnet	.ToString()	,5	,null,null	,null,null	,null,15),
		
    	new GiftInfo( GIFT_BATTLE_IMPACT1	,	GiftInfo.TypeEnum.battle	.ToString()	,87	,129,	171, GameData.ItemTypeEnum.dash	.ToString()	,20	, GameData.ItemTypeEnum.diamond	.ToString()	,150	, GameData.ItemTypeEnum.n2o	.ToString()	,20	,null,null	,null,null	,null,310),
    	new GiftInfo( GIFT_BATTLE_IMPACT2	,	GiftInfo.TypeEnum.battle	.ToString()	,88	,130,	172, GameData.ItemTypeEnum.dash	.ToString()	,15	, GameData.ItemTypeEnum.diamond	.ToString()	,90	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,null,190),
    	new GiftInfo( GIFT_BATTLE_IMPACT3	,	GiftInfo.TypeEnum.battle	.ToString()	,89	,131,	173, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.diamond	.ToString()	,45	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,null,130),
    	new GiftInfo( GIFT_BATTLE_IMPACT4	,	GiftInfo.TypeEnum.battle	.ToString()	,90	,132,	174, GameData.ItemTypeEnum.n2o	.ToString()	,5	, GameData.ItemTypeEnum.coin	.ToString()	,3000	, GameData.ItemTypeEnum.magnet	.ToString()	,5	,null,null	,null,null	,null,15),
		
    	new GiftInfo( GIFT_BATTLE_DRIFT1	,	GiftInfo.TypeEnum.battle	.ToString()	,91	,133,	175, GameData.ItemTypeEnum.dash	.ToString()	,20	, GameData.ItemTypeEnum.diamond	.ToString()	,200	, GameData.ItemTypeEnum.n2o	.ToString()	,20	,null,null	,null,null	,null,360),
    	new GiftInfo( GIFT_BATTLE_DRIFT2	,	GiftInfo.TypeEnum.battle	.ToString()	,92	,134,	176, GameData.ItemTypeEnum.dash	.ToString()	,15	, GameData.ItemTypeEnum.diamond	.ToString()	,120	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,null,240),
    	new GiftInfo( GIFT_BATTLE_DRIFT3	,	GiftInfo.TypeEnum.battle	.ToString()	,93	,135,	177, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.diamond	.ToString()	,60	, GameData.ItemTypeEnum.n2o	.ToString()	,10	,null,null	,null,null	,null,180),
    	new GiftInfo( GIFT_BATTLE_DRIFT4	,	GiftInfo.TypeEnum.battle	.ToString()	,94	,136,	178, GameData.ItemTypeEnum.n2o	.ToString()	,5	, GameData.ItemTypeEnum.coin	.ToString()	,3000	, GameData.ItemTypeEnum.magnet	.ToString()	,5	,null,null	,null,null	,null,15),
		
		new GiftInfo( GIFT_UNLOCKPACK	,	GiftInfo.TypeEnum.unlockpack	.ToString()	,95	,137,	180, GameData.ItemTypeEnum.chapter	.ToString()	,1	, GameData.ItemTypeEnum.car	.ToString()	,2	, GameData.ItemTypeEnum.dash	.ToString()	,10	,null,null	,null,null	,64,60),
		new GiftInfo( GIFT_SPECIALPACK1	,	GiftInfo.TypeEnum.speacilpack	.ToString()	,96	,138,	181,  GameData.ItemTypeEnum.coin	.ToString()	,1000	,null,null	,null,null	,null,null	,null,null	,65,1),
		new GiftInfo( GIFT_SPECIALPACK2	,	GiftInfo.TypeEnum.speacilpack	.ToString()	,97	,139,	182, GameData.ItemTypeEnum.diamond	.ToString()	,1	,null,null	,null,null	,null,null	,null,null	,66,1),
		new GiftInfo( GIFT_SPECIALPACK3	,	GiftInfo.TypeEnum.speacilpack	.ToString()	,98	,140,	183, GameData.ItemTypeEnum.n2o	.ToString()	,1	,null,null	,null,null	,null,null	,null,null	,67,1),
		new GiftInfo( GIFT_RICHPACK	,	GiftInfo.TypeEnum.richpack	.ToString()	,99	,141,	184, GameData.ItemTypeEnum.diamond	.ToString()	,600	, GameData.ItemTypeEnum.coin	.ToString()	,30000	, GameData.ItemTypeEnum.n2o	.ToString()	,10	, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.magnet	.ToString()	,10	,68,670),
		new GiftInfo( GIFT_RESPECT_PACK	,	"respect"	,100	,142,	185, GameData.ItemTypeEnum.diamond	.ToString()	,20	, GameData.ItemTypeEnum.coin	.ToString()	,10000	, GameData.ItemTypeEnum.n2o	.ToString()	,10	, GameData.ItemTypeEnum.dash	.ToString()	,5	, GameData.ItemTypeEnum.magnet	.ToString()	,10	,69,60),

		new GiftInfo( GIFT_NEW_USER	,	GiftInfo.TypeEnum.firstpay	.ToString()	,101	,143,	186, GameData.ItemTypeEnum.dash	.ToString()	,2,  GameData.ItemTypeEnum.magnet	.ToString()	,2,  GameData.ItemTypeEnum.n2o	.ToString()	,2	,null,null	,null,null	,118,10),

		new GiftInfo( GIFT_POWER	,	GiftInfo.TypeEnum.superpack	.ToString()	,102	,144,	187, GameData.ItemTypeEnum.car	.ToString()	,128	, GameData.ItemTypeEnum.dash	.ToString()	,10	, GameData.ItemTypeEnum.n2o	.ToString()	,10	, GameData.ItemTypeEnum.magnet	.ToString()	,10  , GameData.ItemTypeEnum.coin	.ToString()	,10000	,119,200),
	};
	

	#endregion
}
