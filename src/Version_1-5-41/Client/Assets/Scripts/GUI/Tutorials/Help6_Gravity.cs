/*
 * Tip for tilt steering, active only while the gravity control way is in use. It shows a single
 * tip line, without the assistant and without suspending the race, and hides it after prepareTime
 * seconds. It hides the tip at once if the player switches to control way 1.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help6_Gravity : HelpStepBase
{
    /// <summary>
    /// Records whether the tip has been shown; this, not the base wait, triggers Show.
    /// </summary>
    private bool showTip;
    public Help6_Gravity(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] { 587 }, 634, preTime)
    {

    }
    
    /// <summary>
    /// 显示左右倾斜教程时用到的特殊逻辑
    /// 如果玩家更改了设置，则取消教学
    /// </summary>
    /// <param name="deltaTime"></param>
    /// <returns></returns>
    public override bool Update(float deltaTime)
    {
        //左右滑动
        if (GameSettings.ControlWay == 1)
        {
            if (showTip)
            {
                Hide();
                return true;
            }
            return false;
        }

        //重力感应
        if (!showTip)
        {
            showTip = true;
            Show();
            return false;
        }

        //隐藏计时
        if (prepareTime >= 0)
        {
            // The wait is counted after the tip appears, so here prepareTime is how long the tip
            // stays up.
            prepareTime -= deltaTime;
            if (prepareTime < 0)
            {
                Hide();
                return true;
            }    
        }

        return false;
    }

    /// <summary>
    /// Does not call base.Show, so the race keeps running and visible stays false.
    /// </summary>
    public override void Show()
    {
        tutorial.EnableScreenCollider(false, ALPHA_NOMASK);
        tutorial.HideAssistant();
        tutorial.Show(true);
        tutorial.ShowTip(i18n.GetString(685));
    }
}
