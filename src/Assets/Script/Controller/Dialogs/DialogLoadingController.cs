/*
 * Runs a loading dialog that hides the store, level and car views on start and closes on back or
 * mask click only when the view allows it. It can also confirm itself after a countdown. Closing
 * re-enables the common controller's view and the store and level views, then removes the object,
 * after a 0.2-second exit animation when the view can scale.
 */
using UnityEngine;

/**
 * loading对话框
 */
   
public class DialogLoadingController : AbstractController
{   
    private DialogLoadingView dialogLoadingView;

    private UIEventListener.VoidDelegate delAutoConfirm = null;

	private float autoCloseTime = 0;

    private float dialogShowTime;
    
    private void Awake()
    {
        dialogLoadingView = GetComponent<DialogLoadingView>();

        dialogLoadingView.delClose = new UIEventListener.VoidDelegate(Cancel);
    }
    
    private void Start () {
        DisableStoreView();

        DisableLevelView();

        DisableCarView();
    }

    // 经过autoCloseTime秒后自动确定
	private void LateUpdate()
	{
	    // NGUI's RealTime.deltaTime ignores Time.timeScale, so the countdown runs even while the
	    // game is paused. For example, SetAutoClose(3, cb) fires after about three real seconds;
	    // autoCloseTime is then negative, so the check keeps it from firing again.
	    var delta = RealTime.deltaTime;
	    if (delAutoConfirm != null && autoCloseTime > 0)
        {
			autoCloseTime -= delta;
			if (autoCloseTime < 0)
            {
				AutoConfirm();	
			}
		}
	}

    private void Cancel(GameObject button)
    {
        if (dialogLoadingView.CloseAble)
        {
            Close();
        }
        else
        {
            Debug.Log("back");
        }
    }
    
    public void Close()
    {
        if (null != dialogLoadingView.CommonController)
        {
            dialogLoadingView.CommonController.EnableView();
        }
        
        EnableStoreView();

        EnableLevelView();
        
        if (dialogLoadingView.ScaleAble)
        {
            dialogLoadingView.MoveOut();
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
        dialogLoadingView.delClose(button);
    }

    /*
     * 自动确定
     */
    public void SetAutoClose(int autoCloseTime, UIEventListener.VoidDelegate callback)
    {
        if (autoCloseTime > 0 && null != callback) {
            delAutoConfirm = callback;
            this.autoCloseTime = autoCloseTime;
        }
    }

    protected void AutoConfirm()
    {
        Close();
        delAutoConfirm(null);
    }
}
