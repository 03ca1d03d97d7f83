/// <summary>
/// Looks up a car's upgrade array by the car id of each array's first entry, returning an empty
/// array when none match, and counts crash levels as one plus the entries whose Step2Crash is above
/// zero, so an empty array gives 1.
/// </summary>
public class UpgradeInfoModel
{
    public static UpgradeInfo[] GetUpgradeArray(int carId)
    {
        for (int i = 0; i < UpgradeInfoData.datas.Length; i++)
        {
            if (carId == UpgradeInfoData.datas[i][0].CarId)
            {
                return UpgradeInfoData.datas[i];
            }
        }
        return new UpgradeInfo[0];
    }

    public static int GetCrashLevelCount(UpgradeInfo[] upgradeArray)
    {
        int crashLevelCount = 1;
        foreach (UpgradeInfo upgradeInfo in upgradeArray)
        {
            if (upgradeInfo.Step2Crash > 0)
            {
                crashLevelCount++;
            }
        }
        return crashLevelCount;
    }
}
