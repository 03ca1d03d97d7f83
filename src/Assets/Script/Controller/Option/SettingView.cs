/*
 * Settings view. Awake makes sure cameraSetting has an AudioListener, adding a disabled one if it
 * has none. Start hands delBack to the title bar.
 */
using UnityEngine;

/**
 * 设置界面：标题栏和设置项
 */
public class SettingView : AbstractView
{
    public TitleBarNormalWidget titleBar;

    /* 设置项放在这里 */
    public GameObject panMain;

    /* 界面自己的相机，带AudioListener（不在比赛中时由打开的界面启用） */
    public Camera cameraSetting;

    public UIEventListener.VoidDelegate delBack;

    private void Awake()
    {
        if (null == cameraSetting.GetComponent<AudioListener>())
        {
            cameraSetting.gameObject.AddComponent<AudioListener>().enabled = false;
        }
    }

    private void Start()
    {
        titleBar.SetDelBack(delBack);
    }
}
