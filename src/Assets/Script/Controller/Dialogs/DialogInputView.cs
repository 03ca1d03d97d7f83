/*
 * Input dialog view. InitDialog sets the prompt, the default value and the confirm callback, and
 * disables the underlying controller. Start binds the buttons and focuses the field. The confirm
 * callback reads the entered value back from inputPhoneno.
 */
using UnityEngine;

/// <summary>
/// 输入对话框：提示文字和一个输入框
/// </summary>
public class DialogInputView : AbstractView
{
    //---------------------------表现层---------------------------
    private CommonController commonController;

    /* 遮罩，冻结下面的界面 */
    public UITexture mask;

    /* 中心模块 */
    public GameObject panMain;

    /* 提示文字 */
    public UILabel title;

    /* 输入框 */
    public UIInput inputPhoneno;

    public LabelButtonWidget btnConfirm;

    public ImageButtonWidget btnClose;

    public UIEventListener.VoidDelegate delConfirm;

    public UIEventListener.VoidDelegate delClose;

    private bool scaleAble = true;
    //---------------------------表现层---------------------------

    // 点击对话框的确定按钮后的回调
    public UIEventListener.VoidDelegate delConfirmAdditional;

    public void InitDialog(CommonController commonController, string titleStr, string defaultValue, UIEventListener.VoidDelegate delConfirm)
    {
        this.commonController = commonController;

        title.text = titleStr;

        inputPhoneno.value = defaultValue;

        if (null != commonController)
        {
            commonController.DisableView();
        }

        delConfirmAdditional = delConfirm;

        // Invoke runs on scaled time, so when timeScale is below 1 scaling is turned off and the
        // controller closes without waiting.
        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

    public void DisableScale()
    {
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }

    private void Start()
    {
        btnConfirm.SetLabel(StringData.STR_DIALOG_BTN_CONFIRM);
        btnConfirm.SetDelegate(delConfirm);
        btnClose.SetDelegate(delClose);
        // Selecting the field in Start gives it focus as soon as the dialog appears.
        inputPhoneno.selected = true;
    }

    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();

        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();

        // The 0.2 s fade matches the controller's Invoke delay before Remove.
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
