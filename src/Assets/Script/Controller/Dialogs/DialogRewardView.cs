/*
 * Shows a reward result. InitDialog fills the finishing place with its match mode, the prize from
 * BattleRewardController and the phone number from an EntityReward. It also hides the common
 * controller's view and stores the confirm and cancel callbacks the controller runs. Start, which
 * runs after setup, writes the title and hands delClose to the close button. MoveOut plays the
 * scale-and-fade exit the controller waits for.
 */
using UnityEngine;
using System;

/// <summary>
/// 恭喜领奖领取成功alert对话框
/// </summary>
public class DialogRewardView : AbstractView
{
    private string titleStr;
    
    //---------------------------表现层---------------------------
    private CommonController commonController;

    public UITexture mask;

    /* 中心模块 */
    public GameObject panMain;

    /* 标题 */
    public UILabel title;

    public UILabel labelPosition;

    public UILabel labelReward;

    public UILabel labelPhoneno;
    
    public ImageButtonWidget btnClose;

    public UIButton btnEdit;
    
    public UIEventListener.VoidDelegate delClose;

    private bool scaleAble = true;
    
    //---------------------------表现层---------------------------
    
    //---------------------------实演---------------------------

    /**
     * 标题
     */
    private int titleId = 524;

    /**
     * 确认按钮
     */
    private int confirmId = 526;
    
    /**
     * 取消按钮
     */
    private int cancelId = 527;

    //---------------------------实演---------------------------
    
    // 点击对话框的确定按钮后的回调
    public UIEventListener.VoidDelegate delConfirmAdditional;
    
    // 点击对话框的取消按钮后的回调
    public UIEventListener.VoidDelegate delCancelAdditional;
    
    public void InitDialog(CommonController commonController, EntityReward reward,UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;

        // InitDialog always sets a title string, so after it Start shows this text instead of the
        // i18n title.
        InitTitle("恭喜获奖");
        // pos is zero-based, so pos 0 shows as place 1, while the prize lookup gets the raw pos.
        labelPosition.text = string.Format("您在{0}赛中获得的名次是：第{1}名", ModeTypeName(reward.matchType), reward.pos + 1);
        labelReward.text = string.Format("获得的实物奖励为：{0}", BattleRewardController.GetGiftContent(reward.pos));

        labelPhoneno.text = string.Format("您的手机号码是：{0}", reward.phoneno);

        // Hidden here and shown again by the controller's Confirm, Cancel or close-only handler.
        if (null != commonController)
        {
            commonController.DisableView();
        }

        delConfirmAdditional = delConfirm;

        delCancelAdditional = delCancel;
        
        // Turns off the exit animation while time is slowed or paused, because the controller's
        // 0.2 s delayed removal uses scaled time.
        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

    /// <summary>
    /// Maps match types 1, 2 and 3 to mode names. Any other value gives an empty string, leaving
    /// the mode blank in the place line.
    /// </summary>
    private string ModeTypeName(int modeType)
    {
        switch (modeType)
        {
            case 1: 
                return "时间";
            case 2: 
                return "撞击";
            case 3: 
                return "漂移";
        }
        return String.Empty;
    }
    
    public void InitAlert(CommonController commonController,EntityReward reward, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        InitDialog(commonController, reward, delConfirm, delCancel);
    }

    /// <summary>
    /// A null argument keeps the current id.
    /// </summary>
    public void InitText(int? titleId, int? confirmId, int? cancelId)
    {
        if (titleId.HasValue)
        {
            this.titleId = titleId.Value;
        }
        
        if (confirmId.HasValue)
        {
            this.confirmId = confirmId.Value;
        }
        
        if (cancelId.HasValue)
        {
            this.cancelId = cancelId.Value;
        }
    }

    public void InitTitle(string str)
    {
        titleStr = str;
    }

    /// <summary>
    /// A null title size keeps the label's current size.
    /// </summary>
    public void InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        if (titleSize.HasValue)
        {
            title.fontSize = titleSize.Value;
        }
    }

    public void InitContent(string contentStr)
    {
    }

    public void DisableScale()
    {
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }

    private void Start()
    {
        //标题文字赋值
        if (titleStr != null)
        {
            title.text = titleStr;
        }
        else
        {
            title.text = i18n.GetString(titleId);
        }
        
        // delClose is read once here, so later changes reach Back but not this button.
        btnClose.SetDelegate(delClose);
    }
    
    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();
        
        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();

        tweenAlpha.from = 1;
        tweenAlpha.to = 0;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }

    public CommonController CommonController
    {
        get { return commonController; }
    }

    public bool ScaleAble
    {
        get { return scaleAble; }
    }
}
