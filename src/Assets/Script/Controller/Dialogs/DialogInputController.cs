/*
 * Controls the input dialog in the same way as the generic dialog controller. Awake wires confirm
 * and close and disables the store and level views. Release runs only once thanks to isClosing: it
 * restores the underlying views and removes the dialog after the 0.2 s fade or at once. Only
 * confirm runs a callback, and only when Release succeeded. Close and the back key just release.
 */
using UnityEngine;

/// <summary>
/// 输入对话框：确定时回调（回调里从View取输入的值），关闭时什么都不做
/// </summary>
public class DialogInputController : AbstractController
{
    //---------------------------表现层---------------------------
    private DialogInputView dialogInputView;
    //---------------------------表现层---------------------------

    private bool isClosing = false;

    private void Awake()
    {
        dialogInputView = GetComponent<DialogInputView>();

        dialogInputView.delConfirm = new UIEventListener.VoidDelegate(Confirm);

        dialogInputView.delClose = new UIEventListener.VoidDelegate(Cancel);

        DisableStoreView();

        DisableLevelView();
    }

    public DialogInputView View
    {
        get { return dialogInputView; }
    }

    private void Confirm(GameObject button)
    {
        // The && order matters: Release must run even when no callback is set.
        if (Release() && dialogInputView.delConfirmAdditional != null)
        {
            dialogInputView.delConfirmAdditional(button);
        }
    }

    private void Cancel(GameObject button)
    {
        Release();
    }

    /**
     * 恢复下面的界面并关闭；已经在关闭的返回false
     */
    private bool Release()
    {
        if (isClosing)
        {
            return false;
        }
        isClosing = true;

        if (null != dialogInputView.CommonController)
        {
            dialogInputView.CommonController.EnableView();
        }

        EnableStoreView();

        EnableLevelView();

        if (dialogInputView.ScaleAble)
        {
            dialogInputView.MoveOut();

            Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            CloseInvoke();
        }

        return true;
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public override void Back(GameObject button)
    {
        dialogInputView.delClose(button);
    }
}
