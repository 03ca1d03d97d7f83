/*
 * Returns the treasure group in TreasureInfoData.datas whose first entry has the given Group. It
 * scans in order so the first match wins, and returns an empty array if nothing matches. A null
 * key throws at group.Equals.
 */
using System;

public class TreasureInfoModel
{
    public TreasureInfoModel()
    {
    }

    public static TreasureInfo[] GetTreasureArray(string group)
    {
        for (int i = 0; i < TreasureInfoData.datas.Length; i++)
        {
            if (group.Equals(TreasureInfoData.datas[i][0].Group))
            {
                return TreasureInfoData.datas[i];
            }

        }
        return new TreasureInfo[0];
    }
}
