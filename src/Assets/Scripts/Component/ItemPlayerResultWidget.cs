/*
 * Shows one row of a race result list and keeps that racer's result for later use. Create places
 * each row 40 units below the previous one and calls Init. Init fills the labels, sums the racer's
 * lap times and decides whether to show a time or a fail text. Score, ResultShow, Time2Upload and
 * the tool-use strings read what Init stored together with the racer's counters. UpdateRecord is
 * meant to run after Init to show or drop the record marker.
 */
using System;
using UnityEngine;

public class ItemPlayerResultWidget : AbstractWidget
{
    private RaceRegister player;
    private LevelInfo info;
    /// <summary>
    /// -1 marks Score as not yet computed.
    /// </summary>
    private int score = -1;
    private int rank;
    private float time;
    /// <summary>
    /// Stays true until Init decides otherwise.
    /// </summary>
    private Boolean isPassSketchy = true;

    private Color COLOR_HERO = new Color(1, 1, 1);

    public UILabel labelOrder;
    public UISprite imgHead;
    public UILabel labelName;
    public UILabel labelCar;
    public UILabel labelTime;
    public GameObject imgRecord;
    public UILabel labelRecord;
    public GameObject imgLineBottom;

    public override void Start()
    {
        base.Start();
    }

    public void UpdateRecord(Boolean isBreak)
    {
        if (isBreak)
        {
            // Test levels never show the record marker.
            if (!info.IsTestLevel)
            {
                imgRecord.SetActive(true);
                labelRecord.text = i18n.GetString(349);
                labelRecord.gameObject.SetActive(true);
            }
        }
        else
        {
            Destroy(imgRecord);
            Destroy(labelRecord.gameObject);
        }
    }

    private void Init(RaceRegister r, int index, int countTotal, int heroIndex)
    {
        player = r;
        info = LevelInfoModel.GetSelected();

        labelOrder.text = (index + 1) + ".";
        imgHead.spriteName = r.vehicle.imgHead;
        labelName.text = r.vehicle.namePlayer;
        labelCar.text = r.vehicle.carName;
        if (r.vehicle.isHero)
        {
            labelOrder.color = COLOR_HERO;
            labelName.color = COLOR_HERO;
            labelCar.color = COLOR_HERO;
            labelTime.color = COLOR_HERO;
        }
        else
        {
            // Only the hero's row keeps the record marker.
            Destroy(imgRecord);
        }

        // The total race time is the sum of all recorded lap times.
        float t = 0.0f;
        foreach (var rt in r.timeRecords)
        {
            t += rt;
        }
        string timeStr;
        if (((int)t) <= 0)
        {
            timeStr = i18n.GetString(330);
        }
        else
        {
            timeStr = Utils.ConvertTime2String(t);
        }

        // A time is shown when the racer finished all rounds within the time limit, or ranks above
        // the hero; rank mode has no time limit. Example: Round 3, currentLap 3, time 95, limit
        // 90, not rank mode, index 2, heroIndex 1 gives the fail text.
        if ((r.currentLap >= info.Round
            && (t <= info.TimeLimit || info.ModeId == ModeInfoData.MODE_RANK))
            || index < heroIndex)
        {
            timeStr = Utils.ConvertTime2String(t);
            isPassSketchy = true;
        }
        else
        {
            timeStr = i18n.GetString(330);
            isPassSketchy = false;
        }

        labelTime.text = timeStr;
        
        // Every row except the last drops its bottom line.
        if (index < countTotal - 1)
        {
            Destroy(imgLineBottom);
        }

        this.rank = index + 1;
        this.time = t;
    }

    public static ItemPlayerResultWidget Create(GameObject parent, RaceRegister r, int index, int countTotal, int heroIndex)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemPlayerResult")) as GameObject;
        tree.transform.parent = parent.transform;
        tree.transform.localPosition = new Vector3(0, 80 - 40 * index, 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        tree.GetComponent<ItemPlayerResultWidget>().Init(r, index, countTotal, heroIndex);
        return tree.GetComponent<ItemPlayerResultWidget>();
    }

    public string FormatCountN2OUse
    {
        get
        {
            return FormatCountToolUse(this.player.nitroFireCount);
        }
    }

    public string FormatCountDashUse
    {
        get
        {
            return FormatCountToolUse(this.player.dashFireCount);
        }
    }

    public string FormatCountMagnetUse
    {
        get
        {
            return FormatCountToolUse(this.player.magnentFireCount);
        }
    }

    /// <summary>
    /// Sorts a use count into buckets: 0 gives "00", 1 to 3 gives "01", 4 to 9 gives "04", 10 to 19
    /// gives "10", and above 19 gives "20". For example, 5 gives "04", and negative counts fall
    /// into "01".
    /// </summary>
    private string FormatCountToolUse(int count)
    {
        if (count == 0)
        {
            return "00";
        }
        else if (count <= 3)
        {
            return "01";
        }
        else if (count <= 9)
        {
            return "04";
        }
        else if (count <= 19)
        {
            return "10";
        }
        else
        {
            return "20";
        }
    }

    public int Score
    {
        get
        {
            // Computed once from the current level's mode and then cached, so later changes to the
            // racer's counters do not show. Time and rank modes score 0.
            if (score < 0)
            {
                LevelInfo info = LevelInfoModel.GetSelected();
                switch (info.ModeId)
                {
                    case ModeInfoData.MODE_TIME:
                        score = 0;
                        break;
                    case ModeInfoData.MODE_RANK:
                        score = 0;
                        break;
                    case ModeInfoData.MODE_IMPACT:
                        score = Player.destoryCars;
                        break;
                    case ModeInfoData.MODE_COIN:
                        score = Player.coins;
                        break;
                    case ModeInfoData.MODE_SURVIVOR:
                        score = Player.lifeCount;
                        break;
                    case ModeInfoData.MODE_DRIFT:
                        score = Mathf.RoundToInt(Player.driftDistance);
                        break;
                    default:
                        score = 0;
                        break;
                }
            }
            return score;
        }
    }

    public String ResultShow
    {
        get
        {
            // A zero score shows the total time instead; for example, a coin run with no coins
            // shows its time.
            if (Score != 0)
            {
                return "" + Score;
            }
            else
            {
                return Utils.ConvertTime2String(time);
            }
        }
    }

    public RaceRegister Player
    {
        get
        {
            return player;
        }
    }

    public int Rank
    {
        get
        {
            return rank;
        }
    }

    public float Time
    {
        get
        {
            return time;
        }
    }

    public int Time2Upload
    {
        get
        {
            // Converts seconds to whole milliseconds: 12.3456 s becomes 12346.
            return Mathf.RoundToInt(time * 1000);
        }
    }

    public Boolean IsPassSketchy
    {
        get
        {
            return isPassSketchy;
        }
    }

    public LevelInfo LevelInfo
    {
        get
        {
            return info;
        }
    }
}
