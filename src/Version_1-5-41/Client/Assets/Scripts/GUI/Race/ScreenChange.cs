/*
 * Plays a one-shot flash on this object's UITexture. Enabling it starts alpha at 0.1 and raises it
 * at 4 per real second until it reaches 1. It then lowers alpha at the same rate and deactivates
 * the object once alpha drops below zero. Timing uses realtimeSinceStartup, so the flash runs the
 * same whatever Time.timeScale is.
 */
using UnityEngine;

/// <summary>
/// 闪屏效果脚本
/// </summary>
public class ScreenChange : MonoBehaviour
{
    private UITexture screenBackground;  //屏幕背景texture

    private float lastTime;     //lastframe
    private float step = 6f;    //alpha加减速度

    void Awake()
    {
        screenBackground = gameObject.GetComponent<UITexture>();
    }

    //组件启用是，alpha赋值为0.1 开始闪烁
    void OnEnable()
    {                  
        // Resetting lastTime keeps time spent disabled out of the first step, and resetting step
        // makes every flash start by rising.
        lastTime = Time.realtimeSinceStartup;                                  
        screenBackground.alpha = 0.1f;
        step = 4;
    }

    //更新alpha
    void Update()
    {     
        float nowTime = Time.realtimeSinceStartup;
        float passTime = nowTime - lastTime;
        screenBackground.alpha = screenBackground.alpha + passTime * step;
        //alpha >1 减速
        if (screenBackground.alpha >= 1f && step > 0)
        {
            step = -step;
        }
        //alpha <0 物体隐藏
        else if (screenBackground.alpha < 0 && step < 0)
        {
            screenBackground.cachedGameObject.SetActive(false);
        }

        lastTime = nowTime;
    }

    /// <summary>
    /// 显示屏幕闪烁效果，在组件启用时OnEnable以及update中处理
    /// </summary>
    public void ShowScreenFlash()
    {
        // Restarts the flash only if the object was inactive, since OnEnable does the reset.
        gameObject.SetActive(true);
    }

}
