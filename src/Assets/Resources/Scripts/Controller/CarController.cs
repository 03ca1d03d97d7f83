/*
 * Runs the garage screen. Awake wires the CarView's button delegates to the handlers here. Create
 * instantiates the prefab and calls Init right away, so commonController is already set when Start
 * pushes this controller and passes it to the view. Browsing moves GameSettings' car class and
 * item indices and then redraws the view. Continue checks the selected car against the level's
 * mode, which can open a buy or switch dialog, and then opens the equipment panel, whose start
 * button calls StartGame. Several steps are delayed through Invoke, which finds methods by their
 * string names, so renaming those methods silently breaks the calls.
 */
using fastJSON;
using UnityEngine;

public class CarController : AbstractController
{
	private CarView carView;
	/// <summary>
	/// Holds the equipment item from the last shortage result, so EquipLackConfirm can buy it after
	/// the dialog closes.
	/// </summary>
	private EquipInfo equipLackInfo;
	/// <summary>
	/// Counts how often the equipment shortage dialog has been shown; once it is above zero,
	/// CheckEquipAmount skips the check for the rest of this controller's life.
	/// </summary>
	private int countTipEquipLack = 0;
	private static string TAG = "CarController";
	
	private CommonController commonController;
	private CarPaintController carPaintController;
	
	private void Awake()
	{
		carView = GetComponent<CarView>();
		carView.delBuyCarPackage = BuyCarPackage;
		carView.delSelectPrev = SelectPrev;
		carView.delSelectNext = SelectNext;
		carView.delBuyCar = BuyCar;
		carView.delTestDirve = TestDirve;
		carView.delSuperGift = ShowSuperGift;
		carView.delChangePaint = ChangePaint;
		carView.delSwitchPaint = SwitchPaint;
		carView.delUpgrade = Upgrade;
		carView.delContinue = Continue;
	}

	private void Start()
	{
		PushView(this);
		carView.SetNeededController(this, commonController);
	}
	
	public override void Update()
	{
		base.Update();
	}
	
	public void BuyCarPackage(GameObject button)
	{
		UMengConstant.CheckFirstCarPackage();
		
		StoreController.Create(this, 2, commonController);
	}
	
	/// <summary>
	/// Steps back one car and wraps into the previous class when it passes the first item.
	/// </summary>
	public void SelectPrev(GameObject button)
	{
		int itemIndex = GameSettings.IndexCarItem - 1;
		if(itemIndex < 0)
		{
			// The class index must change before the count is read, so the new item is the last
			// car of the new class; for example, index 0 gives -1, the class moves back, and a
			// class of 5 cars gives item 4.
			GameSettings.SubIndexCarClass();
			itemIndex = CarInfoModel.GetClassSubCount(GameSettings.IndexCarClass) - 1;
		}
		GameSettings.IndexCarItem = itemIndex;
		carView.UpdateCarInfo();
	}
	
	public void SelectNext(GameObject button)
	{
		int itemIndex = GameSettings.IndexCarItem + 1;
		// The count is read for the current class before the class advances, so stepping past its
		// last car starts the next class at item 0.
		if(itemIndex >= CarInfoModel.GetClassSubCount(GameSettings.IndexCarClass))
		{
			GameSettings.AddIndexCarClass();
			itemIndex = 0;
		}
		GameSettings.IndexCarItem = itemIndex;
		carView.UpdateCarInfo();
	}

	public void BuyCar(GameObject button)
	{
		CarInfo carInfo = CarInfoModel.GetSelected();
		Payment.Log(TAG, "BuyCar:" + carInfo.BuyId);
		
		// No failure handler is given, so only a successful purchase re-enables the common view.
		BuyInfoModel.Buy(carInfo.BuyId, i18n.GetString(carInfo.NameId), this, BuyCarSuccess, null);
	}
	
	private void BuyCarSuccess(string msg)
	{
		Payment.Log(TAG, "BuyCarSuccess:" + msg);
		UMengConstant.OnEvent("Exchange", string.Format("Garage_{0}", CarInfoModel.GetSelected().Alias));
		commonController.EnableView();
	}
	
	/// <summary>
	/// Used when the level's locked car is bought from the performance dialog: after the normal
	/// success steps it selects that car and continues to the equipment panel.
	/// </summary>
	private void BuyCarSuccess4PerformanceLack(string msg)
	{
		Payment.Log(TAG, "BuyCarSuccess4PerformanceLack:" + msg);
		
		BuyCarSuccess(msg);
		PerformanceLackConfirm4Buyed(null);
	}
	
	private void BuyCarFail4PerformanceLack(GameObject button)
	{
		Payment.Log(TAG, "BuyCarFail4PerformanceLack");
		
		// Runs the check again, so the dialog shows once more while the selected car still lacks
		// the required stat.
		CheckPerformance();
	}
	
	private void TestDirve(GameObject button)
	{
		// A value of exactly 1 plays the test level; any other value opens the gift offer for the
		// test car instead.
		if(1 == GameSettings.HasTestChance)
		{
			Invoke("TestDirveInvoke", 0.1f);
		}else
		{
			GiftController.Create(commonController, this, null, GiftInfoModel.GetGiftInfoByCarId(GameSettings.TestCarId), null, 0, carView.InitTestDrive, null);
		}
	}
	
	protected void TestDirveInvoke()
	{
		// The entry mode is set and the scene replaced only when PlayLevelTest reports success.
		if(LevelInfoModel.PlayLevelTest())
		{
			UMengConstant.CheckFirstTryViewFromGarage();
			
			CarView.entry = (int)CarView.EntryEnum.test;
			SceneConstant.ReplaceScene(this, 0, 20);
		}
	}
	
	private void ShowSuperGift(GameObject button)
	{
		GiftController.Create(commonController, this, null, GiftInfoModel.GetSuperGiftInfo(), null, 0, carView.InitSuperGift, null, carView.btnSuperGift.transform.localPosition);
	}

	public void ChangePaint(GameObject button)
	{
		carView.Show4Paint();
		carPaintController = CarPaintController.Create(commonController, BuyCar);
	}
	
	/// <summary>
	/// Ignored while the upgrade view is open; otherwise it closes the paint view if open, or opens
	/// it if not.
	/// </summary>
	public void SwitchPaint(GameObject button)
	{
		if(!carView.IsUpgradeView)
		{
			if(carView.IsPaintView)
			{
				if(carPaintController)
				{
					carPaintController.Back(button);
				}
			}else
			{
				ChangePaint(button);
			}
		}
	}
	
	public void Upgrade(GameObject button)
	{
		// The upgrade controller is created only when the view agrees to switch to upgrade mode.
		if(carView.Show4Upgrade(true))
		{
			Invoke("UpgradeInvoke", 0.1f);
		}
	}
	
	protected void UpgradeInvoke()
	{
		GameObject objController = CarUpgradeController.Create(carView.UpdateCarPerformance, carView.ShowEffectUpgradePerformance);
		carView.ObjCarUpgrade = objController;
	}
	
	public void Continue(GameObject button)
	{
		// On failure, CheckPerformance has opened a dialog whose buttons call ContinueDel
		// themselves.
		if(CheckPerformance())
		{
			ContinueDel(button);
		}
	}
	
	public void ContinueDel(GameObject button)
	{
		// If the upgrade panel is open, it is closed, the displayed performance is refreshed and
		// the panel is destroyed; clearing the reference keeps a later call from destroying it
		// again.
		if(null != carView.ObjCarUpgrade)
		{
			carView.Show4Equip();
			carView.Hide4Upgrade();
			
			carView.UpdateCarPerformance(CarInfoModel.GetSelected());
			Destroy(carView.ObjCarUpgrade);
			carView.ObjCarUpgrade = null;
		}
		
		carView.Show4Equip();
		
		Invoke("ContinueDelInvoke", 0.1f);
	}
	
	protected void ContinueDelInvoke()
	{
		GameObject objController = CarEquipController.Create(StartGame);
		carView.ObjCarEquip = objController;
	}
	
	/// <summary>
	/// Drift levels need Control at or above VAL_MIN_CONTROL, and impact levels need Crash at or
	/// above VAL_MIN_CRASH; all other modes pass. On a shortfall it opens a dialog and returns
	/// false. If the level's own car is locked, the dialog offers to buy it; otherwise it offers to
	/// switch to it. Cancel always continues with the current car.
	/// </summary>
	private bool CheckPerformance()
	{
		LevelInfo levelInfo = LevelInfoModel.GetSelected();
		if(ModeInfoData.MODE_DRIFT == levelInfo.ModeInfo.Id)
		{
			CarInfo carInfo = CarInfoModel.GetSelected();
			if(carInfo.Control >= GameData.VAL_MIN_CONTROL)
			{
				return true;
			}else
			{
				if(LevelInfoModel.GetSelected().CarInfo.Locked)
				{
					ComponentConstant.CreateDialog(commonController, this,
					                                string.Format(i18n.GetString(549), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)),
					                                PerformanceLackConfirm,
					                                PerformanceLackCancel)
						.ReverseDelClose(true)
						.InitText(-1, 531, 529)
						.InitTextSize(-1, -1, 30);
				}else
				{
					ComponentConstant.CreateDialog(commonController, this,
					                                string.Format(i18n.GetString(551), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)),
							                                PerformanceLackConfirm4Buyed,
					                                PerformanceLackCancel4Buyed)
							.InitText(-1, 530, 529)
							.InitTextSize(-1, -1, 30)
							.ReverseDelClose(true);
				}
				return false;
			}
		}else if(ModeInfoData.MODE_IMPACT == levelInfo.ModeInfo.Id)
		{
			CarInfo carInfo = CarInfoModel.GetSelected();
			if(carInfo.Crash >= GameData.VAL_MIN_CRASH)
			{
				return true;
			}else
			{
				if(LevelInfoModel.GetSelected().CarInfo.Locked)
				{
					ComponentConstant.CreateDialog(commonController, this,
					                               string.Format(i18n.GetString(550), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)),
					                               PerformanceLackConfirm,
					                               PerformanceLackCancel)
						.ReverseDelClose(true)
						.InitText(-1, 531, 529)
						.InitTextSize(-1, -1, 30);
				}else
				{
					ComponentConstant.CreateDialog(commonController, this,
					                               string.Format(i18n.GetString(552), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)),
					                               PerformanceLackConfirm4Buyed,
					                               PerformanceLackCancel4Buyed)
						.InitText(-1, 530, 529)
						.InitTextSize(-1, -1, 30)
						.ReverseDelClose(true);
				}
				return false;
			}
		}else
		{
			return true;
		}
	}
	
	/// <summary>
	/// Buys the level's car, not the car currently selected.
	/// </summary>
	private void PerformanceLackConfirm(GameObject button)
	{
		CarInfo carInfo = LevelInfoModel.GetSelected().CarInfo;
		Payment.Log(TAG, "PerformanceLackConfirm:" + carInfo.BuyId);
		BuyInfoModel.Buy(carInfo.BuyId, i18n.GetString(carInfo.NameId), this, BuyCarSuccess4PerformanceLack, BuyCarFail4PerformanceLack);
	}
	
	private void PerformanceLackCancel(GameObject button)
	{
		ContinueDel(button);
	}

	/// <summary>
	/// Selects the level's car by looking up its class and item index, then redraws and continues;
	/// BuyCarSuccess4PerformanceLack calls it with a null button.
	/// </summary>
	private void PerformanceLackConfirm4Buyed(GameObject button)
	{
		GameSettings.IndexCarClass = CarInfoModel.GetCarClassIndex(LevelInfoModel.GetSelected().CarInfo);
		GameSettings.IndexCarItem = CarInfoModel.GetCarItemIndex(LevelInfoModel.GetSelected().CarInfo.Id);
		
		carView.UpdateCarInfo();
		ContinueDel(button);
	}
	
	private void PerformanceLackCancel4Buyed(GameObject button)
	{
		ContinueDel(button);
	}
	
	/// <summary>
	/// Normal levels must pass the equipment check first. Battle levels skip it, move the view
	/// aside and open matching, whose callback StartGameDel starts the level.
	/// </summary>
	public void StartGame(GameObject button)
	{
		AudioUtil.PlaySoundEffect(carView.soundContinue);
		if(!LevelInfoModel.GetSelected().IsBattleLevel)
		{
			if(CheckEquipAmount())
			{
				Invoke("StartGameInvoke", 0.01f);
			}
		}else
		{
			carView.Show4Battle();
			Invoke("StartBattleMatchingInvoke", 0.01f);
		}
	}
	
	protected void StartGameInvoke()
	{
		UMengConstant.CheckFirstClickStart();
		
		LevelInfo levelInfo = LevelInfoModel.GetSelected();
		VehicleInfo vehicleInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoModel.GetSelected());
		
		// Records the level as played; a test level also uses up a test chance.
		GameSettings.LevelPlayed(levelInfo);
		if(levelInfo.IsTestLevel)
		{
			GameSettings.UseTestChance();
		}
		
		// The number of racers comes from the length of the level's player array.
		RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), vehicleInfo, levelInfo.PlayerArray.Length);
	}
	
	protected void StartGameDel(GameObject button)
	{
		StartGameInvoke();
	}
	
	protected void StartBattleMatchingInvoke()
	{
		BattleMatchingController.Create(StartGameDel);
	}
	
	private bool CheckEquipAmount()
	{
		if(countTipEquipLack > 0)
		{
			return true;
		}else
		{
			// A null result means nothing is missing. Otherwise elements 0 to 3 fill message 556,
			// and element 4 is the missing EquipInfo.
			object[] result = EquipInfoModel.CheckEquipLackInfo(LevelInfoModel.GetSelected());
			if(null != result)
			{
				countTipEquipLack++;
				equipLackInfo = (EquipInfo)result[4];
				
				ComponentConstant.CreateDialog(commonController, this,
				                               string.Format(i18n.GetString(556), result[0], result[1], result[2], result[3]),
				                               EquipLackConfirm,
				                               EquipLackCancel)
					.InitText(-1, 531, 529)
					.InitTextSize(-1, -1, 30)
					.ReverseDelClose(true)
					.AppendBuyInfo(BuyInfoModel.GetInfo(equipLackInfo.BuyId));
				// Returning false leaves the dialog in control: confirm buys the item, and cancel
				// starts the game anyway.
				return false;
			}else
			{
				return true;
			}
		}
	}
	
	private void EquipLackConfirm(GameObject button)
	{
		BuyInfoModel.Buy(equipLackInfo.BuyId, i18n.GetString(equipLackInfo.NameId), this, BuyEquipSuccess, BuyEquipFail);
	}
	
	private void EquipLackCancel(GameObject button)
	{
		Invoke("StartGameInvoke", 0.1f);
	}
	
	private void BuyEquipSuccess(string msg)
	{
		// The equipment panel may not exist, so its widgets are refreshed only when it does.
		if(null != carView.ObjCarEquip)
		{
			carView.ObjCarEquip.GetComponent<CarEquipView>().UpdateEquipInfo(null);
		}

		ToastWidget.Toast(msg);
		
		Invoke("StartGameInvoke", 0.1f);
	}
	
	private void BuyEquipFail(GameObject button)
	{
		CheckEquipAmount();
	}
	
    public void Init(CommonController controller)
    {
        // Called by Create straight after instantiation, before Start runs.
        commonController = controller;
        if(commonController)
        {
            commonController.ShowOperateView();
        }

        carView.carShowWidget = commonController.carShowWidget;
        // When the screen is entered after a failed result, the shown car model is hidden.
        if(carView.IsResultFailEntry)
        {
            carView.carShowWidget.carView.SetActive(false);
        }
    }
	
	public override void Back(GameObject button)
	{
		// The view slides out first, and the previous scene replaces this one shortly after.
		carView.MoveOut();
		Invoke("BackInvoke", 0.1f);
	}
	
	protected void BackInvoke()
	{
		SceneConstant.ReplaceLastScene(this);
	}
	
	public static void Create(CommonController commonController)
	{
		GameObject objController = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewCar"));
		objController.GetComponent<CarController>().Init(commonController);
	}
}
