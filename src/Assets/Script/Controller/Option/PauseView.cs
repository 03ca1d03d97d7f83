/*
 * Labels the four pause buttons with localized strings in Awake. Start binds the controller's
 * delegates; it runs after every Awake, so the controller's Awake has already filled them.
 */
using UnityEngine;

public class PauseView : AbstractView
{
    public LabelButtonWidget btnResume;
    public LabelButtonWidget btnRestart;
    public LabelButtonWidget btnSetting;
    public LabelButtonWidget btnQuit;

    public UIEventListener.VoidDelegate delResume;
    public UIEventListener.VoidDelegate delRestart;
    public UIEventListener.VoidDelegate delSetting;
    public UIEventListener.VoidDelegate delQuit;

    private void Awake()
    {
        btnResume.SetLabel(i18n.GetString(326));
        btnRestart.SetLabel(i18n.GetString(327));
        btnSetting.SetLabel(i18n.GetString(328));
        btnQuit.SetLabel(i18n.GetString(329));
    }

    private void Start()
    {
        btnResume.SetDelegate(delResume);
        btnRestart.SetDelegate(delRestart);
        btnSetting.SetDelegate(delSetting);
        btnQuit.SetDelegate(delQuit);

        if (LevelInfoModel.GetSelected().IsBattleLevel)
        {
            // 凯旋模式，禁止重新开始
            btnRestart.Disabled(true);
        }
    }
}
