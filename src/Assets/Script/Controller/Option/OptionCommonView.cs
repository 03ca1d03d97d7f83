/*
 * Holds the title bar and tab container; Start hands the back delegate set by the controller's
 * Awake to the title bar.
 */
using UnityEngine;

public class OptionCommonView : AbstractView
{
    public TitleBarNormalWidget titleBar;
    public GameObject panTab;

    public UIEventListener.VoidDelegate delBack;

    private void Awake()
    {
    }

    private void Start()
    {
        titleBar.SetDelBack(delBack);
    }
}
