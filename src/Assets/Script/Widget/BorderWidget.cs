/*
 * Shrinks a top or bottom border background by Constant.ratioChanged while keeping its outer edge
 * in place, then marks any SwitchWidget on the same object as ready. The position shift goes into
 * the SwitchWidget's posFix when one is present, and otherwise straight into this transform.
 */
using UnityEngine;

public class BorderWidget : MonoBehaviour
{
    public bool isTop;

    public bool isBottom;

    public bool isLeft;

    public bool isRight;

    public UISprite background;

    void Start()
    {
        SwitchWidget switchWidget = gameObject.GetComponent<SwitchWidget>();
        //需要背景图
        if (background)
        {
            //position调整
            if (isTop)
            {
                if (null == switchWidget)
                {
                    // Moving up by half the lost height keeps the top edge where it was: height
                    // 100 and ratio 0.8 give a shift of 50 * 0.2 = 10 upward, and the height then
                    // becomes 80. height / 2 is integer division, so height 101 also gives 10.
                    transform.localPosition += new Vector3(0f, background.height / 2 * (1 - Constant.ratioChanged), 0f);
                }
                else
                {
                    switchWidget.posFix += new Vector3(0f, background.height / 2 * (1 - Constant.ratioChanged), 0f);
                }
                // The height is rescaled only after the offset, because the offset must be
                // computed from the original height.
                background.height = Mathf.RoundToInt(background.height * Constant.ratioChanged);
            }
            else if (isBottom)
            {
                if (null == switchWidget)
                {
                    // Mirror of the top case: moving down by half the lost height keeps the bottom
                    // edge fixed.
                    transform.localPosition -= new Vector3(0f, background.height / 2 * (1 - Constant.ratioChanged), 0f);
                }
                else
                {
                    switchWidget.posFix -= new Vector3(0f, background.height / 2 * (1 - Constant.ratioChanged), 0f);
                }
                background.height = Mathf.RoundToInt(background.height * Constant.ratioChanged);
            }
        }
        //状态标识
        if (null != switchWidget)
        {
            // Set whether or not any resizing happened, including when there is no background.
            switchWidget.IsReady = true;
        }
    }
}
