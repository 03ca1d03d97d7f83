/// <summary>
/// Defines the race states and the window and feedback calls a race screen exposes to the
/// RaceManager it is set up with. RaceStatus starts at Invalid = -1, runs Idle through Stoped as 0
/// to 4, and ends with Max = 5, one past Stoped.
/// </summary>
public enum RaceStatus
{
    Invalid = -1,
    Idle = 0,
    Ready = 1,
    Racing = 2,
    Paused = 3,
    Stoped = 4,
    Max = 5
}

/// <summary>
/// Setup binds the screen to a RaceManager. Most windows come in Show/Hide pairs. HideDriftNum
/// takes a float callback along with a reason and a score, and ShowRaceInfo returns the
/// RaceUI_ModeInfo panel it shows.
/// </summary>
public interface RaceUI
{
    void Setup(RaceManager mgr);
    void Reset();

    void ContinueRace();
    void RestartRace();

    void ShowCountDown(int clock);

    void ShowSettingWindow();
    void HideSettingWindow();

    void ShowRacingWindow(bool showGo);
    void HideRacingWindow();

    void ShowPauseWindow();
    void HidePauseWindow();

    void ShowFinishedWindow();
    void HideFinishedWindow();

    void NewLap(int lap);
    void NextCheckPoint(bool newLap);

    void ShowDangrous(bool show);
    void ShowSuperProp(RaceConst.RandomProperty prop);

    void ShowCoinNum(int total);
    void ShowCrashNum(int total);

    void ShowDriftNum(int total, int factor);
    void HideDriftNum(UIEventListener.FloatDelegate callback, int reason, int score);

    RaceUI_ModeInfo ShowRaceInfo();
    void HideRaceInfo();

    void ShowHelp();
    void StopHelp();
    void SuspendHelp();
    void ContinueHelp();

    void FlashScreen();

    void ShowStatusText(string text);
}
