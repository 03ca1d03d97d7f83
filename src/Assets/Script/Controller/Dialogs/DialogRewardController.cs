/*
 * Controls the reward dialog. Awake points the close action at Cancel and hides the store and
 * level views, and the chainable Init methods pass setup through to the view and return this.
 * Confirm and Cancel both re-enable the common controller's view, run the matching extra callback
 * from the view, re-enable the store and level views, then close. Closing removes the object,
 * after a 0.2-second exit animation when the view can scale.
 */
using UnityEngine;

/// <summary>
/// 简易对话框
/// </summary>
public class DialogRewardController : AbstractController
{
    //---------------------------表现层---------------------------
    private DialogRewardView dialogRewardView;
    //---------------------------表现层---------------------------
    
    private void Awake()
    {
        dialogRewardView = GetComponent<DialogRewardView>();
        
        dialogRewardView.delClose = new UIEventListener.VoidDelegate(Cancel);

        DisableStoreView();

        DisableLevelView();
    }

    public DialogRewardView View
    {
        get { return dialogRewardView; }
    }

    private void Start()
    {
    }

    /// <summary>
    /// Swaps what the close action does: true only closes, false confirms. The view copies delClose
    /// into its close button in its own Start, so this must run before then for the button to
    /// change; Back reads delClose on each call.
    /// </summary>
    public DialogRewardController ReverseDelClose(bool isJustClose)
    {
        if (isJustClose)
        {
            dialogRewardView.delClose = new UIEventListener.VoidDelegate(CloseWithoutDoAnything);
        }
        else
        {
            dialogRewardView.delClose = new UIEventListener.VoidDelegate(Confirm);
        }

        return this;
    }

    public DialogRewardController InitText(int? titleId, int? confirmId, int? cancelId)
    {
        dialogRewardView.InitText(titleId, confirmId, cancelId);

        return this;
    }

    public DialogRewardController InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        dialogRewardView.InitTextSize(titleSize, confirmSize, cancelSize);
        
        return this;
    }

    public DialogRewardController InitContent(string contentStr)
    {
        dialogRewardView.InitContent(contentStr);
        
        return this;
    }

    public DialogRewardController DisableScale()
    {
        dialogRewardView.DisableScale();
        
        return this;
    }

    /// <summary>
    /// Confirms with a null button, so the extra confirm callback receives null.
    /// </summary>
    public void OnPhonenoEdit()
    {
        Confirm(null);
    }

    private void Confirm(GameObject button)
    {
        if (null != dialogRewardView.CommonController)
        {
            dialogRewardView.CommonController.EnableView();
        }
        
        if (dialogRewardView.delConfirmAdditional != null)
        {
            dialogRewardView.delConfirmAdditional(button);
        }

        EnableStoreView();

        EnableLevelView();

        Close();
    }

    private void Cancel(GameObject button)
    {
        if (null != dialogRewardView.CommonController)
        {
            dialogRewardView.CommonController.EnableView();
        }

        if (dialogRewardView.delCancelAdditional != null)
        {
            dialogRewardView.delCancelAdditional(button);
        }

        EnableStoreView();

        EnableLevelView();

        Close();
    }
    
    /// <summary>
    /// Same as Cancel, but runs no extra callback.
    /// </summary>
    private void CloseWithoutDoAnything(GameObject button)
    {
        if (null != dialogRewardView.CommonController)
        {
            dialogRewardView.CommonController.EnableView();
        }
        
        EnableStoreView();
        
        EnableLevelView();
        
        Close();
    }

    private void Close()
    {
        if (dialogRewardView.ScaleAble)
        {
            dialogRewardView.MoveOut();
            
            // The delay matches the 0.2 s fade in the view's MoveOut.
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
        dialogRewardView.delClose(button);
    }
}
