/*
 * Builds and runs the post-race result screen. Create instantiates the result prefab, whose Awake
 * wires the view's buttons to this controller. Init then adds one row per racer, finds the hero's
 * row and runs AnalyzeResult. AnalyzeResult grades the hero against the selected level's
 * thresholds, saves settings, completes tasks, sends events and fills resultInfo. isPass and
 * medalCount, written by the CheckResult4 methods, are read later by ShowViewAfterResult, which is
 * called from outside to enable buttons, offer gifts and choose where Back leads. The button
 * handlers change scene, restart the race or pass resultInfo to the after-win screen.
 */
using UnityEngine;

public class ResultController : AbstractController
{
    private ResultView resultView;
    /// <summary>
    /// Filled at the end of AnalyzeResult and handed to ResultAfterWinController.Create when the
    /// award button is pressed on a level that is not a test level.
    /// </summary>
    private ResultInfo resultInfo = new ResultInfo();
    private RaceRegister[] registers;
    /// <summary>
    /// Row of the racer whose vehicle is flagged as hero. It is read from the view only after Init
    /// has added every row, and every grading step and event below reads it, so it must be set
    /// before AnalyzeResult runs.
    /// </summary>
    private ItemPlayerResultWidget hero;
    /// <summary>
    /// isPass and medalCount are written only by the CheckResult4 methods. On a freshly
    /// instantiated controller they start as false and 0, and a mode id with no matching case
    /// leaves them at those values.
    /// </summary>
    private bool isPass;
    private int medalCount;
    /// <summary>
    /// Stays null until ShowViewAfterResult picks GetAward on a pass or SelectLevel on a fail, so
    /// Back does nothing before then.
    /// </summary>
    private UIEventListener.VoidDelegate delBack;

    /// <summary>
    /// Unity calls Awake during Instantiate, before Create calls Init, so the view's button
    /// callbacks already point here when the result is built.
    /// </summary>
    void Awake()
    {
        resultView = GetComponent<ResultView>();
        resultView.delSuperGift = ShowSuperGift;
        resultView.delGetAward = GetAward;
        resultView.delUpgrade = Upgrade;
        resultView.delSelectLevel = SelectLevel;
        resultView.delRetry = Retry;
    }

    // Use this for initialization
    void Start()
    {
        // Start runs after Create has already called Init, so the controller is pushed with its
        // result already analysed.
        PushView(this);
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    private void ShowSuperGift(GameObject button)
    {
        resultView.Show4Gift();
        // Both dialog callbacks are Hide4Gift, which undoes the Show4Gift above. The dialog uses
        // the mask's depth and is anchored at the super gift button's local position.
        GiftController.Create(null, this, null, GiftInfoModel.GetSuperGiftInfo(), null, resultView.mask.depth, resultView.Hide4Gift, resultView.Hide4Gift, resultView.btnSuperGift.transform.localPosition, null, true);
    }

    private void GetAward(GameObject button)
    {
        LevelInfo selectedLevelInfo = LevelInfoModel.GetSelected();

        // A normal level goes on to the after-win screen with resultInfo and removes this screen.
        // A test level stays here and opens the gift tied to the level's car; that dialog's
        // callback, ShowMainView, leaves for the common scene with arguments 0, 0.
        if (!selectedLevelInfo.IsTestLevel)
        {
            ResultAfterWinController.Create(resultInfo);
            Remove();
        }
        else
        {
            GiftController.Create(null, this, null, GiftInfoModel.GetGiftInfoByCarId(selectedLevelInfo.CarInfo.Id), null, resultView.mask.depth, ShowMainView, null, null, true);
        }
    }

    private void ShowMainView(GameObject button)
    {
        SceneConstant.ShowCommonScene(0, 0);
    }

    private void Upgrade(GameObject button)
    {
        CarView.entry = (int)CarView.EntryEnum.resultFail;

        // Opens scene 20 with the branch of scene 11 for battle levels and of scene 10 otherwise.
        // Retry's non-guide path repeats this choice.
        int branch = 0;
        if (LevelInfoModel.GetSelected().IsBattleLevel)
        {
            branch = SceneConstant.getBranchOfScene(11);
        }
        else
        {
            branch = SceneConstant.getBranchOfScene(10);
        }
        SceneConstant.ShowCommonScene(20, branch);
    }

    private void SelectLevel(GameObject button)
    {
        // resultInfo.LevelInfo was set from LevelInfoModel.GetSelected in AnalyzeResult, so this
        // is the level just raced. Battle levels go to scene 11, all others to scene 10.
        if (!resultInfo.LevelInfo.IsBattleLevel)
        {
            SceneConstant.ShowCommonScene(10, 0);
        }
        else
        {
            SceneConstant.ShowCommonScene(11, 0);
        }
    }

    private void Retry(GameObject button)
    {
        // Guide levels remove this screen and restart the race in place. Other levels reopen scene
        // 20 the same way Upgrade does, but without setting CarView.entry.
        if (resultInfo.LevelInfo.IsGuideLevel)
        {
            Remove();

            // Restart race
            RaceManager.instance.raceUI.RestartRace();
        }
        else
        {
            int branch = 0;
            if (LevelInfoModel.GetSelected().IsBattleLevel)
            {
                branch = SceneConstant.getBranchOfScene(11);
            }
            else
            {
                branch = SceneConstant.getBranchOfScene(10);
            }
            SceneConstant.ShowCommonScene(20, branch);
        }
    }

    /// <summary>
    /// Called once by Create, right after instantiation.
    /// </summary>
    private void Init(RaceRegister[] registers)
    {
        this.registers = registers;

        // find hero index
        int indexHero = 0;
        // The first register whose vehicle is flagged as hero wins. If none is flagged, indexHero
        // stays 0.
        for (int i = 0; i < this.registers.Length; i++)
        {
            RaceRegister register = registers[i];
            if (register.vehicle.isHero)
            {
                indexHero = i;
                break;
            }
        }

        // show result of every player
        for (int i = 0; i < this.registers.Length; i++)
        {
            // Each row gets its own index, the total count and the hero's index.
            RaceRegister register = registers[i];
            resultView.AddPlayerResult(register, i, registers.Length, indexHero);
        }

        // ItemHero is read only after every row has been added with indexHero.
        hero = resultView.ItemHero;

        AnalyzeResult();
    }

    private void AnalyzeResult()
    {
        // The selected level is the one just raced. CountMedalOld is copied before SetLevelMedal
        // stores this run's medals further down.
        LevelInfo selectedLevelInfo = LevelInfoModel.GetSelected();
        resultInfo.LevelInfo = selectedLevelInfo;
        resultInfo.CountMedalOld = selectedLevelInfo.CountMedal;

        // ModeId picks the measure. Modes 0 (rank) and 1 (time) use lower-is-better checks. Modes
        // 2 to 5 use higher-is-better checks on destroyed cars, coins, lives and drift distance,
        // and also report that value to per-race tasks. Any other id shows a failed result.
        switch (selectedLevelInfo.ModeId)
        {
            case 0:
                UpdateResult4Rank(selectedLevelInfo);
                break;

            case 1:
                UpdateResult4Time(selectedLevelInfo);
                break;

            case 2:
                UpdateResult4Impact(selectedLevelInfo);

                TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.impact_amount.ToString(), hero.Player.destoryCars);
                break;

            case 3:
                UpdateResult4Coin(selectedLevelInfo);
                TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.coin_amount.ToString(), hero.Player.coins);
                break;

            case 4:
                UpdateResult4Survivor(selectedLevelInfo);
                TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.life_save.ToString(), hero.Player.lifeCount);
                break;

            case 5:
                UpdateResult4Drift(selectedLevelInfo);
                TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.drift_distance.ToString(), hero.Player.driftDistance);
                break;

            default:
                // isPass and medalCount are not touched here, so they keep their initial false and
                // 0.
                resultView.UpdateResult(false, null, null);
                break;
        }

        // The play count is raised before the check further down, so that check sees 1 on a
        // level's first play.
        GameSettings.AddLevelPlayCount(selectedLevelInfo.Id);
        GameSettings.SetLevelMedal(selectedLevelInfo, medalCount);

        // The overall medal task runs after SetLevelMedal, so GameSettings.CountMedal already
        // includes this run's medals.
        TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), medalCount);
        TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.n2o_distance.ToString(), hero.Player.n2oDistance);
        TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), GameSettings.CountMedal);

        if (selectedLevelInfo.IsGuideLevel)
        {
            UMengConstant.CheckFirstEndRaceGuide();
        }

        //FPS
        if (GameSettings.GetLevelPlayCount(selectedLevelInfo.Id) <= 1)
        {
            // Reached only on a level's first play, because the count was already raised above.
            UMengConstant.OnEvent("FPS", string.Format("Race_{0}_FPS_{1}", Utils.FormatDoubleDigit(selectedLevelInfo.Id), UMengConstant.FormatFPS()));
        }

        //Tool
        UMengConstant.OnEvent("Tool", string.Format("Race_{0}_N2_{1}", Utils.FormatDoubleDigit(selectedLevelInfo.Id), hero.FormatCountN2OUse));
        // Each event name holds the level id from Utils.FormatDoubleDigit plus the hero's
        // formatted usage count for that tool.
        UMengConstant.OnEvent("Tool", string.Format("Race_{0}_Spurt_{1}", Utils.FormatDoubleDigit(selectedLevelInfo.Id), hero.FormatCountDashUse));
        UMengConstant.OnEvent("Tool", string.Format("Race_{0}_Magnet_{1}", Utils.FormatDoubleDigit(selectedLevelInfo.Id), hero.FormatCountMagnetUse));

        //Drive
        if (GameSettings.ControlWay == 0)
        {
            UMengConstant.OnEvent("Drive", string.Format("Race_{0}_GS", Utils.FormatDoubleDigit(selectedLevelInfo.Id)));
        }
        else if (GameSettings.ControlWay == 1)
        {
            UMengConstant.OnEvent("Drive", string.Format("Race_{0}_TS", Utils.FormatDoubleDigit(selectedLevelInfo.Id)));
        }

        // For both ControlWay and DriveView, a value other than 0 or 1 sends no Drive event for
        // that setting.
        if (GameSettings.DriveView == 1)
        {
            UMengConstant.OnEvent("Drive", string.Format("Race_{0}_Near", Utils.FormatDoubleDigit(selectedLevelInfo.Id)));
        }
        else if (GameSettings.DriveView == 0)
        {
            UMengConstant.OnEvent("Drive", string.Format("Race_{0}_Far", Utils.FormatDoubleDigit(selectedLevelInfo.Id)));
        }

        // analyze pass
        bool newRecord = false;
        // A pass schedules the win effect, updates the best time and, on a racing level's first
        // pass, unlocks the next level and raises the pass counters. A fail only reports the
        // failure.
        if (isPass)
        {
            UMengConstant.FinishLevel(selectedLevelInfo.SerialName);

            TaskInfoModel.CompleteTask4Level(selectedLevelInfo, TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.level_pass.ToString(), selectedLevelInfo.Id);

            // Invoke finds the method by its name string, so renaming PlayEffectWinInvoke silently
            // stops the effect.
            Invoke("PlayEffectWinInvoke", 1.0f);

            float record = GameSettings.GetLevelRecord(selectedLevelInfo.Id);
            // Lower times win, and a negative stored record counts as none. For example, a record
            // of -1 is always replaced, while a record of 52.3 is replaced only by a time under
            // 52.3.
            if (hero.Time < record || record < 0)
            {
                GameSettings.SetLevelRecord(selectedLevelInfo.Id, hero.Time);
                newRecord = true;
            }

            if (selectedLevelInfo.IsRacingLevel)
            {
                // The first-pass flag is set at once, so the unlock and counters below run on a
                // level's first pass only, not on later wins.
                if (GameSettings.GetLevelFirstPass(selectedLevelInfo.Id) == (int)BooleanEnum.FALSE)
                {
                    GameSettings.SetLevelFirstPass(selectedLevelInfo.Id, true);
                    UMengConstant.CheckFirstPassRace(selectedLevelInfo, medalCount);

                    GameSettings.AnyRaceLevelPassed = 1;

                    // MaxRaceLevelPassed only grows: first passing level 3 after level 5 leaves it
                    // at 5.
                    if (selectedLevelInfo.Id > GameSettings.MaxRaceLevelPassed)
                    {
                        GameSettings.MaxRaceLevelPassed = selectedLevelInfo.Id;
                    }

                    LevelInfoModel.UnlockNextLevel();

                    if (selectedLevelInfo.IsCareerLevel)
                    {
                        GameSettings.AddNormalLevelPassCount();
                        UMengConstant.CheckFirstPassRaceNormalAll();
                    }
                    else if (selectedLevelInfo.IsSpecialLevel)
                    {
                        GameSettings.AddSpecialLevelPassCount();
                        UMengConstant.CheckFirstPassRaceSpecialAll();
                    }

                    UMengConstant.CheckFirstPassRaceAll();
                }
            }
        }
        else
        {
            UMengConstant.FailLevel(selectedLevelInfo.SerialName);
        }

        // update record
        resultView.UpdateRecord(newRecord);

        // UpdateRecord above runs on pass and fail alike, and newRecord is false whenever the race
        // was not passed. resultInfo is filled only once medals and the record are known.
        resultInfo.CountMedal = medalCount;
        resultInfo.Rank = hero.Rank;
        resultInfo.IsBreakRecord = newRecord;
        resultInfo.CountCoinPickup = hero.Player.coins;
    }

    protected void PlayEffectWinInvoke()
    {
        // The delays returned by ShowEffectWin are passed straight to PlaySoundWin.
        float[] delays = ParticleConstant.ShowEffectWin(resultView.parentPan, resultView.imgTitle.gameObject);

        resultView.PlaySoundWin(delays);
    }

    /**
     * For ranking
     */
    private void UpdateResult4Rank(LevelInfo levelInfo)
    {
        // Rank is graded lower-is-better, so rank 1 meets any positive threshold.
        CheckResult4Less(levelInfo, hero, hero.Rank);

        resultView.UpdateResult(isPass, string.Format(i18n.GetString(335), hero.Rank), string.Format(i18n.GetString(336), levelInfo.ConditionPass));
    }

    /**
     * For time
     */
    private void UpdateResult4Time(LevelInfo levelInfo)
    {
        CheckResult4Less(levelInfo, hero, hero.Time);

        string complete;
        // Only a hero with IsPassSketchy gets the string formatted with their time. Everyone else
        // gets a fixed string.
        if (hero.IsPassSketchy)
        {
            complete = string.Format(i18n.GetString(337), Utils.ConvertTime2String(hero.Time));
        }
        else
        {
            complete = i18n.GetString(338);
        }

        resultView.UpdateResult(isPass, complete, string.Format(i18n.GetString(339), Utils.ConvertTime2String(levelInfo.ConditionPass)));
    }

    /**
     * For impact
     */
    private void UpdateResult4Impact(LevelInfo levelInfo)
    {
        CheckResult4More(levelInfo, hero, hero.Player.destoryCars);

        resultView.UpdateResult(isPass, string.Format(i18n.GetString(340), hero.Player.destoryCars), string.Format(i18n.GetString(341), levelInfo.ConditionPass));
    }

    /**
     * For coin
     */
    private void UpdateResult4Coin(LevelInfo levelInfo)
    {
        CheckResult4More(levelInfo, hero, hero.Player.coins);

        resultView.UpdateResult(isPass, string.Format(i18n.GetString(342), hero.Player.coins), string.Format(i18n.GetString(343), levelInfo.ConditionPass));
    }

    /**
     * For survivor
     */
    private void UpdateResult4Survivor(LevelInfo levelInfo)
    {
        CheckResult4More(levelInfo, hero, hero.Player.lifeCount);

        // The shown life count is capped at 3, but grading and the task use the uncapped value: 5
        // lives shows 3 yet is compared as 5.
        resultView.UpdateResult(isPass, string.Format(i18n.GetString(344), hero.Player.lifeCount > 3 ? 3 : hero.Player.lifeCount), string.Format(i18n.GetString(345), levelInfo.ConditionPass));
    }

    /**
     * For drift
     */
    private void UpdateResult4Drift(LevelInfo levelInfo)
    {
        CheckResult4More(levelInfo, hero, hero.Player.driftDistance);

        // Drift distance is rounded only for display; CheckResult4More compares the unrounded
        // value.
        resultView.UpdateResult(isPass, string.Format(i18n.GetString(346), Mathf.RoundToInt(hero.Player.driftDistance)), string.Format(i18n.GetString(347), levelInfo.ConditionPass));
    }

    /// <summary>
    /// Tiers are tried in order gold, silver, copper, and a threshold of 0 or less disables its
    /// tier. With gold 1, silver 2 and copper 3, a rank of 2 fails gold, meets silver, and passes
    /// with 2 medals; a rank of 4 fails all three. Without IsPassSketchy the result is a fail with
    /// 0 medals whatever the value. C# picks the int or float overload from the type of the value
    /// passed.
    /// </summary>
    private void CheckResult4Less(LevelInfo levelInfo, ItemPlayerResultWidget register, int result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionGold > 0 && result <= levelInfo.ConditionGold)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionSilver > 0 && result <= levelInfo.ConditionSilver)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionCopper > 0 && result <= levelInfo.ConditionCopper)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Mirrors CheckResult4Less using &gt;=. With gold 30, silver 20 and copper 10, a count of 25
    /// earns 2 medals, 30 earns 3, and 9 fails.
    /// </summary>
    private void CheckResult4More(LevelInfo levelInfo, ItemPlayerResultWidget register, int result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionGold > 0 && result >= levelInfo.ConditionGold)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionSilver > 0 && result >= levelInfo.ConditionSilver)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionCopper > 0 && result >= levelInfo.ConditionCopper)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Float form of the lower-is-better check with the same tiers. A time of 45.5 against gold 40
    /// and silver 50 earns 2 medals.
    /// </summary>
    private void CheckResult4Less(LevelInfo levelInfo, ItemPlayerResultWidget register, float result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionGold > 0 && result <= levelInfo.ConditionGold)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionSilver > 0 && result <= levelInfo.ConditionSilver)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionCopper > 0 && result <= levelInfo.ConditionCopper)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Float form of the higher-is-better check. A value of 150.0 that only reaches a copper
    /// threshold of 100 earns 1 medal.
    /// </summary>
    private void CheckResult4More(LevelInfo levelInfo, ItemPlayerResultWidget register, float result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionGold > 0 && result >= levelInfo.ConditionGold)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionSilver > 0 && result >= levelInfo.ConditionSilver)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionCopper > 0 && result >= levelInfo.ConditionCopper)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Reads isPass and resultInfo, so it must not run before Init. On a pass it enables the
    /// buttons, may open an unclaimed superpack gift and, on battle levels, counts a win and
    /// uploads when RefreshLevelResult returns true. On a fail it counts a battle loss and either
    /// opens the level's gift or shows the after-lose view.
    /// </summary>
    public void ShowViewAfterResult()
    {
        GuideConstant.FinishGuideOne();

        bool b = true;

        if (isPass)
        {
            // From here on, Back acts like the award button.
            delBack = GetAward;

            resultView.EnableAllButton();

            if (b && GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, false))
            {
                GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById((int)resultInfo.LevelInfo.GiftId);
                if (giftInfo != null && giftInfo.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()) && !giftInfo.IsGot)
                {
                    resultView.Show4Gift();
                    resultView.btnSuperGift.Show();
                    GiftController.Create(null, this, null, giftInfo, null, resultView.mask.depth, resultView.Hide4Gift, resultView.Hide4Gift, resultView.btnSuperGift.transform.localPosition, null, true);
                }
            }

            if (resultInfo.LevelInfo.IsBattleLevel)
            {
                GameSettings.AddCountLevelWin(resultInfo.LevelInfo);

                if (GameSettings.RefreshLevelResult(resultInfo.LevelInfo, hero.Score, hero.Time, false))
                {
                    ResultUploadController.Create(this, resultInfo.LevelInfo, hero);
                }
            }
        }
        else
        {
            // From here on, Back acts like the level select button.
            delBack = SelectLevel;

            if (resultInfo.LevelInfo.IsBattleLevel)
            {
                GameSettings.AddCountLevelLose(resultInfo.LevelInfo);
            }

            if (b)
            {
                if (GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, false))
                {
                    resultView.Show4Gift();

                    // Only a superpack gift gets the super gift button's position; any other gift
                    // opens with a null position.
                    Vector3? localPosition = null;
                    GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById((int)resultInfo.LevelInfo.GiftId);
                    if (giftInfo != null && giftInfo.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
                    {
                        if (giftInfo.IsGot)
                        {
                            return;
                        }

                        resultView.btnSuperGift.Show();

                        localPosition = resultView.btnSuperGift.transform.localPosition;
                    }

                    GiftController.Create(null, this, null, giftInfo, null, resultView.mask.depth, resultView.Hide4Gift, resultView.Hide4Gift, localPosition, null, true);
                    resultView.EnableAllButton();
                }
                else
                {
                    resultView.ShowViewAfterLose(resultInfo.LevelInfo);
                }
            }
        }
    }

    /// <summary>
    /// Opens the level's gift as the fail path of ShowViewAfterResult does, but without checking
    /// IsGot.
    /// </summary>
    public void SpecialGiftConfirm(GameObject button)
    {
        if (GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, false))
        {
            Vector3? localPosition = null;
            GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById((int)resultInfo.LevelInfo.GiftId);
            if (giftInfo != null && giftInfo.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
            {
                resultView.btnSuperGift.Show();

                localPosition = resultView.btnSuperGift.transform.localPosition;
            }

            GiftController.Create(null, this, null, giftInfo, null, resultView.mask.depth, resultView.Hide4Gift, resultView.Hide4Gift, localPosition, null, true);
            resultView.EnableAllButton();
        }
    }

    public void SpecialGiftCancel(GameObject button)
    {
        // Cancel does exactly what confirm does.
        SpecialGiftConfirm(button);
    }

    public override void Back(GameObject button)
    {
        // 结算动画播完前还没有返回的去处
        if (delBack != null)
        {
            // Calls GetAward or SelectLevel, whichever ShowViewAfterResult chose.
            delBack(button);
        }
    }

    public static AbstractController Create(RaceRegister[] registers)
    {
        GameObject controllerInstance =
            (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewResult"));

        // Awake has already run inside Instantiate, so the delegates are wired when Init builds
        // the rows. The returned component is the same one Init ran on.
        controllerInstance.GetComponent<ResultController>().Init(registers);

        return controllerInstance.GetComponent<ResultController>();
    }

    public ResultView ResultView
    {
        get
        {
            return resultView;
        }
    }
}
