/*
 * After the base start, sizes the action rects of the left and right turn buttons as squares. Each
 * is 180 pixels at a 540-pixel screen height, scaled by Constant.ratioChanged; one sits at x 0 and
 * the other flush with the right screen edge.
 */
using UnityEngine;

public class TurnLeft_Button : AbstractWidget
{
    public RaceUI_NGUI gui;

    //编辑器不会复写继承父类变量
    //避免父类数据被用作预制件默认数值
    //所以在启动时用代码设置按钮区域
    public override void Start()
    {
        base.Start();

        float ratioX = Screen.height / 540f;//对应的比例
        //计算rect四个角的位置
        float posX1 = 0f;//左边
        // Example: at 1080 pixels high with ratioChanged 1, each button is 360 pixels square.
        float button_width = 180f * ratioX * Constant.ratioChanged;

        gui.btnTurnLeft.rectAction.Set(posX1, 0f, button_width, button_width);

        posX1 = Screen.width - button_width;//右边
        gui.btnTurnRight.rectAction.Set(posX1, 0f, button_width, button_width);
    }
}
