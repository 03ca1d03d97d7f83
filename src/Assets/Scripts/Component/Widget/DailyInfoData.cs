/// <summary>
/// 连续登录七天的奖品（第七天之后从第一天重新开始）
/// </summary>
public class DailyInfoData
{
    /// <summary>
    /// Index 0 is day one and there are seven entries, so day three is index 2, worth 2000 coins.
    /// The third argument is the string id of the item's name.
    /// </summary>
    public static readonly DailyInfo[] datas = new DailyInfo[]
    {
        new DailyInfo(GameData.ItemTypeEnum.coin.ToString(), 1000, StringData.STR_ITEM_COIN),
        new DailyInfo(GameData.ItemTypeEnum.n2o.ToString(), 2, StringData.STR_ITEM_N2O),
        new DailyInfo(GameData.ItemTypeEnum.coin.ToString(), 2000, StringData.STR_ITEM_COIN),
        new DailyInfo(GameData.ItemTypeEnum.dash.ToString(), 2, StringData.STR_ITEM_DASH),
        new DailyInfo(GameData.ItemTypeEnum.magnet.ToString(), 3, StringData.STR_ITEM_MAGNET),
        new DailyInfo(GameData.ItemTypeEnum.coin.ToString(), 5000, StringData.STR_ITEM_COIN),
        new DailyInfo(GameData.ItemTypeEnum.diamond.ToString(), 5, StringData.STR_ITEM_DIAMOND),
    };
}
