/*
 * Race result screen. The caller adds one row per player with AddPlayerResult, which remembers the
 * hero's row. UpdateResult then sets the title, result and condition texts and picks which buttons
 * show. Start disables the buttons and plays the animation. After the clip's length, or
 * DURATION_ANIMATION when there is no clip, animationNotify.ShowViewAfterResult runs, and
 * EnableAllButton later binds and enables the buttons. Show4Gift and Hide4Gift hide and restore
 * the main panel around a gift popup.
 */
using UnityEngine;

/**
 * 比赛结算界面：各玩家的名次和成绩、过关结果，以及之后的按钮
 */
public class ResultView : AbstractView
{
    // 结算动画的时长，动画播完后通知 ResultAnimationNotify
    private const float DURATION_ANIMATION = 1.5f;

    private ItemPlayerResultWidget itemHero;

    public UITexture mask;

    public GameObject parentPan;
    public UISprite imgTitle;

    public GameObject panPlayerList;

    public UILabel labelResultHint;
    public UILabel labelResult;
    public UILabel labelConditionHint;
    public UILabel labelCondition;

    public LabelButtonWidget btnSuperGift;
    public LabelButtonWidget btnGetAward;
    public LabelButtonWidget btnUpgrade;
    public LabelButtonWidget btnSelectLevel;
    public LabelButtonWidget btnRetry;

    // 结算动画（动画结束的事件由它转给控制器）
    public ResultAnimationNotify animationNotify;

    public AudioClip soundWin;

    public UIEventListener.VoidDelegate delSuperGift;
    public UIEventListener.VoidDelegate delGetAward;
    public UIEventListener.VoidDelegate delUpgrade;
    public UIEventListener.VoidDelegate delSelectLevel;
    public UIEventListener.VoidDelegate delRetry;

    private void Awake()
    {
        btnSuperGift.SetLabel(StringData.STR_GIFT_SUPERPACK_TITLE);
        btnGetAward.SetLabel(StringData.STR_BTN_GET_AWARD);
        btnUpgrade.SetLabel(StringData.STR_BTN_GO_UPGRADE);
        btnSelectLevel.SetLabel(StringData.STR_BTN_GO_LEVEL);
        btnRetry.SetLabel(StringData.STR_BTN_GO_RETRY);

        btnSuperGift.Hide();
    }

    private void Start()
    {
        btnSuperGift.SetDelegate(delSuperGift);

        // 动画播完之前按钮不可用
        btnGetAward.Disabled();
        btnUpgrade.Disabled();
        btnSelectLevel.Disabled();
        btnRetry.Disabled();

        PlayAnimation();
    }

    private void PlayAnimation()
    {
        // This is the fallback when the notify object has no Animation or no clip. With a clip,
        // its own length is used, so a 2.3 s clip delays the notify by 2.3 s.
        float duration = DURATION_ANIMATION;
        Animation anim = animationNotify.GetComponent<Animation>();
        if (null != anim && null != anim.clip)
        {
            anim.Play();
            duration = anim.clip.length;
        }
        // Invoke runs on scaled time and finds the method by its name string, so
        // PlayAnimationFinished must keep that name.
        Invoke("PlayAnimationFinished", duration);
    }

    protected void PlayAnimationFinished()
    {
        animationNotify.ShowViewAfterResult();
    }

    public void AddPlayerResult(RaceRegister register, int index, int countTotal, int heroIndex)
    {
        ItemPlayerResultWidget item = ItemPlayerResultWidget.Create(panPlayerList, register, index, countTotal, heroIndex);
        // itemHero stays null when no index matches heroIndex, and UpdateRecord then does nothing.
        if (index == heroIndex)
        {
            itemHero = item;
        }
    }

    public void UpdateResult(bool isPass, string result, string condition)
    {
        bool isTest = LevelInfoModel.GetSelected().IsTestLevel;

        imgTitle.spriteName = isPass ? "img_result_win" : "img_result_lose";

        // A null result or condition blanks both its hint and its value. Test levels use the test
        // versions of the hint texts.
        if (result != null)
        {
            labelResultHint.text = i18n.GetString(isTest ? StringData.STR_RESULT_HINT_TEST : StringData.STR_RESULT_HINT);
            labelResult.text = result;
        }
        else
        {
            labelResultHint.text = string.Empty;
            labelResult.text = string.Empty;
        }

        if (condition != null)
        {
            labelConditionHint.text = i18n.GetString(isTest ? StringData.STR_RESULT_CONDITION_HINT_TEST : StringData.STR_RESULT_CONDITION_HINT);
            labelCondition.text = condition;
        }
        else
        {
            labelConditionHint.text = string.Empty;
            labelCondition.text = string.Empty;
        }

        // 过关：领奖或再次挑战；未过关：升级赛车、回关卡或再次挑战
        if (isPass)
        {
            btnGetAward.Show();
            btnUpgrade.Hide();
            btnSelectLevel.Hide();
        }
        else
        {
            btnGetAward.Hide();
            btnUpgrade.Show();
            btnSelectLevel.Show();
        }
        btnRetry.Show();
    }

    public void UpdateRecord(bool isBreak)
    {
        if (null != itemHero)
        {
            itemHero.UpdateRecord(isBreak);
        }
    }

    public void EnableAllButton()
    {
        // The delegates are bound here rather than in Start, so clicks during the animation have
        // no handler.
        btnGetAward.SetDelegate(delGetAward);
        btnUpgrade.SetDelegate(delUpgrade);
        btnSelectLevel.SetDelegate(delSelectLevel);
        btnRetry.SetDelegate(delRetry);

        btnGetAward.Enabled();
        btnUpgrade.Enabled();
        btnSelectLevel.Enabled();
        btnRetry.Enabled();
    }

    // 礼包弹出时收起过关的特效
    public void Show4Gift()
    {
        parentPan.SetActive(false);
    }

    public void Hide4Gift(GameObject button)
    {
        parentPan.SetActive(true);
    }

    public void PlaySoundWin(float[] delays)
    {
        // Each delay schedules its own play. For example, { 0, 0.5 } plays the win sound twice,
        // half a second apart.
        foreach (float delay in delays)
        {
            Invoke("PlaySoundWinInvoke", delay);
        }
    }

    protected void PlaySoundWinInvoke()
    {
        AudioUtil.PlaySoundEffect(soundWin);
    }

    public void ShowViewAfterLose(LevelInfo levelInfo)
    {
        // The buttons are enabled first. Guide levels then get the guide overlay at the mask's
        // depth, and other levels get the after-lose controller with the hero row.
        EnableAllButton();

        if (levelInfo.IsGuideLevel)
        {
            // 新手关卡：指引再次挑战
            ResultLoseGuide.Create(gameObject, mask.depth);
        }
        else
        {
            AfterLoseController.Create(gameObject, itemHero);
        }
    }

    public ItemPlayerResultWidget ItemHero
    {
        get
        {
            return itemHero;
        }
    }
}
