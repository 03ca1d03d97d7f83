/*
 * Shows a top-level status line for 1.3 seconds: at full opacity for the first second, then with a
 * linear fade over the last 0.3 seconds, after which the text is cleared.
 */
using UnityEngine;

/// <summary>
/// 此class为最上层显示文字的class
/// 用于显示最上层 提示之类的信息
/// </summary>

public class RaceUI_Status : MonoBehaviour
{    
    public UILabel labelStatus; //最上层显示文本
    
    /// <summary>
    /// Seconds left on screen; -1 marks the idle state, in which Update does nothing.
    /// </summary>
    private float showTime = -1f;

    void Update()
    {
        if (showTime > 0f)
        {
            showTime -= Time.deltaTime;
            if (showTime <= 0.3f)
            {
                if (showTime <= 0f)
                {
                    showTime = -1f;
                    labelStatus.alpha = 0f;
                    labelStatus.text = null;
                }
                else
                {
                    // With 0.3 seconds left this gives 0.99, falling toward 0 as the time runs
                    // out.
                    labelStatus.alpha = showTime * 3.3f;
                }
            }
        }
    }

    public void ShowText(string text)
    {
        showTime = 1.3f;
        labelStatus.text = text;
        labelStatus.alpha = 1f;
    }

    /// <summary>
    /// 清除文字尺寸缓存
    /// 主要是用于 切换语言时 尺寸修改不了问题
    /// </summary>
    public void ClearText()
    {
        labelStatus.text = null;
    }
} 
