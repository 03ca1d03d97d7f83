/*
 * Pause menu controller. Awake wires the view's four buttons to handlers, and Start pushes the
 * controller onto the view stack. The handlers pass control to RaceManager's race UI or leave for
 * the level scene.
 */
using UnityEngine;

public class PauseController : AbstractController
{
    private PauseView pauseView;

    private void Awake()
    {
        pauseView = GetComponent<PauseView>();
        pauseView.delResume = this.Resume;
        pauseView.delRestart = this.Restart;
        pauseView.delSetting = this.Setting;
        pauseView.delQuit = this.Quit;
    }

    private void Start()
    {
        this.PushView(this);
    }

    public override void Update()
    {
        base.Update();
    }

    private void Resume(GameObject button)
    {
        RaceManager.instance.raceUI.ContinueRace();
    }

    private void Restart(GameObject button)
    {
        UMengConstant.StartLevel(LevelInfoModel.GetSelected().SerialName);
        RaceManager.instance.raceUI.RestartRace();
    }

    private void Setting(GameObject button)
    {
        RaceManager.instance.raceUI.ShowSettingWindow();
    }

    /// <summary>
    /// A guide level first records its quit. The guide is marked finished on every quit, then the
    /// common scene opens on the battle-level or level scene enum, with 0 as the second argument.
    /// </summary>
    private void Quit(GameObject button)
    {
        if (LevelInfoModel.GetSelected().IsGuideLevel)
        {
            // 如果当前关卡为引导关卡则，直接退出引导关卡
            UMengConstant.CheckFirstQuitRaceGuide();
        }
        // 置游戏新手流程结束
        GuideConstant.FinishGuideOne();
        SceneConstant.ShowCommonScene(LevelInfoModel.GetSelected().IsBattleLevel ? (int)SceneConstant.SceneEnum.BattleLevel : (int)SceneConstant.SceneEnum.Level, 0);
    }

    /// <summary>
    /// Back behaves the same as Resume.
    /// </summary>
    public override void Back(GameObject button)
    {
        Resume(null);
    }

    /// <summary>
    /// Returns the controller without parenting or pushing it; its Start does the push.
    /// </summary>
    public static AbstractController Create()
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewPause"));
        return prefabObj.GetComponent<PauseController>();
    }
}
