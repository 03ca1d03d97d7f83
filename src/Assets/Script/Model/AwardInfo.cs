/*
 * Holds the rewards for one level: a result reward scaled by star rank, a record-break reward, a
 * default coin amount, and two treasure pools that each give a weighted random pick. The
 * parameterized constructor does all the derivation, while the properties only store and return
 * fields.
 */
using System;
using UnityEngine;

public class AwardInfo {
    private int levelId;
    /// <summary>
    /// Indexed by the int value of Constant.Star. The constructor fills only the GOLD, SILVER and
    /// COPPER slots, so any other slot stays 0.
    /// </summary>
    private int[] award2ResultArray = new int[6];
    private int award2BreakRecord;

    private TreasureInfo[] normalTreasureArray;
    private TreasureInfo[] specialTreasureArray;

    // 比率
    public const float RATIO_GOLD = 1.0f;
    public const float RATIO_SILVER = 0.7f;
    public const float RATIO_COPPER = 0.5f;

    private int defaultAwardCoin;

    public AwardInfo() {
    }

    public AwardInfo(int levelId, int award2Result, int award2BreakRecord, 
                     string normalTreasureGroup, string specialTreasureGroup, int defaultAwardCoin) {
        this.levelId = levelId;

        // The cast truncates toward zero. For example, award2Result 15 gives gold 15, silver 10
        // (from about 10.5) and copper 7 (from 7.5).
        award2ResultArray[(int)Constant.Star.GOLD] = (int)(award2Result * RATIO_GOLD);
        award2ResultArray[(int)Constant.Star.SILVER] = (int)(award2Result * RATIO_SILVER);
        award2ResultArray[(int)Constant.Star.COPPER] = (int)(award2Result * RATIO_COPPER);
        this.award2BreakRecord = award2BreakRecord;

        normalTreasureArray = TreasureInfoModel.GetTreasureArray(normalTreasureGroup);
        specialTreasureArray = TreasureInfoModel.GetTreasureArray(specialTreasureGroup);
        this.defaultAwardCoin = defaultAwardCoin;
    }

    public int GetAward2Result(int rank) {
        return award2ResultArray[rank];
    }

    
    public TreasureInfo RandomNormalTreasure {
        get {return GetRandomTreasure(normalTreasureArray);}
    }
    public TreasureInfo RandomSpecialTreasure {
        get {return GetRandomTreasure(specialTreasureArray);}
    }

    /// <summary>
    /// Adds each Ratio to a running sum and returns the first entry whose sum reaches rand. With
    /// Ratios 30, 50, 20 and rand 45, the sums are 30 and then 80, so the second entry is returned.
    /// Returns null for an empty array or when the Ratios total less than rand, and throws on a
    /// null array, which is what the default constructor leaves.
    /// </summary>
    private TreasureInfo GetRandomTreasure(TreasureInfo[] array) {
        // 1 ~ 99
        int rand = UnityEngine.Random.Range(1, 100);
        int ratioSum = 0;
        for (int i = 0; i < array.Length; i++) {
            ratioSum += array[i].Ratio;
            if (rand <= ratioSum) {
                return array[i];
            }
        }
        return null;
    }

    public int LevelId {
        get {return levelId;}
        set {levelId = value;}
    }
    public int[] Award2ResultArray {
        get {return award2ResultArray;}
        set {award2ResultArray = value;}
    }
    public int Award2BreakRecord {
        get {return award2BreakRecord;}
        set {award2BreakRecord = value;}
    }
    public TreasureInfo[] NormalTreasureArray {
        get {return normalTreasureArray;}
        set {normalTreasureArray = value;}
    }
    public TreasureInfo[] SpecialTreasureArray {
        get {return specialTreasureArray;}
        set {specialTreasureArray = value;}
    }
    public int DefaultAwardCoin {
        get {return defaultAwardCoin;}
        set {defaultAwardCoin = value;}
    }
}
