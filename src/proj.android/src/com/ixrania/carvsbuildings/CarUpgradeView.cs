/*
 * Lays out the four upgrade rows (max speed, acceleration, control, crash) for the selected car,
 * along with the full-upgrade and continue buttons. Titles and labels are set in Awake, while
 * rows, delegates and values are set in Start. The controller calls the Update methods after each
 * purchase, and every one of them ends in CheckFull. CheckFull drops the full-upgrade button and
 * completes the car_upgrade task once the car is fully upgraded.
 */
using UnityEngine;

public class CarUpgradeView : AbstractView {
    /// <summary>
    /// Bar width and gap passed to every row's ResetLayout together with that stat's level count.
    /// </summary>
    private const int PROGRESS_WIDTH = 174;
    private const int PROGRESS_SPACE = -2;

    private CarInfo carInfo;
	public UILabel labelTitle;
	
	public ItemUpgradeWidget itemMaxspeed;
	public ItemUpgradeWidget itemAccele;
	public ItemUpgradeWidget itemControl;
	public ItemUpgradeWidget itemCrash;

	public LabelButtonWidget btnUpgradeMax;
	public LabelButtonWidget btnContinue;
	
	public UIEventListener.VoidDelegate delUpgradeMaxspeed;
	public UIEventListener.VoidDelegate delUpgradeAccele;
	public UIEventListener.VoidDelegate delUpgradeControl;
	public UIEventListener.VoidDelegate delUpgradeCrash;
	public UIEventListener.VoidDelegate delUpgradeMax;
	public UIEventListener.VoidDelegate delContinue;

	private void Awake () {
		labelTitle.text = i18n.GetString(314);
        
		btnUpgradeMax.SetLabel(i18n.GetString(320));
		btnContinue.SetLabel(298);
	}
	private void Start () {
		// 控制器在它的Awake中才设置del*，故在Start中初始化各项
		itemMaxspeed.Init(i18n.GetString(287), i18n.GetString(315), delUpgradeMaxspeed);
		itemAccele.Init(i18n.GetString(288), i18n.GetString(316), delUpgradeAccele);
		itemControl.Init(i18n.GetString(289), i18n.GetString(317), delUpgradeControl);
		itemCrash.Init(i18n.GetString(290), i18n.GetString(318), delUpgradeCrash);
		btnUpgradeMax.SetDelegate(delUpgradeMax);
		btnContinue.SetDelegate(delContinue);

        carInfo = CarInfoModel.GetSelected();
        // An already full car never shows the full-upgrade button.
        if (carInfo.IsAllFull) {
            btnUpgradeMax.Remove();
        }

        itemMaxspeed.ResetLayout(carInfo.MaxspeedLevelCount, PROGRESS_SPACE, PROGRESS_WIDTH);
        UpdateMaxspeed(carInfo);

        itemAccele.ResetLayout(carInfo.AcceleLevelCount, PROGRESS_SPACE, PROGRESS_WIDTH);
        UpdateAccele(carInfo);

        itemControl.ResetLayout(carInfo.ControlLevelCount, PROGRESS_SPACE, PROGRESS_WIDTH);
        UpdateControl(carInfo);

        // The crash row differs from the others only by the ico_shield icon.
        itemCrash.ResetLayout(carInfo.CrashLevelCount, PROGRESS_SPACE, PROGRESS_WIDTH, 
                              "ico_shield");
        UpdateCrash(carInfo);
    }

	public void UpdateMaxspeed (CarInfo info) {
		itemMaxspeed.UpdateValue(info.MaxSpeedLevel, info.MaxSpeed.ToString(), info.MaxSpeedNext.ToString(), info.MaxSpeedBuyId);
        CheckFull(info);
	}

	public void UpdateAccele (CarInfo info) {
		// Acceleration shows one decimal place, so 2.46 reads as 2.5.
		itemAccele.UpdateValue(info.AcceleLevel, string.Format("{0:F1}", info.Accele), string.Format("{0:F1}", info.AcceleNext), info.AcceleBuyId);
        CheckFull(info);
	}
	
	public void UpdateControl (CarInfo info) {
		itemControl.UpdateValue(info.ControlLevel, info.Control.ToString(), info.ControlNext.ToString(), info.ControlBuyId);
        CheckFull(info);
	}
	
	public void UpdateCrash (CarInfo info) {
		// Crash uses CarInfo's display strings instead of formatting numbers here.
		itemCrash.UpdateValue(info.CrashLevel, info.CrashShow, info.CrashShowNext, info.CrashBuyId);
        CheckFull(info);
	}

    private void CheckFull(CarInfo info) {
        // Both conditions must hold, and the task completes in the same step that removes the
        // button.
        if (btnUpgradeMax.IsEnable && info.IsAllFull) {
            btnUpgradeMax.Remove();
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(),
                                       TaskInfo.ConditionEnum.equal.ToString(),
                                       TaskInfo.TypeEnum.car_upgrade.ToString());
        }
    }
}
