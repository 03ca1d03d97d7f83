/// <summary>
/// 每日登录奖励中一天的奖品
/// </summary>
public class DailyInfo
{
    /// <summary>
    /// This holds an item type name such as coin, and AwardImg adds it after GameData.ITEM_IMG_PRE.
    /// </summary>
    private string awardType;
    private int awardCount;
    private int awardDescId;

    public DailyInfo(string awardType, int awardCount, int awardDescId)
    {
        this.awardType = awardType;
        this.awardCount = awardCount;
        this.awardDescId = awardDescId;
    }

    public string AwardType
    {
        get { return awardType; }
    }

    public int AwardCount
    {
        get { return awardCount; }
    }

    public int AwardDescId
    {
        get { return awardDescId; }
    }

    public string AwardImg
    {
        // The sprite name is the prefix plus the type, so a coin award gives ITEM_IMG_PRE +
        // "coin".
        get { return GameData.ITEM_IMG_PRE + awardType; }
    }
}
