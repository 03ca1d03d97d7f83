/*
 * Holds the loading dialog's widgets and settings: its message, whether it may be closed, and
 * whether it animates out. It spins the loading icon each physics step and plays a scale-and-fade
 * exit on request.
 */
using UnityEngine;

public class DialogLoadingView : AbstractView
{

    private CommonController commonController;

    private bool closeAble;

    /* 点击空白处关闭用 */
    public GameObject mask;

    /* 中心模块 */
    public GameObject panMain;

    public UILabel content;

    public UISprite iconLoading;

    private bool scaleAble = true;
    

    public UIEventListener.VoidDelegate delClose;

    public void Init(CommonController commonController, string msg, bool closeAble)
    {
        this.commonController = commonController;

        this.closeAble = closeAble;

        content.text = msg;

        // A 0.2 s delayed close runs on scaled time and would be slowed or stopped here, so
        // scaling is switched off and the controller closes at once.
        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

    /// <summary>
    /// delClose is read here rather than in Init, because the controller sets it in its Awake,
    /// which runs before this Start.
    /// </summary>
    private void Start()
    {
        //给模板添加UIEventListener和回调函数Close 
        UIEventListener.Get(mask).onClick = delClose;
    }

    /**
     * 不缩放
     */
    public void DisableScale()
    {
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }

    private void FixedUpdate()
    {
        iconLoading.gameObject.transform.Rotate(0, 0, -1);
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

    /** getters **/

    public CommonController CommonController
    {
        get { return commonController; }
    }

    public bool ScaleAble
    {
        get { return scaleAble; }
    }

    //是否可以关闭
    public bool CloseAble
    {
        get { return closeAble; }
    }
    
}
