/*
 * Shows a non-negative integer as a row of digit sprites, clamped to maxValue, and can hide itself
 * one second later through a named Invoke that Hide and AsyncHide both cancel before rescheduling.
 */
using UnityEngine;

public class RaceUI_Num : AbstractWidget
{
    public UISprite[] spriteNums;

    public GameObject objCached;

    protected Transform cachedTransform;

    private int currentValue = -1;

    protected int positions;

    public int maxValue = 999;

    protected static readonly string[] spriteNames = new string[10] { "efx_0", "efx_1", "efx_2", "efx_3", "efx_4", "efx_5", "efx_6", "efx_7", "efx_8", "efx_9" };

    private int[] tmpValue = new int[4];

    private static readonly Vector3 rightOffset = new Vector3(50f, 0f, 0f);

    public virtual void Show(int num, bool autoClose)
    {
        if (num > maxValue)
        {
            num = maxValue;
        }

        // Redrawing is skipped when the same value is already visible.
        if (currentValue == num && objCached.activeSelf)
        {
            return;
        }

        currentValue = num;

        if (!objCached.activeSelf)
        {
            objCached.SetActive(true);
        }

        positions = 0;
        // Digits are collected least significant first: 305 gives tmpValue {5,0,3} and positions
        // 2, and the loop writes them reversed, so spriteNums[0] gets efx_3.
        while (num >= 10)
        {
            tmpValue[positions++] = num % 10;
            num /= 10;
        }

        tmpValue[positions] = num;
        for (int i = 0; i <= positions; i++)
        {
            spriteNums[i].spriteName = spriteNames[tmpValue[positions - i]];
        }

        // Leftover sprites are blanked so a shorter number leaves no stale digits.
        for (int j = positions + 1; j < spriteNums.Length; j++)
        {
            spriteNums[j].spriteName = null;
        }

        if (autoClose)
        {
            AsyncHide();
        }
    }

    public virtual void Hide()
    {
        CancelInvoke("Hide");
        objCached.SetActive(false);
    }

    public void AsyncHide()
    {
        CancelInvoke("Hide");
        Invoke("Hide", 1f);
    }
}
