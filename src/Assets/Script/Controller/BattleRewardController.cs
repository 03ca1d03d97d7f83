/*
 * Shows the player's results in the three match types (1, 2 and 5) of a finished battle and lets
 * each reward and prize be claimed. Create instantiates the view beside PanelRoot and calls Init,
 * which fills one row per type from the rewards list. Claiming a reward opens a gift dialog; its
 * confirm marks the reward claimed and sends it to the server. Claiming a prize is allowed only
 * for pos 0 to 9 and first collects a phone number. Before each server update the previous phone
 * number or status is kept, so it can be restored if the request fails.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleRewardController : AbstractController {
	public BattleRewardView view;
	
	private List<EntityReward> rewards;

	private DialogInputController dialogInput;

	private EntityReward rewardCurrent;

	private DialogLoadingController loadingController;

	private string savedPhoneno;

	public void Awake() {
		this.view.delBack = this.Back;
		// 按钮在预制体上的 onClick
		EventDelegate.Add(this.view.btnTime.onClick, GetRewardTime);
		EventDelegate.Add(this.view.btnCrash.onClick, GetRewardCrash);
		EventDelegate.Add(this.view.btnDrift.onClick, GetRewardDrift);
		EventDelegate.Add(this.view.btnTimeGift.onClick, GetGiftTime);
		EventDelegate.Add(this.view.btnCrashGift.onClick, GetGiftCrash);
		EventDelegate.Add(this.view.btnDriftGift.onClick, GetGiftDrift);
	}
	
	public void GetRewardTime() {
		GetReward(1);
	}
	
	public void GetRewardCrash() {
		GetReward(2);
	}
	
	public void GetRewardDrift() {
		GetReward(5);
	}

	public void GetGiftTime() {
		GetGift(1);
	}
	
	public void GetGiftCrash() {
		GetGift(2);
	}
	
	public void GetGiftDrift() {
		GetGift(5);
	}

	private void GetGift(int modeType) {
		// Prizes exist only for zero-based positions up to 9. With no stored phone number the
		// input dialog opens; otherwise the stored number is shown with an option to edit it.
		rewardCurrent = GetRewardByType(rewards, modeType);
		if (rewardCurrent != null && rewardCurrent.pos <= 9) {
			if (rewardCurrent.phoneno == null) {
				dialogInput = (DialogInputController)ComponentConstant.CreateInput(null, this, "请输入手机号码：", rewardCurrent.phoneno, OnInputConfirm);
			} else {
				ComponentConstant.CreateReward(null, this, rewardCurrent, OnPhonenoEdit);
			}
		}
	}
	
	private void GetReward(int modeType) {
		rewardCurrent = GetRewardByType(rewards, modeType);
		if (rewardCurrent != null) {
			Debug.Log("giftId" + rewardCurrent.matchType + "," + rewardCurrent.giftId);
			GiftInfo info = GiftInfoModel.GetGiftInfoById(rewardCurrent.giftId);
			
			GiftInfo infoReal = new GiftInfo();
			// The gift's own Title serves as a format string, filled with the match name, the
			// mode's localized name and the gift name.
			infoReal.Title = string.Format(info.Title, rewardCurrent.matchName, i18n.GetString(rewardCurrent.modeInfo.NameSubId), info.Name);
			infoReal.Desc = i18n.GetString(179);
			
			GiftController.Create(null, this, this.view.gameObject, info, infoReal, 0, GetGiftConfirm, GetGiftCancel);
		}
	}

	public void OnInputConfirm(GameObject go) {
		string phoneno = dialogInput.View.inputPhoneno.value;
		
		// The old number is kept so OnUpdateSuccess or OnUpdateFailed can put it back if the
		// update is rejected.
		savedPhoneno = rewardCurrent.phoneno;
		
		rewardCurrent.phoneno = phoneno;
		
		Debug.Log("phoneno:" + phoneno);
		
		loadingController = ComponentConstant.CreateDialogLoading(null, null, this, "请稍后…", false);
		
		NetController.instance.RequestRewardUpdate(
				rewardCurrent,
				OnUpdateSuccess,
				OnUpdateFailed
		);
	}
	
	public void OnUpdateSuccess(object obj) {
		loadingController.Close();
		
		ResponseRewardUpdate response = (ResponseRewardUpdate)obj;
		Debug.Log("response.status:" + response.status);
		// Status 0 means the server accepted the number; any other value rolls the local copy
		// back.
		if (response.status == 0) {
			ComponentConstant.CreateReward(null, this, rewardCurrent, OnPhonenoEdit);
		}  else {
			rewardCurrent.phoneno = savedPhoneno;
			ToastWidget.Toast(this.gameObject, "提交失败！");
		}
	}

	public void OnUpdateFailed() {
		loadingController.Close();
		rewardCurrent.phoneno = savedPhoneno;
		ToastWidget.Toast(this.gameObject, "提交失败！");
	}

	private void OnGetGiftFailed() {
		// The claim was marked before the request was sent, so a failed request must reset status
		// as well as the phone number.
		rewardCurrent.status = 0;
		OnUpdateFailed();
	}

	private void OnPhonenoEdit(GameObject go) {
		dialogInput = (DialogInputController)ComponentConstant.CreateInput(null, this, "请输入手机号码：", rewardCurrent.phoneno, OnInputConfirm);
	}
	
	protected void GetGiftConfirm(GameObject button) {
		savedPhoneno = rewardCurrent.phoneno;
		// Set before sending so the server receives the reward as claimed; OnGetGifSuccess and
		// OnGetGiftFailed undo it when the update does not go through.
		rewardCurrent.status = 1;
		
		loadingController = ComponentConstant.CreateDialogLoading(null, null, this, "请稍后…", false);
		
		NetController.instance.RequestRewardUpdate(
				rewardCurrent,
				OnGetGifSuccess,
				OnGetGiftFailed
		);
	}
	
	public void OnGetGifSuccess(object obj) {
		loadingController.Close();
		
		ResponseRewardUpdate response = (ResponseRewardUpdate)obj;
		if (response.status != 0) {
			rewardCurrent.status = 0;
		}
		// Redraws every row from the same list, so a claimed reward now shows as taken with its
		// button disabled.
		Init(rewards);
	}

	protected void GetGiftCancel(GameObject button) {
	}

	/// <summary>
	/// Maps a zero-based position to a prize name: 0 gives awardList[0], 1 and 2 give awardList[1],
	/// 3 to 9 give awardList[2], and anything higher gives null.
	/// </summary>
	public static string GetGiftContent(int pos) {
		if (pos == 0) {
			return GameSettings.BattleInfo.awardList[0].name;
		} else if (pos <= 2) {
			return GameSettings.BattleInfo.awardList[1].name;
		} else if (pos <= 9) {
			return GameSettings.BattleInfo.awardList[2].name;
		} else {
			return null;
		}
	}
	
	public void Init(List<EntityReward> rewards) {
		this.rewards = rewards;
		
		// The three blocks below repeat the same steps for match types 1, 2 and 5. A status above
		// 0 counts as claimed, and a missing reward hides the row's button and prize label.
		EntityReward reward = GetRewardByType(rewards, 1);
		
		if (reward != null) {
			this.view.labelTimePosition.text = formatPosition(reward.pos);
			this.view.labelTimeReward.text = ItemBattleRuleDetailTableColWidget.GetRewardContentByPos(1, reward.pos);
			if (reward.status > 0) {
				this.view.labelButtonTime.text = "已领取";
				this.view.btnTime.isEnabled = false;
			}
			if (reward.pos > 9) {
				this.view.labelTimeGift.gameObject.SetActive(false);
			} else {
				this.view.labelTimeGift.text = GetGiftContent(reward.pos);
			}
		} else {
			view.labelTimePosition.text = "未参加";
			view.labelTimeReward.text = "无";
			view.btnTime.gameObject.SetActive(false);
			view.labelTimeGift.gameObject.SetActive(false);
		}
		
		reward = GetRewardByType(rewards, 2);
		
		if (reward != null) {
			this.view.labelCrashPosition.text = formatPosition(reward.pos);
			this.view.labelCrashReward.text = ItemBattleRuleDetailTableColWidget.GetRewardContentByPos(2, reward.pos);
			if (reward.status > 0) {
				this.view.labelButtonCrash.text = "已领取";
				this.view.btnCrash.isEnabled = false;
			}
			if (reward.pos > 9) {
				this.view.labelCrashGift.gameObject.SetActive(false);
			} else {
				this.view.labelCrashGift.text = GetGiftContent(reward.pos);
			}
		} else {
			view.labelCrashPosition.text = "未参加";
			view.labelCrashReward.text = "无";
			view.btnCrash.gameObject.SetActive(false);
			view.labelCrashGift.gameObject.SetActive(false);
		}
		
		reward = GetRewardByType(rewards, 5);
		
		if (reward != null) {
			this.view.labelDriftPosition.text = formatPosition(reward.pos);
			this.view.labelDriftReward.text = ItemBattleRuleDetailTableColWidget.GetRewardContentByPos(5, reward.pos);
			if (reward.status > 0) {
				this.view.labelButtonDrift.text = "已领取";
				this.view.btnDrift.isEnabled = false;
			}
			if (reward.pos > 9) {
				this.view.labelDriftGift.gameObject.SetActive(false);
			} else {
				this.view.labelDriftGift.text = GetGiftContent(reward.pos);
			}
		} else {
			view.labelDriftPosition.text = "未参加";
			view.labelDriftReward.text = "无";
			view.btnDrift.gameObject.SetActive(false);
			view.labelDriftGift.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Returns the first reward with the given matchType, or null when none matches; rewards must
	/// not be null, because foreach over null throws.
	/// </summary>
	private EntityReward GetRewardByType(List<EntityReward> rewards, int modeType) {
		foreach (EntityReward reward in rewards) {
			if (reward.matchType == modeType) {
				return reward; 
			}
		}
		return null;
	}

	private string formatPosition(int pos) {
		// pos is zero-based, so pos 0 is shown as place number 1.
		return string.Format("第{0}名", pos + 1);
	}

	// Interface implements
	
	public override void Back(GameObject button) {
		GameObject.Destroy(this.gameObject);
	}
	
	// Static Methods
	
	public static BattleRewardController Create(AbstractController controller, CommonController commonController,  List<EntityReward> rewards) {
		GameObject viewObject = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewReward"));
		GameObject panelRootObject = GameObject.FindGameObjectWithTag("PanelRoot");
		viewObject.transform.parent = panelRootObject.transform.parent;
		viewObject.transform.localScale = panelRootObject.transform.localScale;
		viewObject.transform.localEulerAngles = panelRootObject.transform.localEulerAngles;
		BattleRewardController controller2 = viewObject.GetComponent<BattleRewardController>();
		controller2.Init(rewards);
		return controller2;
	}
}
