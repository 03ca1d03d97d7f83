/*
 * Drives the home screen. Awake loads settings and checks Constant.IsDeadTime; unless that is
 * true, it hands MainView the button handlers, which push sub-screens, open the settings dialog or
 * switch scenes. Awake runs before Start, so these handlers are in place before MainView.Start
 * attaches them. Start pushes this controller and then shows the expiry dialog, or, on the first
 * home visit in the process, checks the daily sign-in and loads metadata and music. Back asks
 * before exiting, or quits at once when expired.
 */
using System;
using fastJSON;
using UnityEngine;

public class MainController : AbstractController {

	// 判断FirstIn是否是第一次进入游戏
	private static bool isFirstIn = true;
    private String sceneNameCurrent;
    private bool isDead = false;
	
    private MainView mainView;

	void Awake()
    {
		GameSettings.LoadData();
		mainView = GetComponent<MainView>();
        sceneNameCurrent = Application.loadedLevelName;
        isDead = Constant.IsDeadTime();

        // When expired, the delegates stay null, so MainView.Start attaches null handlers to the
        // buttons.
        if (!isDead)
        {
            // 关于 按钮
            mainView.delAbout = ShowAbout;
            // 帮助 按钮
            mainView.delHelp = ShowHelp;
            // 设置 按钮
            mainView.delSetting = ShowSetting;
            // 单机 按钮
            mainView.delOffline = ShowOfflineMode;
            // 联机 按钮
            mainView.delOnline = ShowOnlineMode;
            // 试驾 按钮
            mainView.delTestDirve = ShowTestDirve;
            // 意见 按钮
            mainView.delSuggestion = ShowSuggestion;
        }
	}
	
	void Start()
    {
        PushView(this);

        if (!isDead)
        {
            if (GameSettings.IsFirstGame > 0)
            {
                GameSettings.IsFirstGame = 1;
            }

            // isFirstIn is static and survives scene changes, so coming back to the home scene
            // later skips the sign-in check and the metadata reload.
            if (isFirstIn)
            {
                CheckShowSignIn();
                Init();
                isFirstIn = false;
            }
        }
        else {
            ComponentConstant.CreateDialog(null, this, i18n.GetString(563), ConfirmDeadline, CancelDeadline);
        }
	}

    public override void Back(GameObject button)
    {
        if (!isDead)
        {
            ExitGame();
        }
        else {
            CancelDeadline(button);
        }
    }

    private void Init()
    {
        MetaData.LoadDatas();
        AudioUtil.PlayBackgroundMusic();
    }

    public override void Update()
    {
        base.Update();
        if (!GameSettings.GravitySensorEnable)
        {
            // Any nonzero acceleration reading turns the gravity sensor setting on; nothing here
            // turns it off again.
            if (!Vector3.zero.Equals(Input.acceleration)) {
                GameSettings.GravitySensorEnable = true;
            }
        }
    }

	private void ExitGame()
    {
        // On platforms whose SDK handles exit, control goes to PlatformUtil.ExitExtra instead of
        // the confirm dialog.
        if (PlatformUtil.NeedSDKExit())
        {
            PlatformUtil.ExitExtra();
        }
        else
        {
            ComponentConstant.CreateDialog(null, this, i18n.GetString(562), ConfirmExit, null);
        }
	}

    void ConfirmExit(GameObject button)
    {
        Application.Quit();
    }

    public void ConfirmDeadline(GameObject button)
    {
        ShowAbout(button);
    }

    public void CancelDeadline(GameObject button)
    {
         Application.Quit();
    }

	// 关于 按钮
	private void ShowAbout(GameObject button)
    {
        AbstractController controller = AboutController.Create();
        PushView(controller);
	}

	// 帮助 按钮
	private void ShowHelp(GameObject button)
    {
        AbstractController controller = HelpController.Create();
        PushView(controller);
	}

	// 设置 按钮
    private void ShowSetting(GameObject button)
    {
        //创建设置对话框
        OptionController.Create(this, (int)OptionController.OptionEnum.SETTING, null);
	}

    // 单机 按钮
    private void ShowOfflineMode(GameObject button)
    {
        ShowMapSelect();
	}

	// 联机 按钮
	private void ShowOnlineMode(GameObject button)
    {
        Debug.Log("Online Mode");
	}

    // 显示地图选择界面
    private void ShowMapSelect()
    {
        Constant.ReplaceScene(sceneNameCurrent, "LevelScene");
    }

	// 试驾 按钮
	private void ShowTestDirve(GameObject button)
    {
        Debug.Log("test drive");
	}

	// 意见 按钮
	private void ShowSuggestion(GameObject button)
    {
        Debug.Log("suggestion");
	}
	
	
	//检查是否显示签到界面
	public void CheckShowSignIn()
    {
		bool isShowSignIn = false;
		int showSignIn = 0;
		int countSiginContinue  = 0;
		int todayDate;
        DateTime datetimeOnlineShow;
        DateTime datetimeLocalShow = DateTime.Now;
        // Current local time as seconds since DateTime.MinValue, the same scale used to read
        // SignInDataTime below; this value is passed on to the sign-in screen.
        double just = new TimeSpan(datetimeLocalShow.Ticks).TotalSeconds;
        double d2 = Convert.ToDouble(GameSettings.SignInDataTime);
        datetimeOnlineShow = new DateTime(DateTime.MinValue.Ticks).AddSeconds(d2);
     
		// Both day counts are whole days since DateTime.MinValue, which starts at midnight, so
		// their difference is a calendar-day gap. A last sign-in at 23:00 yesterday and a current
		// time of 00:30 give isSpace 1.
		todayDate = (datetimeLocalShow - DateTime.MinValue).Days;
		int signOfflineDate = (datetimeOnlineShow - DateTime.MinValue).Days;
		int isSpace = todayDate - signOfflineDate;
		if(isSpace<1){
			isShowSignIn = false;
		}
		else if(isSpace<2){
			// Minutes between the two times of day, ignoring the date. After a sign-in yesterday
			// at 10:00, a time of 10:03 gives 3 and no dialog, while 18:00 gives 480 and shows it.
			int isSpaceMin = datetimeLocalShow.Minute - datetimeOnlineShow.Minute;
			int isSpaceHour = datetimeLocalShow.Hour - datetimeOnlineShow.Hour;
			if(Mathf.Abs(isSpaceMin+isSpaceHour*60)<5){
				isShowSignIn = false;
			}
			else{
				isShowSignIn = true;
				// The day index wraps to 0 once it reaches 7, so CountSignIn 6 gives 7, which
				// becomes 0, while the streak count keeps rising.
				showSignIn = GameSettings.CountSignIn+1;
				countSiginContinue = GameSettings.CountSigninContinue+1;
				if(showSignIn>=7){
					showSignIn = 0;
				}
			}
		}
		else{
			// A gap of two or more days restarts the cycle at day 0 with a streak of 1.
			isShowSignIn = true;
			showSignIn = 0;
			countSiginContinue = 1;
		}

		
		if(isShowSignIn){
			SignInController.Create(this,null ,null, just, showSignIn, countSiginContinue, false, true);
		}
		
	}
	
}
