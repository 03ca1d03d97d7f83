/*
 * Labels each tab from OptionController.TAB_TITLE_ARRAY in Awake and lets the controller bind or
 * select tabs by OptionEnum index. Start passes delBack to the title bar.
 */
using UnityEngine;

public class OptionView : AbstractView
{
    public TitleBarNormalWidget titleBar;
    public ItemOptionTabWidget[] tabArray;

    public UIEventListener.VoidDelegate delBack;

    private void Awake()
    {
        for (int i = 0; i < tabArray.Length; i++)
        {
            tabArray[i].SetLabel(OptionController.TAB_TITLE_ARRAY[i]);
        }
    }

    private void Start()
    {
        titleBar.SetDelBack(delBack);
    }

    /// <summary>
    /// index must lie within tabArray.
    /// </summary>
    public void SetSelected(int index)
    {
        tabArray[index].Selected();
    }

    public void SetDelegate(int index, UIEventListener.VoidDelegate del)
    {
        tabArray[index].SetDelChange(del);
    }

}
