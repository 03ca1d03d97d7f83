/*
 * Shows the detail panel for one level above the level-select screen. Create builds the panel
 * under the object tagged PanelRoot. It takes the LevelView and LevelController from the object
 * tagged UIRoot and pushes the panel onto that controller's stack. Init slides the title bar in
 * and sends the level to the view. Choosing a car moves the panel aside and then forwards to the
 * caller's delegate. Back slides the panel out, then shows the main level panel again and removes
 * itself.
 */
using UnityEngine;


public class LevelDetailController : AbstractController
{
    private LevelDetailView levelDetailView;
    private LevelView levelView;
    private UIEventListener.VoidDelegate delShowCarSelect;

    
    private void Awake()
    {
        levelDetailView = GetComponent<LevelDetailView>();
    }

    private void Start()
    {
        UMengConstant.CheckFirstLevelDetailView();
    }

    public void Init(LevelView view, LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
    {
        this.levelView = view;
        this.delShowCarSelect = delShowCarSelect;
        view.titleBar.GetComponent<SwitchWidget>().In();
        levelDetailView.SetDelSelectCar(ShowCarSelect);
        levelDetailView.SetLevelInfo(info);
    }

    private void ShowCarSelect(GameObject button)
    {
        MoveOut4Car();
        // The panel is moved out before the delegate runs, so the car screen starts with it
        // already aside.
        delShowCarSelect(button);
    }

    public override void Back(GameObject button)
    {
        MoveOut4Level();
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        // Restoring the main panel before Remove keeps the level list in view once this panel is
        // gone.
        levelView.ShowPanMain();
        Remove();
    }

    public static AbstractController Create(LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewLevelDetail"));
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = panRoot.transform;
        SwitchWidget switchWidget = obj.GetComponent<SwitchWidget>();
        // When the prefab has a SwitchWidget, the panel starts at its out position so that In can
        // slide it into view. Without one, it sits at the panel root's position.
        if (null == switchWidget)
        {
            obj.transform.localPosition = panRoot.transform.localPosition;
        }
        else
        {
            obj.transform.localPosition = switchWidget.posOut;
        }
        obj.transform.localScale = panRoot.transform.localScale;
        obj.transform.localEulerAngles = panRoot.transform.localEulerAngles;
        obj.GetComponent<LevelDetailController>().Init(uiRoot.GetComponent<LevelView>(), info, delShowCarSelect);
        AbstractController controllerLevelDetail = obj.GetComponent<LevelDetailController>();
        uiRoot.GetComponent<LevelController>().PushView(controllerLevelDetail);
        return obj.GetComponent<LevelDetailController>();
    }

    public void MoveOut4Level()
    {
        levelView.titleBar.GetComponent<SwitchWidget>().Out();
        GetComponent<SwitchWidget>().Out();
    }

    public void MoveOut4Car()
    {
        levelView.titleBar.GetComponent<SwitchWidget>().Out();
        // Unlike MoveOut4Level, this sets the panel's Pos directly to x = -1000 instead of calling
        // Out.
        GetComponent<SwitchWidget>().Pos = new Vector3(-1000,0,0);
    }

}
