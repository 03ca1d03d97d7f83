/*
 * Runs the generic dialog. Awake points the view's confirm, cancel and close delegates at this
 * controller and disables the store and level views beneath it. Every handler goes through Release
 * first. Release lets only the first click through, restores the views underneath, then removes
 * the dialog after the 0.2 s fade, or at once when scaling is off. The view's extra callbacks run
 * only after that, so they can safely open another dialog. The Init methods forward to the view
 * and return this so calls can be chained.
 */
using UnityEngine;

/// <summary>
/// 通用对话框：标题、内容、确定和取消（关闭）按钮
/// </summary>
public class DialogCommonController : AbstractController
{
    //---------------------------表现层---------------------------
    private DialogCommonView dialogCommonView;
    //---------------------------表现层---------------------------

    private bool isClosing = false;

    /// <summary>
    /// The delegates are set here, before the view's Start binds them to the buttons. Close behaves
    /// like cancel unless ReverseDelClose changes it.
    /// </summary>
    private void Awake()
    {
        dialogCommonView = GetComponent<DialogCommonView>();

        dialogCommonView.delConfirm = new UIEventListener.VoidDelegate(Confirm);

        dialogCommonView.delCancel = new UIEventListener.VoidDelegate(Cancel);

        dialogCommonView.delClose = new UIEventListener.VoidDelegate(Cancel);

        DisableStoreView();

        DisableLevelView();
    }

    public DialogCommonView View
    {
        get { return dialogCommonView; }
    }

    /**
     * 关闭（返回键、关闭按钮）时：isJustClose只关闭，否则当作确定
     */
    public DialogCommonController ReverseDelClose(bool isJustClose)
    {
        if (isJustClose)
        {
            dialogCommonView.delClose = new UIEventListener.VoidDelegate(CloseWithoutDoAnything);
        }
        else
        {
            dialogCommonView.delClose = new UIEventListener.VoidDelegate(Confirm);
        }
        // The button is rebound here because the view's Start may already have bound the previous
        // delegate to btnClose.
        if (null != dialogCommonView.btnClose)
        {
            dialogCommonView.btnClose.SetDelegate(dialogCommonView.delClose);
        }

        return this;
    }

    public DialogCommonController InitText(int? titleId, int? confirmId, int? cancelId)
    {
        dialogCommonView.InitText(titleId, confirmId, cancelId);

        return this;
    }

    public DialogCommonController InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        dialogCommonView.InitTextSize(titleSize, confirmSize, cancelSize);

        return this;
    }

    public DialogCommonController InitContent(string contentStr)
    {
        dialogCommonView.InitContent(contentStr);

        return this;
    }

    public DialogCommonController AppendBuyInfo(BuyInfo info)
    {
        dialogCommonView.AppendBuyInfo(info);

        return this;
    }

    public DialogCommonController DisableScale()
    {
        dialogCommonView.DisableScale();

        return this;
    }

    private void Confirm(GameObject button)
    {
        // Release returns false while a close is already under way, so a double tap cannot run the
        // confirm callback twice.
        if (Release())
        {
            if (dialogCommonView.delConfirmAdditional != null)
            {
                dialogCommonView.delConfirmAdditional(button);
            }
        }
    }

    private void Cancel(GameObject button)
    {
        if (Release())
        {
            if (dialogCommonView.delCancelAdditional != null)
            {
                dialogCommonView.delCancelAdditional(button);
            }
        }
    }

    private void CloseWithoutDoAnything(GameObject button)
    {
        Release();
    }

    /**
     * 恢复下面的界面并关闭，回调在这之后（回调可能再打开对话框）；已经在关闭的返回false
     */
    private bool Release()
    {
        if (isClosing)
        {
            return false;
        }
        isClosing = true;

        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }

        EnableStoreView();

        EnableLevelView();

        Close();

        return true;
    }

    private void Close()
    {
        if (dialogCommonView.ScaleAble)
        {
            dialogCommonView.MoveOut();

            // Invoke finds the method by its name string, so renaming CloseInvoke would break the
            // delayed close. The 0.2 s delay matches the fade in MoveOut.
            Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            CloseInvoke();
        }
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public override void Back(GameObject button)
    {
        // The back key follows whatever delClose points to now, so ReverseDelClose changes the
        // back key's behaviour as well.
        dialogCommonView.delClose(button);
    }
}
