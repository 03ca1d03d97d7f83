/*
 * Drives the level-select screen. Awake wires the view's previous, next and car-select buttons to
 * this controller, and Start registers the controller with PushView and passes the shared
 * CommonController to the view. Each frame, while the view can move, a horizontal swipe made below
 * the top sixth of the screen turns the page. Each frame also checks whether GameSettings holds a
 * newly opened chapter and, if so, shows a one-time alert. A page change always updates the page
 * index in GameSettings first and then asks the view to animate. Car selection and Back both
 * replace the scene after a short Invoke delay.
 */
using UnityEngine;


/**
 * 赛车选择 - 关卡选择
 * 点关卡按钮，进入赛车选择
 * */
public class LevelController : AbstractController
{
    private LevelView levelView;

    private string sceneNameCurrent;

    private float posClickXBegin;
    private float posClickXEnd;
    /// <summary>
    /// Swipes must start below this height, e.g. 1000 on a 1200-pixel-high screen.
    /// </summary>
    private float posMaxY;
    private bool isBegin;
    private CommonController commonController;
    /// <summary>
    /// Stays -1 until an alert has been shown, so a confirm can tell whether a chapter id was
    /// parsed.
    /// </summary>
    private int chapterIdNew = -1;//保存弹出框中的ID
    private void Awake()
    {
        levelView = GetComponent<LevelView>();
        levelView.delSelectPrev = SelectPrev;
        levelView.delSelectNext = SelectNext;
        levelView.delShowCarSelect = ShowCarSelect;
        this.posMaxY = 10f / 12f * Screen.height;
    }

    private void Start()
    {
        PushView(this);
        levelView.SetNeededController(this, commonController);
        LevelInfoModel.AppointedLevel = null;
        
    }

    public override void Update()
    {
        base.Update();
        if (levelView.IsMoveable)
        {
            CheckUpdateLevelPageIndex();
        }
        else
        {
            // Dropping isBegin while the view is animating means a release that follows a press
            // made during the move does not count.
            isBegin = false;
        }
        CheckChapterNew();
    }

    //滑动关卡
    private void CheckUpdateLevelPageIndex()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).position.y < posMaxY)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    posClickXBegin = Input.GetTouch(0).position.x;
                    this.isBegin = true;
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended && this.isBegin)
                {
                    posClickXEnd = Input.GetTouch(0).position.x;
                    this.isBegin = false;
                }
            }
        }
        // The press must be inside the swipe area, but the release is accepted at any height.
        if (Input.GetMouseButton(0) && Input.mousePosition.y < posMaxY)
        {
            if (Input.GetMouseButtonDown(0))
            {
                posClickXBegin = Input.mousePosition.x;
                this.isBegin = true;
            }
        }
        else if (Input.GetMouseButtonUp(0) && this.isBegin)
        {
            posClickXEnd = Input.mousePosition.x;
            this.isBegin = false;
        }

        // Zero means an end was not recorded, so a swipe is judged only once both ends are set.
        // Both are reset afterwards, even when the page does not change.
        if (posClickXBegin != 0 && posClickXEnd != 0)
        {
            float distance = Mathf.Abs(posClickXEnd - posClickXBegin);
            // With ratioWidth 1, a press at x 500 released at x 350 gives a distance of 150, which
            // is over 100. Because the end is left of the start, this moves to the next page
            // unless the current page is already the last.
            if (distance > 100 * Constant.ratioWidth)
            {
                if (posClickXEnd > posClickXBegin)
                {
                    if (GameSettings.IndexLevelPage > 0)
                    {
                        SelectPrevPage((int)distance);
                    }
                }
                else
                {
                    if (GameSettings.IndexLevelPage < LevelInfoModel.GetLevelPageCount() - 1)
                    {
                        SelectNextPage((int)distance);
                    }
                }
            }
            posClickXBegin = 0;
            posClickXEnd = 0;
        }
    }

	//检查是否有新关卡
	private void CheckChapterNew(){
		if(!string.IsNullOrEmpty(GameSettings.ChapterNew)){
		    levelView.IsChapterNewShow = true;
		    
			// The chapter id is kept so the confirm handler can use it. The same id also selects
			// the i18n string that is shown as the chapter name in message 559.
			chapterIdNew = int.Parse(GameSettings.ChapterNew);
            ComponentConstant.CreateAlert(commonController, this, string.Format(i18n.GetString(559), i18n.GetString(chapterIdNew)), CheckChapterNewConfirm, CheckChapterNewCancel);
		    
		    // Clearing the value after showing the alert keeps it from appearing again on the next
		    // frame.
		    GameSettings.ChapterNew = null;
		}
	}

    private void CheckChapterNewConfirm(GameObject button)
    {
        if (chapterIdNew >= 0)
        {
            CheckLevelNew();
            levelView.IsChapterNewShow = false;
        }
    }

    private void CheckChapterNewCancel(GameObject button)
    {
        levelView.IsChapterNewShow = false;
    }

    /** 检查最新关卡 */
    void CheckLevelNew()
    {
		ItemChapterWidget item = levelView.GetItemChapterWidget(GameSettings.IndexLevelPage);
		item.HighlightLevel();
    }
	
    //左按钮
    private void SelectPrev(GameObject button)
    {
        SelectPrevPage(null);
    }

    //右按钮
    private void SelectNext(GameObject button)
    {
        SelectNextPage(null);
    }

    private void SelectPrevPage(int? distance)
    {
        GameSettings.SubIndexLevelPage();
        // The previous page animates with direction +1 and the next page with -1. A null distance
        // comes from the buttons, and an int distance comes from a swipe.
        levelView.StartUpdateLevelPageIndex(1, distance);
    }

    private void SelectNextPage(int? distance)
    {
        GameSettings.AddIndexLevelPage();
        levelView.StartUpdateLevelPageIndex(-1, distance);
    }

    //赛车选择
    private void ShowCarSelect(GameObject button)
    {
        UMengConstant.CheckFirstClickCar();
        AudioUtil.PlaySoundEffect(levelView.soundContinue);
        // The short delay lets the button sound start before the Level scene is replaced by the
        // Car scene.
        Invoke("ShowCarSelectInvoke", 0.01f);
    }

    protected void ShowCarSelectInvoke()
    {
        SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Level, (int)SceneConstant.SceneEnum.Car);
    }

    /// <summary>
    /// Create calls this right after Instantiate, and Awake has already set levelView by then.
    /// Start runs later and passes the stored controller to the view.
    /// </summary>
    public void Init(CommonController controller)
    {
        this.commonController = controller;
        levelView.CommonController = controller;
        if (commonController)
        {
            commonController.HideCarView();
        }
    }

    public override void Back(GameObject button)
    {
        levelView.MoveOut();
        // The 0.1 s delay lets the view's move-out start before the previous scene is restored.
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        SceneConstant.ReplaceLastScene(this);
		
    }

    public static void Create(CommonController commonController)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewLevel"));
        obj.GetComponent<LevelController>().Init(commonController);
    }

}
