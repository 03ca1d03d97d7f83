/*
 * Holds one race's outcome, filled by the result controller and read by the after-win view, and
 * derives coin awards from the level's award data.
 */
using UnityEngine;

public class ResultInfo
{
    private LevelInfo levelInfo;
    private int countMedalOld;
    private int countMedal;
    private int rank;
    private bool isBreakRecord;
    private int countCoinPickup;

    public int CoinRank
    {
        get
        {
            // Indexes the rank award by missing medals: 3 medals asks GetAward2Result(0), 1 medal
            // asks 2. With no AwardInfo the award is 0.
            if (levelInfo.AwardInfo != null)
            {
                return levelInfo.AwardInfo.GetAward2Result(3 - countMedal);
            }
            return 0;
        }
    }

    public int CoinBreak
    {
        get
        {
            // Paid only when the race set a new record and award data exists; otherwise 0.
            if (isBreakRecord && levelInfo.AwardInfo != null)
            {
                return levelInfo.AwardInfo.Award2BreakRecord;
            }
            return 0;
        }
    }

    public LevelInfo LevelInfo
    {
        get
        {
            return levelInfo;
        }
        set
        {
            levelInfo = value;
        }
    }

    public int CountMedalOld
    {
        get
        {
            return countMedalOld;
        }
        set
        {
            countMedalOld = value;
        }
    }

    public int CountMedal
    {
        get
        {
            return countMedal;
        }
        set
        {
            countMedal = value;
        }
    }

    public int Rank
    {
        get
        {
            return rank;
        }
        set
        {
            rank = value;
        }
    }

    public bool IsBreakRecord
    {
        get
        {
            return isBreakRecord;
        }
        set
        {
            isBreakRecord = value;
        }
    }

    public int CountCoinPickup
    {
        get
        {
            return countCoinPickup;
        }
        set
        {
            countCoinPickup = value;
        }
    }
}
