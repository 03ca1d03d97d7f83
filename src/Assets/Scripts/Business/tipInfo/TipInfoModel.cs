/*
 * Returns the localized text of one tip picked at random from TipInfoData.datas.
 */
using System;
using UnityEngine;

public class TipInfoModel
{
    public TipInfoModel() {
    }

    public static String GetRandomTip()
    {
        // The integer overload of Random.Range excludes its maximum, so the index stays within
        // 0..Length-1.
        return i18n.GetString(TipInfoData.datas[UnityEngine.Random.Range(0, TipInfoData.datas.Length)].TipId);

    }
}
