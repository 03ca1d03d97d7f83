/*
 * Controls the equipment panel shown before a race. Create instantiates the prefab under
 * PanelRoot, places it at its SwitchWidget's off-screen position if it has one, initializes it
 * with the CarController and CarView found on UIRoot, and pushes it onto that controller's view
 * stack. Init slides the title bar in, passes the start delegate to the view and builds the
 * equipment list. Back slides both the title bar and the panel out, then clears the equip state on
 * CarView and removes itself.
 */
using UnityEngine;

public class CarEquipController : AbstractController
{
	private AbstractController parentController;
	
	private CarView carView;
	private CarEquipView carEquipView;
	
	private void Awake()
	{
		carEquipView = GetComponent<CarEquipView>();
		carEquipView.delItempack = ShowItempack;
		carEquipView.delUpgrade = Upgrade;
	}

	private void Start()
	{
		UMengConstant.CheckFirstCarEquipView();
	}

	private void ShowItempack(GameObject button)
	{
		carEquipView.Show4Gift();
		
		// Uses gift id 0. The callbacks are UpdateEquipInfo, which refreshes the widgets and
		// restores the background, and Hide4Gift, which only restores the background.
		GiftController.Create(null, parentController, null, GiftInfoModel.GetGiftInfoById(0), null, 0, carEquipView.UpdateEquipInfo, carEquipView.Hide4Gift, carEquipView.btnItempack.transform.localPosition);
	}
	
	private void Upgrade(GameObject button)
	{
		carEquipView.Show4Upgrade();
		Invoke("UpgradeInvoke", 0.2f);
	}
	
	protected void UpgradeInvoke()
	{
		AssistantUpgradeController.Create(carEquipView.Hide4Upgrade, carView.titleBar);
	}
	
	private void Init(AbstractController controller, CarView carView, UIEventListener.VoidDelegate delStartGame)
	{
		parentController = controller;
		this.carView = carView;
		carEquipView.CarView = carView;

		carView.titleBar.GetComponent<SwitchWidget>().In();
		Invoke("InitInvoke", 0.2f);
		
		carEquipView.delStart = delStartGame;
		carEquipView.InitEquipList(parentController);
	}
	
	protected void InitInvoke()
	{
		ItemAssistantWidget.Create(gameObject, 0, ItemAssistantWidget.POS_LEFT_BOTTOM);
		// The guide takes priority; the item pack opens on its own only when no guide is shown and
		// some equipment is lacking.
		if(GuideConstant.NeedShowGuideSimpleCarEquip())
		{
			SimpleCarEquipGuide.Create(null, 0, carEquipView);
		}else
		{
			if(EquipInfoModel.IsAnyEquipLack())
			{
				ShowItempack(null);
			}
		}
	}

	public override void Back(GameObject button)
	{
		MoveOut4Car();
		Invoke("BackInvoke", 0.1f);
	}
	
	protected void BackInvoke()
	{
		GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().Hide4Equip();
		Remove();
	}
	
	public static GameObject Create(UIEventListener.VoidDelegate delStartGame)
	{
		GameObject objController = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewCarEquip"));
		
		GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
		GameObject objPanelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		objController.transform.parent = objPanelRoot.transform;
		SwitchWidget switchWidget = objController.GetComponent<SwitchWidget>();
		if(null == switchWidget)
		{
			objController.transform.localPosition = objPanelRoot.transform.localPosition;
		}else
		{
			objController.transform.localPosition = switchWidget.posOut;
		}
		objController.transform.localScale = objPanelRoot.transform.localScale;
		objController.transform.localEulerAngles = objPanelRoot.transform.localEulerAngles;
		objController.GetComponent<CarEquipController>().Init(objUIRoot.GetComponent<CarController>(), objUIRoot.GetComponent<CarView>(), delStartGame);
		
		// The panel is pushed after Init, so CarController's stack holds a fully initialized
		// controller.
		AbstractController curController = objController.GetComponent<CarEquipController>();
		objUIRoot.GetComponent<CarController>().PushView(curController);
		
		return objController;
	}
	
    public void MoveOut4Car()
    {
    	carView.titleBar.GetComponent<SwitchWidget>().Out();
		GetComponent<SwitchWidget>().Out();
    }
}
