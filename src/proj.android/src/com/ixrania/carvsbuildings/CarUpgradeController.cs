/*
 * Drives the car upgrade panel for the selected car. Create instantiates the upgrade prefab under
 * PanelRoot, pushes it onto the CarController on UIRoot and calls Init with two callbacks from its
 * caller. The view's buttons call the Upgrade methods, and each one looks up a purchase and passes
 * a matching success handler to BuyInfoModel.Buy. A success handler raises the stat level through
 * GameSettings, refreshes that row of CarUpgradeView and logs an analytics event with the new
 * level. It then runs the guide check, delEffect and delUpdatePerformance in that order. Back
 * either slides the panel out and removes it, or pushes it onto the view stack again.
 */
using UnityEngine;

public class CarUpgradeController : AbstractController {
	private AbstractController parentController;
	private CarView carView;
	private GameObject uiRoot;
	
	private CarUpgradeView carUpgradeView;

	/// <summary>
	/// Both callbacks come from Create's caller and are invoked with no null check after every
	/// successful upgrade, so they must not be null.
	/// </summary>
	private Constant.VoidVoidDelegate delUpdatePerformance;
	private Constant.VoidVoidDelegate delEffect;

	private void Awake () {
		carUpgradeView = GetComponent<CarUpgradeView>();
		// Awake runs inside Instantiate, so the view holds these handlers before its own Start
		// wires them to its buttons.
		carUpgradeView.delUpgradeMaxspeed = UpgradeMaxspeed;
		carUpgradeView.delUpgradeAccele = UpgradeAccele;
		carUpgradeView.delUpgradeControl = UpgradeControl;
		carUpgradeView.delUpgradeCrash = UpgradeCrash;
		carUpgradeView.delUpgradeMax = UpgradeMax;
		carUpgradeView.delContinue = Continue;
    }
    void Start () {
        // First-view analytics are skipped while an object tagged ViewGuide exists.
        if (null == GameObject.FindGameObjectWithTag("ViewGuide")) {
		    UMengConstant.CheckFirstCarUpView();
        }
    }

	// Upgrade
	private void UpgradeMaxspeed (GameObject button) {
        CarInfo selectedInfo = CarInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(selectedInfo.MaxSpeedBuyId);
        // Nothing is upgraded here; state changes only in the success handler passed to Buy.
        BuyInfoModel.Buy(buyInfo, null, parentController, UpgradeMaxspeedSuccess, null);
	}
    private void UpgradeMaxspeedSuccess(string msg) {
        CarInfo ci = CarInfoModel.GetSelected();
        // Null leaves the new level to GameSettings, while UpgradeMaxSuccess passes an explicit
        // one. The level is raised before the view and the event read it, so the label carries the
        // new MaxSpeedLevel.
        GameSettings.UpgradeLevelMaxspeed(ci, null);
        carUpgradeView.UpdateMaxspeed(ci);
        UMengConstant.OnEvent("CarUp", string.Format("{0}_Max_{1}",
            ci.Alias, ci.MaxSpeedLevel.FormatDoubleDigit()));
        UpgradeSuccess();
        // delEffect runs before delUpdatePerformance, each once per upgrade.
        delEffect();
        delUpdatePerformance();
    }
	private void UpgradeAccele (GameObject button) {
        CarInfo selectedInfo = CarInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(selectedInfo.AcceleBuyId);
        BuyInfoModel.Buy(buyInfo, null, parentController, UpgradeAcceleSuccess, null);
	}
    private void UpgradeAcceleSuccess(string msg) {
        CarInfo ci = CarInfoModel.GetSelected();
        GameSettings.UpgradeLevelAccele(ci, null);
        carUpgradeView.UpdateAccele(ci);
        UMengConstant.OnEvent("CarUp", string.Format("{0}_Acc_{1}",
            ci.Alias, ci.AcceleLevel.FormatDoubleDigit()));
        UpgradeSuccess();
        delEffect();
        delUpdatePerformance();
    }
	private void UpgradeControl (GameObject button) {
        CarInfo selectedInfo = CarInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(selectedInfo.ControlBuyId);
        BuyInfoModel.Buy(buyInfo, null, parentController, UpgradeControlSuccess, null);
	}
    private void UpgradeControlSuccess(string msg) {
        CarInfo ci = CarInfoModel.GetSelected();
        GameSettings.UpgradeLevelControl(ci, null);
        carUpgradeView.UpdateControl(ci);
        UMengConstant.OnEvent("CarUp", string.Format("{0}_Con_{1}",
            ci.Alias, ci.ControlLevel.FormatDoubleDigit()));
        UpgradeSuccess();
        delEffect();
        delUpdatePerformance();
    }
	private void UpgradeCrash (GameObject button) {
        CarInfo selectedInfo = CarInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(selectedInfo.CrashBuyId);
        BuyInfoModel.Buy(buyInfo, null, parentController, UpgradeCrashSuccess, null);
	}
    private void UpgradeCrashSuccess(string msg) {
        CarInfo ci = CarInfoModel.GetSelected();
        GameSettings.UpgradeLevelCrash(ci, null);
        carUpgradeView.UpdateCrash(ci);
        UMengConstant.OnEvent("CarUp", string.Format("{0}_Str_{1}",
            ci.Alias, ci.CrashLevel.FormatDoubleDigit()));
        UpgradeSuccess();
        delEffect();
        delUpdatePerformance();
    }
	private void UpgradeMax (GameObject button) {
        CarInfo selectedInfo = CarInfoModel.GetSelected();
        // One purchase, the car's RemainUpgradeBuyInfo, covers every remaining level of all four
        // stats.
        BuyInfo buyInfo = selectedInfo.RemainUpgradeBuyInfo;
        BuyInfoModel.Buy(buyInfo, null, parentController, UpgradeMaxSuccess, null);
	}
    private void UpgradeMaxSuccess(string msg) {
        CarInfo ci = CarInfoModel.GetSelected();
        // Each stat is set to its last level, the count minus one, so a stat with 5 levels is set
        // to level 4. Each row is refreshed right after its stat, and every refresh runs the
        // view's full check.
        GameSettings.UpgradeLevelMaxspeed(ci, ci.MaxspeedLevelCount - 1);
        carUpgradeView.UpdateMaxspeed(ci);
        GameSettings.UpgradeLevelAccele(ci, ci.AcceleLevelCount - 1);
        carUpgradeView.UpdateAccele(ci);
        GameSettings.UpgradeLevelControl(ci, ci.ControlLevelCount - 1);
        carUpgradeView.UpdateControl(ci);
        GameSettings.UpgradeLevelCrash(ci, ci.CrashLevelCount - 1);
        carUpgradeView.UpdateCrash(ci);
        // One Full event replaces the four per-stat events.
        UMengConstant.OnEvent("CarUp", string.Format("{0}_Full", ci.Alias));
        UpgradeSuccess();
        delEffect();
        delUpdatePerformance();
    }
    private void UpgradeSuccess() {
        if (null == GameObject.FindGameObjectWithTag("ViewGuide")) {
		    UMengConstant.CheckFirstCarUpOK();
        }
    }

	private void Continue (GameObject button) {
		// Forwards the button to CarView's continue callback.
		carView.delContinue(button);
	}

    private void Init (AbstractController parentController, CarView carView, GameObject uiRoot,
                      Constant.VoidVoidDelegate delUpdatePerformance,
                      Constant.VoidVoidDelegate delEffect) {
        this.parentController = parentController;
		this.carView = carView;
		// Kept for Back, which pushes this panel onto the CarController found on this object.
		this.uiRoot = uiRoot;
		this.delUpdatePerformance = delUpdatePerformance;
        this.delEffect = delEffect;
        
	    carView.titleBar.GetComponent<SwitchWidget>().In();
        // The continue button is hidden when the car screen was entered from the garage.
        if (carView.IsGarageEntry) {
            carUpgradeView.btnContinue.Hide();
        }
        // The assistant widget is added 0.2 s later, by name, through InitInvoke.
        Invoke("InitInvoke", 0.2f);
	}
    protected void InitInvoke() {
        ItemAssistantWidget.Create(gameObject, 0,
                 ItemAssistantWidget.POS_LEFT_BOTTOM);
    }
	public override void Back(GameObject button) {
        // Hide4Upgrade's result decides whether the panel closes; on false it stays and is pushed
        // onto CarController again.
        if (GameObject.FindGameObjectWithTag("UIRoot")
                .GetComponent<CarView>().Hide4Upgrade()) {
            GameObject.FindGameObjectWithTag("UIRoot")
                      .GetComponent<CarView>().UpdateCarPerformance(CarInfoModel.GetSelected());
            MoveOut();
            // Remove waits 0.1 s so the SwitchWidget exit has started.
            Invoke("BackInvoke", 0.1f);
        } else {
            uiRoot.GetComponent<CarController>().PushView(this);
        }
    }
	protected void BackInvoke() {
		Remove();
	}

	public static GameObject Create (Constant.VoidVoidDelegate delUpdatePerformance,
                                     Constant.VoidVoidDelegate delEffect) {
		GameObject prefab = (GameObject)Instantiate(
                                Resources.Load("Prefab/View/ViewCarUpgrade"));
		GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        prefab.transform.parent = panelRoot.transform;
        // The panel starts at the SwitchWidget's posOut when the prefab has one, otherwise at the
        // panel root's position; scale and rotation copy the root.
        SwitchWidget sWidget = prefab.GetComponent<SwitchWidget>();
        if (null == sWidget) {
            prefab.transform.localPosition = panelRoot.transform.localPosition;
        }
        else {
            prefab.transform.localPosition = sWidget.posOut;
        }
        prefab.transform.localScale = panelRoot.transform.localScale;
        prefab.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		
		AbstractController ca = prefab.GetComponent<CarUpgradeController>();
		// The CarController on UIRoot serves as the view stack and as parentController for
		// purchases.
		uiRoot.GetComponent<CarController>().PushView(ca);
		prefab.GetComponent<CarUpgradeController>().Init(uiRoot.GetComponent<CarController>(),
					uiRoot.GetComponent<CarView>(), uiRoot,
					delUpdatePerformance, delEffect);
		// Returns the GameObject, not the controller, and keeps no static instance.
		return prefab;
	}
	
	public void MoveOut () {
		transform.GetComponent<SwitchWidget>().Out();
	}
}
