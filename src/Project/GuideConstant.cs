/// <summary>
/// Answers whether each tutorial should be shown and marks tutorials finished, by reading and
/// writing flags in GameSettings, where -1 means not yet done. Guide one is offered only while
/// guides one, two and three are all -1; NeedShowGuideTwo and NeedShowGuideThree always return
/// false. Each simple sub-guide requires the overall simple flag and its own flag to be -1; the
/// main one also needs AnyRaceLevelPassed == 1, and the result-win one needs the selected level to
/// be a guide level. Finishing the simple-main step also finishes the simple guide, which, like
/// FinishGuideThree, completes the overall guide_base task. GuideFinished is true only when
/// GuideFinishedSimple equals 1.
/// </summary>
public class GuideConstant
{
    public enum DirectionEnum
    {
        NONE,
        LEFT,
        TOP,
        RIGHT,
        BOTTOM
    }

    public static bool NeedShowGuideOne()
    {
        return ((GameSettings.GuideFinishedOne == -1) && (GameSettings.GuideFinishedTwo == -1) && (GameSettings.GuideFinishedThree == -1)); // 所有引导都没做
    }

    public static void FinishGuideOne()
    {
        GameSettings.FinishGuideOne();
    }

    public static bool NeedShowGuideTwo()
    {
        return false;
    }

    public static void FinishGuideTwo()
    {
        GameSettings.FinishGuideTwo();
    }

    public static bool NeedShowGuideThree()
    {
        return false;
    }

    public static void FinishGuideThree()
    {
        GameSettings.FinishGuideThree();
        // 完系引导
        TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(),
                                   TaskInfo.ConditionEnum.equal.ToString(),
                                   TaskInfo.TypeEnum.guide_base.ToString(),
                                   null);
    }

    public static bool NeedShowGuideSimpleResultWin()
    {
        return ((LevelInfoModel.GetSelected().IsGuideLevel) && (GameSettings.GuideFinishedSimple == -1) && (GameSettings.GuideFinishedSimpleResultWin == -1));
    }

    public static void FinishGuideSimpleResultWin()
    {
        GameSettings.FinishGuideSimpleResultWin();
    }

    public static bool NeedShowGuideSimpleLevel()
    {
        return ((GameSettings.GuideFinishedSimple == -1) && (GameSettings.GuideFinishedSimpleLevel == -1));
    }

    public static void FinishGuideSimpleLevel()
    {
        GameSettings.FinishGuideSimpleLevel();
    }

    public static bool NeedShowGuideSimpleCar()
    {
        return ((GameSettings.GuideFinishedSimple == -1) && (GameSettings.GuideFinishedSimpleCar == -1));
    }

    public static void FinishGuideSimpleCar()
    {
        GameSettings.FinishGuideSimpleCar();
    }

    public static bool NeedShowGuideSimpleCarEquip()
    {
        return ((GameSettings.GuideFinishedSimple == -1) && (GameSettings.GuideFinishedSimpleCarEquip == -1));
    }

    public static void FinishGuideSimpleCarEquip()
    {
        GameSettings.FinishGuideSimpleCarEquip();
    }

    public static bool NeedShowGuideSimpleMain()
    {
        return ((GameSettings.GuideFinishedSimple == -1) && (GameSettings.GuideFinishedSimpleMain == -1) && (GameSettings.AnyRaceLevelPassed == 1));
    }

    public static void FinishGuideSimpleMain()
    {
        GameSettings.FinishGuideSimpleMain();
        FinishGuideSimple();
    }

    public static void FinishGuideSimple()
    {
        GameSettings.FinishGuideSimple();
        // 完系引导
        TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(),
                                   TaskInfo.ConditionEnum.equal.ToString(),
                                   TaskInfo.TypeEnum.guide_base.ToString(),
                                   null);
    }

    public static bool GuideFinished
    {
        get { return (GameSettings.GuideFinishedSimple == 1); }
    }
}
