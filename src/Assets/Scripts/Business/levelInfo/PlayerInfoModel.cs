/// <summary>
/// Finds a level's player group in PlayerInfoData.datas by the LevelId of each group's first entry,
/// and returns an empty array if no group matches.
/// </summary>
public class PlayerInfoModel
{
    public PlayerInfoModel()
    {
    }

    public static PlayerInfo[] GetPlayerList(int levelId)
    {
        for (int i = 0; i < PlayerInfoData.datas.Length; i++)
        {
            if (levelId == PlayerInfoData.datas[i][0].LevelId)
            {
                return PlayerInfoData.datas[i];
            }
        }
        return new PlayerInfo[0];
    }
}
