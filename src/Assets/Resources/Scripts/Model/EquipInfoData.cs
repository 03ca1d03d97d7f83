/// <summary>
/// 装配道具数据表：按装配界面的顺序，各取BuyInfoData中单个道具的购买项
/// </summary>
public class EquipInfoData {
	/// <summary>
	/// These indexes address datas in order: 0 nitro, 1 dash, 2 magnet. _ID_MAX equals the array
	/// length, so a new entry needs its own constant at the matching position, and _ID_MAX must
	/// grow with it.
	/// </summary>
	public const int EQUIP_N2O = 0;
	public const int EQUIP_DASH = 1;
	public const int EQUIP_MAGNET = 2;
	public const int _ID_MAX = 3;

	//EquipInfo :: nameId, descId, imgEquip, buyId, type, 推荐的赛制
	public static readonly EquipInfo[] datas = new EquipInfo[] {
		new EquipInfo(StringData.STR_ITEM_N2O, StringData.STR_ITEM_N2O_DETAIL, GameData.ItemImgEnum.item_n2o.ToString(),
			BuyInfoData.BUY_ITEM_N2O, GameData.ItemTypeEnum.n2o.ToString(),
			new int[] { ModeInfoData.MODE_RANK, ModeInfoData.MODE_TIME }),
		new EquipInfo(StringData.STR_ITEM_DASH, StringData.STR_ITEM_DASH_DETAIL, GameData.ItemImgEnum.item_dash.ToString(),
			BuyInfoData.BUY_ITEM_DASH, GameData.ItemTypeEnum.dash.ToString(),
			new int[] { ModeInfoData.MODE_IMPACT, ModeInfoData.MODE_SURVIVOR }),
		new EquipInfo(StringData.STR_ITEM_MAGNET, StringData.STR_ITEM_MAGNET_DETAIL, GameData.ItemImgEnum.item_magnet.ToString(),
			BuyInfoData.BUY_ITEM_MAGNET, GameData.ItemTypeEnum.magnet.ToString(),
			new int[] { ModeInfoData.MODE_COIN })
	};
}
