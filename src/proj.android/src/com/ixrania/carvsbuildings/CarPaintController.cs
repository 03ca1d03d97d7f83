/*
 * Runs the car paint panel. Create instantiates the paint prefab under the PanelRoot object,
 * pushes its controller onto the CarController on UIRoot and calls Init. Init records the car's
 * current paint index and has CarPaintView build the paint list. The view's buy button calls
 * BuyPaint, which either opens a dialog for a locked car or starts a purchase whose success
 * callback unlocks and selects the paint. Back applies the selected paint to CarView, slides the
 * panel out and removes it a moment later, while a static instance lets GetInstance reuse the open
 * panel until Back clears it.
 */
using UnityEngine;

public class CarPaintController : AbstractController {
	private CarPaintView carPaintView;

	private CommonController commonController;
	private AbstractController parentController;

	/// <summary>
	/// Set by Create and cleared by Back, so GetInstance builds a new panel once the old one is
	/// closed.
	/// </summary>
	private static CarPaintController instance;

	/// <summary>
	/// Callback from Create's caller, handed to the locked-car dialog in BuyPaint; null when the
	/// panel was opened through GetInstance.
	/// </summary>
	private UIEventListener.VoidDelegate delBuyCar;

    private void Awake () {
        carPaintView = GetComponent<CarPaintView>();
        // Awake runs inside Instantiate, before Init, so the view already holds this handler when
        // its own Start gives it to the buy button.
        carPaintView.delBuyPaint = BuyPaint;
    }

    private void Start() {
        UMengConstant.CheckFirstCarPaintView();
    }

    private static string TAG = "CarPaintController";
    private void BuyPaint(GameObject button) {
        CarInfo carInfo = CarInfoModel.GetSelected();
        // A paint cannot be bought for a locked car: the dialog gets delBuyCar instead and no
        // purchase starts.
        if (carInfo.Locked) {
            ComponentConstant.CreateDialog(commonController, parentController,
				i18n.GetString(561), delBuyCar, null);
			return;
        }
        Payment.Log(TAG, "BuyPaint:" + carPaintView.GetPaintBuyId());
        BuyInfoModel.Buy(carPaintView.GetPaintBuyId(), null, parentController,
                         BuyPaintSuccess, null);
	}
    private void BuyPaintSuccess(string msg) {
        Payment.Log(TAG, "BuyPaintSuccess:" + msg);
		// UnlockPaint also stores the bought paint as the car's selected index, so the analytics
		// label below reads the new index.
		carPaintView.UnlockPaint();
        UMengConstant.OnEvent("Color", string.Format("{0}_{1}",
                    CarInfoModel.GetSelected().Alias,
                    GameSettings.GetIndexCarPaint(CarInfoModel.GetSelected()).FormatDoubleDigit()));
    }

    /// <summary>
    /// Paint index taken at Init and compared in Back to tell whether the player changed paint.
    /// </summary>
    private int indexPaint = 0;
    public void Init() {
        indexPaint = GameSettings.GetIndexCarPaint(CarInfoModel.GetSelected());
        carPaintView.InitPaintList();
    }
    
    public void Init(CommonController commonController, AbstractController parentController,
                     UIEventListener.VoidDelegate delBuyCar) {
        this.commonController = commonController;
        this.parentController = parentController;
        this.delBuyCar = delBuyCar;
        Init();
    }
    
    public override void Back(GameObject button) {
        if (indexPaint != GameSettings.GetIndexCarPaint(CarInfoModel.GetSelected())) {
            UMengConstant.CheckFirstCarPaintOK();
        }
        // Cleared before removal so GetInstance never returns the panel being closed.
        instance = null;
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>()
            .UpdateCarPaint(CarInfoModel.GetSelected().PaintCurrent);
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>()
            .Hide4Paint();
        MoveOut();
        // Remove is called by name 0.1 s later, after MoveOut has started the SwitchWidget exit.
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke() {
        Remove();
    }

    public static CarPaintController GetInstance() {
		if (null == instance) {
			// Opens a panel with no common controller and no buy-car callback; Create sets
			// instance.
			Create(null, null);
		}
		return instance;
	}

	public static CarPaintController Create(CommonController commonController,
                                            UIEventListener.VoidDelegate delBuyCar) {
        GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewCarPaint"));
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        prefab.transform.parent = panelRoot.transform;
        SwitchWidget sWidget = prefab.GetComponent<SwitchWidget>();
        // The panel starts at the SwitchWidget's posOut when the prefab has one, otherwise at the
        // panel root's position.
        if (null == sWidget) {
            prefab.transform.localPosition = panelRoot.transform.localPosition;
        }
        else {
            prefab.transform.localPosition = sWidget.posOut;
        }
        prefab.transform.localScale = panelRoot.transform.localScale;
        prefab.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

		AbstractController ca = prefab.GetComponent<CarPaintController>();
		// The CarController on UIRoot serves as the view stack here and as parentController in
		// Init.
		uiRoot.GetComponent<CarController>().PushView(ca);
		prefab.GetComponent<CarPaintController>().Init(commonController,
					uiRoot.GetComponent<CarController>(), delBuyCar);
		instance = prefab.GetComponent<CarPaintController>();
		return instance ;
	}
	
	public void MoveOut () {
		transform.GetComponent<SwitchWidget>().Out();
	}

    public delegate void DelResetBtnBuy (PaintInfo info, int index, float posX);
}
