/*
 * Holds the generic dialog's widgets and settings. InitDialog or InitAlert stores the content, the
 * underlying controller and the extra callbacks. Start then applies the texts, hides cancel for
 * alerts and binds delConfirm, delCancel and delClose to the buttons. Text ids and sizes keep
 * their defaults until InitText or InitTextSize replaces them, and each of those calls refreshes
 * the labels at once. MoveOut plays a 0.2 s scale-out and fade, which the dialog controller waits
 * for before it removes the dialog.
 */
using UnityEngine;

/// <summary>
/// 通用对话框（Alert：只有确定按钮）
/// </summary>
public class DialogCommonView : AbstractView
{
    //---------------------------表现层---------------------------
    private CommonController commonController;

    /* 遮罩，冻结下面的界面 */
    public UITexture mask;

    /* 中心模块 */
    public GameObject panMain;

    /* 标题 */
    public UILabel title;

    /* 内容 */
    public UILabel content;

    /* 价格（AppendBuyInfo时显示） */
    public GameObject panCurrency;

    public UISprite iconCurrency;

    public UILabel labelCurrency;

    public LabelButtonWidget btnConfirm;

    public LabelButtonWidget btnCancel;

    public ImageButtonWidget btnClose;

    public UIEventListener.VoidDelegate delConfirm;

    public UIEventListener.VoidDelegate delCancel;

    public UIEventListener.VoidDelegate delClose;

    /// <summary>
    /// DisableScale clears this. When it is false, the controller removes the dialog at once
    /// without calling MoveOut.
    /// </summary>
    private bool scaleAble = true;

    private bool isAlert = false;
    //---------------------------表现层---------------------------

    //---------------------------实演---------------------------

    /**
     * 标题
     */
    private int titleId = StringData.STR_DIALOG_TITLE;

    /**
     * 确认按钮
     */
    private int confirmId = StringData.STR_DIALOG_BTN_CONFIRM;

    /**
     * 取消按钮
     */
    private int cancelId = StringData.STR_DIALOG_BTN_CANCEL;

    /// <summary>
    /// Null keeps the widget's own font size, because ShowText only applies sizes that have a
    /// value.
    /// </summary>
    private int? titleSize;

    private int? confirmSize;

    private int? cancelSize;

    //---------------------------实演---------------------------

    // 点击对话框的确定按钮后的回调
    public UIEventListener.VoidDelegate delConfirmAdditional;

    // 点击对话框的取消按钮后的回调
    public UIEventListener.VoidDelegate delCancelAdditional;

    /// <summary>
    /// The controller passed in is disabled here. The dialog controller re-enables the same stored
    /// instance through CommonController when it closes.
    /// </summary>
    public void InitDialog(CommonController commonController, string contentStr, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;

        InitContent(contentStr);

        if (null != commonController)
        {
            commonController.DisableView();
        }

        delConfirmAdditional = delConfirm;

        delCancelAdditional = delCancel;

        // Invoke runs on scaled time, so with timeScale at 0 the controller's delayed close would
        // never fire. Turning scaling off makes the dialog close immediately.
        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

    /**
     * 提示框：只有确定按钮
     */
    public void InitAlert(CommonController commonController, string contentStr, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        InitDialog(commonController, contentStr, delConfirm, delCancel);

        // This runs after InitDialog so the notice title and confirm text replace the defaults.
        // cancelId stays as it is because Start hides the cancel button.
        isAlert = true;
        titleId = StringData.STR_NOTICE_TITLE;
        confirmId = StringData.STR_NOTICE_BTN_CONFIRM;
    }

    /**
     * 文字id，null或负数不变
     */
    public void InitText(int? titleId, int? confirmId, int? cancelId)
    {
        // Example: InitText(null, 5, -1) sets only confirmId to 5. The title and cancel ids keep
        // their current values.
        if (titleId.HasValue && titleId.Value >= 0)
        {
            this.titleId = titleId.Value;
        }

        if (confirmId.HasValue && confirmId.Value >= 0)
        {
            this.confirmId = confirmId.Value;
        }

        if (cancelId.HasValue && cancelId.Value >= 0)
        {
            this.cancelId = cancelId.Value;
        }

        ShowText();
    }

    /**
     * 文字大小，null或负数不变
     */
    public void InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        if (titleSize.HasValue && titleSize.Value >= 0)
        {
            this.titleSize = titleSize;
        }

        if (confirmSize.HasValue && confirmSize.Value >= 0)
        {
            this.confirmSize = confirmSize;
        }

        if (cancelSize.HasValue && cancelSize.Value >= 0)
        {
            this.cancelSize = cancelSize;
        }

        ShowText();
    }

    public void InitContent(string contentStr)
    {
        content.text = contentStr;
    }

    /**
     * 显示价格
     */
    public void AppendBuyInfo(BuyInfo info)
    {
        if (null == info)
        {
            return;
        }
        panCurrency.SetActive(true);
        // The currency type is compared with the enum names as strings. Any type other than COI or
        // DIA hides the icon and adds the text of string id 574 after the amount.
        if (info.TypeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
        {
            iconCurrency.gameObject.SetActive(true);
            iconCurrency.spriteName = GameData.ItemImgEnum.item_coin.ToString();
            labelCurrency.text = info.Currency.ToString();
        }
        else if (info.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            iconCurrency.gameObject.SetActive(true);
            iconCurrency.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
            labelCurrency.text = info.Currency.ToString();
        }
        else
        {
            iconCurrency.gameObject.SetActive(false);
            labelCurrency.text = info.Currency + i18n.GetString(574);
        }
    }

    public void DisableScale()
    {
        // Both the widget's flag and this one are cleared. ScaleAble reports this one to the
        // controller.
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }

    private void ShowText()
    {
        title.text = i18n.GetString(titleId);
        btnConfirm.SetLabel(confirmId);
        btnCancel.SetLabel(cancelId);
        if (titleSize.HasValue)
        {
            title.fontSize = titleSize.Value;
        }
        if (confirmSize.HasValue)
        {
            btnConfirm.SetLabelSize(confirmSize.Value);
        }
        if (cancelSize.HasValue)
        {
            btnCancel.SetLabelSize(cancelSize.Value);
        }
    }

    private void Awake()
    {
        // The price row starts hidden, and only AppendBuyInfo shows it.
        panCurrency.SetActive(false);
    }

    private void Start()
    {
        ShowText();

        if (isAlert)
        {
            btnCancel.gameObject.SetActive(false);
            // This centres the single confirm button horizontally and keeps its y and z.
            btnConfirm.transform.localPosition = new Vector3(0f, btnConfirm.transform.localPosition.y, btnConfirm.transform.localPosition.z);
        }

        btnConfirm.SetDelegate(delConfirm);
        btnCancel.SetDelegate(delCancel);
        btnClose.SetDelegate(delClose);
    }

    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();

        // Each call adds a new TweenAlpha. Its 0.2 s length matches the controller's Invoke delay.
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
