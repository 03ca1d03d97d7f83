/*
 * Shows win rewards: earned medals, a counted-up coin total and, when the level has award data,
 * treasure slots. Init runs UpdateMedal, UpdateCoin and UpdateTreasure. UpdateCoin credits the
 * total at once, then delayed Invoke calls add award rows one by one, each raising coinCount and
 * restarting the count-up that Update draws. Opening every medal-backed treasure triggers
 * CheckTreasureAllOpened, which shows the buttons, may start a guide or gift, and fires
 * delNormalTreasureAllOpened. The guide entry points disable all treasures and re-enable them
 * after a delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultAfterWinView : AbstractView
{

    private const float DURATION_COIN = 1.0f;

    private float elapsed = 0;
    /// <summary>
    /// Non-null only while a count-up runs; Update clears it once DURATION_COIN has passed.
    /// </summary>
    private int? coinStart = null;
    private int coinOffset = 0;
    private int coinFinal = 0;
    private int coinCount = 0;

    private ResultInfo resultInfo;
    private int countCoinTotal = 0;

    private int countTreasureOpened = 0;
    private List<ItemResultAwardTreasureWidget> treasureNormalList;
    private ItemResultAwardTreasureWidget treasureSpecial;

    public GameObject panel;
    public UITexture mask;

    public UILabel labelTitle;

    public UILabel labelItemMedal;
    public List<GameObject> medalList;
    public UILabel labelCondition;

    public UILabel labelItemCoin;
    public UILabel labelCoin;

    public GameObject panCoinList;
    public GameObject panTreasure;

    public LabelButtonWidget btnMain;
    public LabelButtonWidget btnContinue;

    public UIEventListener.VoidDelegate delMain;
    public UIEventListener.VoidDelegate delContinue;

    public Constant.VoidVoidDelegate delNormalTreasureAllOpened;

    private void Awake()
    {
        labelTitle.text = i18n.GetString(350);

        labelItemMedal.text = i18n.GetString(351);

        labelItemCoin.text = i18n.GetString(355);

        btnMain.SetLabel(363);
        btnContinue.SetLabel(i18n.GetString(364));

        if (GameSettings.SoundSwitch == 0)
        {
            foreach (GameObject item in medalList)
            {
                item.GetComponent<AudioSource>().volume = 0;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (coinStart != null)
        {
            elapsed += Time.deltaTime;

            if (elapsed < DURATION_COIN)
            {
                // Moves linearly from coinStart by coinOffset. Counting from 0 by 120, the label
                // reads about 60 halfway through the second. The final frame writes coinFinal
                // exactly, so rounding cannot leave the label short.
                labelCoin.text = Mathf.RoundToInt(Easing.Linear(elapsed, (float)coinStart, (float)coinOffset, DURATION_COIN)).ToString();
            }
            else
            {
                labelCoin.text = coinFinal.ToString();

                elapsed = 0;
                coinStart = null;
            }
        }
    }

    public void Init(ResultInfo info)
    {
        resultInfo = info;

        UpdateMedal();
        UpdateCoin();

        // Buttons are hidden only when treasures exist, and CheckTreasureAllOpened shows them
        // again. delMain and delContinue are read here, so they must be assigned before Init.
        if (resultInfo.LevelInfo.AwardInfo != null)
        {
            UpdateTreasure();

            btnMain.Hide();
            btnContinue.Hide();
        }

        btnMain.SetDelegate(delMain);
        btnContinue.SetDelegate(delContinue);
    }

    private void UpdateMedal()
    {
        int count = resultInfo.CountMedal;
        // At 3 medals the condition text is removed. Otherwise medal objects from index count
        // onward are destroyed; 1 medal removes medalList[1] and later entries.
        if (count >= 3)
        {
            Object.Destroy(labelCondition.gameObject);
        }
        else
        {
            for (int i = count; i < medalList.Count; i++)
            {
                Object.Destroy(medalList[i]);
            }

            labelCondition.text = resultInfo.LevelInfo.GetConditionShowByIndex(0) + " " + i18n.GetString(352);
        }
    }

    private void UpdateCoin()
    {
        int coinRank = resultInfo.CoinRank;
        int coinBreak = resultInfo.CoinBreak;
        int countCoinPickup = resultInfo.CountCoinPickup;

        // For example, 100 rank + 50 record + 30 pickup with an addition of 0.1 gives round(180 ×
        // 1.1) = 198. It is credited now, before any animation.
        countCoinTotal = Mathf.RoundToInt((coinRank + coinBreak + countCoinPickup) * (1.0f + AssistantInfoModel.CurrentAssistantInfo.AdditionCoin));

        GameSettings.AddCountCoin(countCoinTotal);

        // Waits 0.42 s per medal, so 1.26 s for 3.
        Invoke("UpdateCoinInvoke", 0.42f * resultInfo.CountMedal);
    }

    protected void UpdateCoinInvoke()
    {
        if (resultInfo.CoinRank > 0)
        {
            ShowResultAwardRank();
        }

        // The rank row appears at once. Break, pickup and addition follow one second apart, and
        // absent rows take no slot: with no break award, pickup shows at 1 s and addition at 2 s.
        // Invoke uses method names, so those names must stay in step.
        float s = 1.0f;

        if (resultInfo.CoinBreak > 0)
        {
            Invoke("ShowResultAwardBreak", s);
            s++;
        }

        if (resultInfo.CountCoinPickup > 0)
        {
            Invoke("ShowResultAwardPickup", s);
            s++;
        }

        if (AssistantInfoModel.CurrentAssistantInfo.AdditionCoin.CompareTo(0.0f) > 0)
        {
            Invoke("ShowResultAwardAddition", s);
        }
    }

    private void UpdateTreasure()
    {
        treasureNormalList = new List<ItemResultAwardTreasureWidget>();

        bool isValid = false;
        TreasureInfo treasureInfo = null;
        Constant.VoidVoidDelegate delOpenCheck = null;

        // Slot i is live only when i < CountMedal. On a non-battle level, a live slot whose medal
        // was already held before (i < CountMedalOld) gives DefaultAwardCoin instead of a random
        // treasure. With old 2 and new 3, slots 0 and 1 give coins and slot 2 a random treasure.
        for (int i = 0; i < 3; i++)
        {
            if (i < resultInfo.CountMedal)
            {
                isValid = true;

                delOpenCheck = CheckTreasureAllOpened;

                if (i < resultInfo.CountMedalOld && !resultInfo.LevelInfo.IsBattleLevel)
                {
                    treasureInfo = new TreasureInfo(null, null, GameData.ItemTypeEnum.coin.ToString(), resultInfo.LevelInfo.AwardInfo.DefaultAwardCoin, 100);
                }
                else
                {
                    treasureInfo = resultInfo.LevelInfo.AwardInfo.RandomNormalTreasure;
                }
            }
            else
            {
                isValid = false;

                treasureInfo = null;

                delOpenCheck = null;
            }

            ItemResultAwardTreasureWidget w = ItemResultAwardTreasureWidget.Create(GetComponent<ResultAfterWinController>(), panTreasure, i, isValid, treasureInfo, resultInfo.LevelInfo, delOpenCheck);
            // Create can return null, so the list may hold fewer than three widgets.
            if (w != null)
            {
                treasureNormalList.Add(w);
            }
        }

        isValid = true;

        treasureInfo = resultInfo.LevelInfo.AwardInfo.RandomSpecialTreasure;

        delOpenCheck = null;

        // Slot 3 is the special treasure. It is always live and has no open check, so it never
        // counts toward IsTreasureAllOpened.
        treasureSpecial = ItemResultAwardTreasureWidget.Create(GetComponent<ResultAfterWinController>(), panTreasure, 3, isValid, treasureInfo, resultInfo.LevelInfo, delOpenCheck);
    }

    public bool IsTreasureAllOpened()
    {
        // Only live normal slots carry the open check, so this turns true once as many have been
        // opened as medals were earned.
        return countTreasureOpened >= resultInfo.CountMedal;
    }

    private void CheckTreasureAllOpened()
    {
        countTreasureOpened++;

        if (IsTreasureAllOpened())
        {
            if (GuideConstant.NeedShowGuideThree())
            {
                btnMain.Disabled(false);
                btnContinue.Disabled(false);

                ResultRewardGuide4Assistant.Create(panel, mask.depth);
            }
            else
            {
                if (GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, true))
                {
                    btnMain.Disabled(false);
                    btnContinue.Disabled(false);

                    Invoke("ShowGift", 2.0f);
                }
            }

            // The buttons hidden in Init reappear here, whether or not a guide or gift was
            // started.
            btnMain.Show();
            btnContinue.Show();

            if (delNormalTreasureAllOpened != null)
            {
                delNormalTreasureAllOpened();
            }
        }
    }

    protected void ShowGift()
    {
        GiftController.Create(null, GetComponent<ResultAfterWinController>(), null, GiftInfoModel.GetGiftInfoById((int)resultInfo.LevelInfo.GiftId), null, mask.depth, null, null, null, true);
        Invoke("ShowGiftInvoke", 0.2f);
    }

    protected void ShowGiftInvoke()
    {
        btnMain.Enabled(false);
        btnContinue.Enabled(false);
    }

    private void ShowResultAwardRank()
    {
        ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(356), resultInfo.CoinRank.ToString());

        coinCount = resultInfo.CoinRank;

        IncreaseCoin();
    }

    protected void ShowResultAwardBreak()
    {
        ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(357), resultInfo.CoinBreak.ToString());

        coinCount += resultInfo.CoinBreak;

        IncreaseCoin();
    }

    protected void ShowResultAwardPickup()
    {
        ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(358), resultInfo.CountCoinPickup.ToString());

        coinCount += resultInfo.CountCoinPickup;

        IncreaseCoin();
    }

    protected void ShowResultAwardAddition()
    {
        ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(359), string.Format("+{0:F1}%", AssistantInfoModel.CurrentAssistantInfo.AdditionCoin * 100.0f));

        // Applies the addition to the running sum with the same rounding as UpdateCoin, so the
        // label ends on countCoinTotal once every row has shown.
        coinCount = Mathf.RoundToInt(coinCount * (1.0f + AssistantInfoModel.CurrentAssistantInfo.AdditionCoin));

        IncreaseCoin();
    }

    /// <summary>
    /// Each step counts up from the previous final value to the new coinCount, for example 120 to
    /// 170 after a break award of 50.
    /// </summary>
    private void IncreaseCoin()
    {
        elapsed = 0;
        coinStart = coinFinal;
        coinFinal = coinCount;
        coinOffset = coinFinal - (int)coinStart;
    }

    public void ShowGuideResultReward(string invokeName)
    {
        foreach (ItemResultAwardTreasureWidget w in treasureNormalList)
        {
            w.Disabled();
        }

        treasureSpecial.Disabled();

        // Waits 0.5 s per normal treasure, then invokes invokeName, which must name one of the
        // Invoke methods below that re-enable the treasures.
        Invoke(invokeName, 0.5f * treasureNormalList.Count);
    }

    protected void ShowGuideResultRewardInvoke()
    {
        ResultRewardGuide.Create(panel, mask.depth);

        EnabledTreasures();
    }

    protected void ShowGuideResultReward4AssistantInvoke()
    {
        ResultRewardGuide4Assistant.Create(panel, mask.depth);

        EnabledTreasures();
    }

    protected void ShowGuideSimpleResultWinInvoke()
    {
        SimpleResultWinGuide.Create(panel, mask.depth, this, EnabledTreasures);

        // EnabledTreasures runs now and is also handed to the guide as a callback.
        EnabledTreasures();
    }

    protected void EnabledTreasures()
    {
        foreach (ItemResultAwardTreasureWidget w in treasureNormalList)
        {
            w.Enabled();
        }

        treasureSpecial.Enabled();
    }

    public List<ItemResultAwardTreasureWidget> TreasureNormalList
    {
        get
        {
            return this.treasureNormalList;
        }
    }

    public ItemResultAwardTreasureWidget TreasureSpecial
    {
        get
        {
            return this.treasureSpecial;
        }
    }
}
