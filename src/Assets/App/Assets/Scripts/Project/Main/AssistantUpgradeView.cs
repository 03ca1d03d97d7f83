/*
 * Shows the assistant's bonuses and upgrade cost, and runs the upgrade. Awake scales the bars to
 * the top level and calls UpdateInfo. The button asks BuyInfoModel to buy the next level. On
 * success the level rises, the view refreshes and the chat line changes, and half a second later
 * an effect and sound play. AssistantUpgradeController sets ParentController and
 * ItemAssistantWidget after Awake.
 */
using System;
using UnityEngine;

public class AssistantUpgradeView : AbstractView
{
	private AbstractController parentController;

	private ItemAssistantWidget itemAssistantWidget;
	private GameObject effect;

	//音效
	public AudioSource soundUpgrade;
	
	//界面元素
	public UILabel labelLevel;
	public UILabel labelLevelCurrent;
	public UILabel labelLevelMax;
	public UIWidget levelDetailBG;
	public AssistantUpgradeProgressWidget progressN2O;
	public AssistantUpgradeProgressWidget progressDash;
	public AssistantUpgradeProgressWidget progressMagnet;
	public AssistantUpgradeProgressWidget progressCross;
	public AssistantUpgradeProgressWidget progressCoin;
	public GameObject imgLine;
	public GameObject panLevelNext;
	public UILabel labelLevelNext;
	public UILabel labelItem;
	public UILabel labelItemAdd;
	public UILabel labelNeed;
	public UISprite imgCost;
	public UILabel labelCost;
	public LabelButtonWidget btnUpgrade;

	private void Awake()
	{
		// The cross bar is hidden, and the coin bar, divider and background move up or shrink by
		// the same 60 units to close its gap.
		progressCross.Hide();
		progressCoin.transform.localPosition += new Vector3(0, 60, 0);
		imgLine.transform.localPosition += new Vector3(0, 60, 0);
		levelDetailBG.height -= 60;

		//初始化显示内容
		labelLevel.text = i18n.GetString(465);
		btnUpgrade.SetLabel(473);
		labelNeed.text = i18n.GetString(472);
		labelLevelMax.text = "/ " + AssistantInfoModel.MaxLevel;

		AssistantInfo adptMaxInfo = AssistantInfoModel.MaxAssistantInfo;
		// Each bar's full value is the top level's bonus, so a bar is full at level 25.
		progressN2O.Init(GameData.ItemImgEnum.item_n2o.ToString(), i18n.GetString(466), adptMaxInfo.AdditionN2O);
		progressDash.Init(GameData.ItemImgEnum.item_dash.ToString(), i18n.GetString(467), adptMaxInfo.AdditionDash);
		progressMagnet.Init(GameData.ItemImgEnum.item_magnet.ToString(), i18n.GetString(468), adptMaxInfo.AdditionMagnet);
		progressCross.Init(GameData.ItemImgEnum.item_cross.ToString(), i18n.GetString(469), adptMaxInfo.AdditionCross);
		progressCoin.Init(i18n.GetString(470));

		//更新当前显示内容
		UpdateInfo();
	}
	
	private void Start()
	{
		btnUpgrade.SetDelegate(UpgradeAssistant);
	}

	private void UpgradeAssistant(GameObject button)
	{
		AssistantInfo nextInfo = AssistantInfoModel.NextAssistantInfo();
		if (nextInfo != null)
		{
			// Nothing in this view changes unless BuyInfoModel calls UpgradeAssistantSuccess.
			BuyInfoModel.Buy(nextInfo.BuyId, null, parentController, UpgradeAssistantSuccess, null);
		}
	}

	void UpgradeAssistantSuccess(string msg)
	{
		//如果存在新手引导则不用告知
		if (null == GameObject.FindGameObjectWithTag("ViewGuide"))
		{
			UMengConstant.CheckFirstAssistUp();
		}
		// An effect left from the previous upgrade is destroyed before a new one is made.
		if (null != effect)
		{
			Destroy(effect);
		}
		//开始更新数据
		AssistantInfoModel.UpgradeAssistant();
		UpdateInfo();
        // AssistantLevel has already been raised, so level minus one is the level before this
        // upgrade.
        UMengConstant.OnEvent("CarUp",
            string.Format("GirlUp_{0}_{1}", Utils.FormatDoubleDigit(0), Utils.FormatDoubleDigit(GameSettings.AssistantLevel - 1)));
		if (null != itemAssistantWidget)
		{
			itemAssistantWidget.SetChat(AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString()));
		}
		// Invoke finds PlayUpgradeSound by name; the effect and sound follow the refresh by half a
		// second.
		Invoke("PlayUpgradeSound", .5f);
	}
	
	protected void PlayUpgradeSound()
	{
		effect = ParticleConstant.ShowEffectUpgradeAssistant(gameObject, itemAssistantWidget.transform, itemAssistantWidget.imgAssistant);
		if (GameSettings.SoundSwitch == 1)
		{
			soundUpgrade.Play();
		}
	}

	private void UpdateInfo()
	{
		labelLevelCurrent.text = "Lv." + GameSettings.AssistantLevel;
		AssistantInfo currentInfo = AssistantInfoModel.CurrentAssistantInfo;
		// Bars show the current level's total bonuses. The coin fraction is shown as a percent, so
		// 0.12 at level 4 reads +12.0%.
		progressN2O.SetValue(currentInfo.AdditionN2O, 3f, "{0:F1}s");
		progressDash.SetValue(currentInfo.AdditionDash, 5f, "{0:F1}s");
		progressMagnet.SetValue(currentInfo.AdditionMagnet, 10f, "{0:F1}s");
		progressCross.SetValue(currentInfo.AdditionCross, 5f, "{0:F1}s");
		progressCoin.SetValue(currentInfo.AdditionCoin*100f, "+{0:F1}%");
		if (GameSettings.AssistantLevel >= AssistantInfoModel.MaxLevel)
		{
			Destroy(panLevelNext);
			btnUpgrade.Remove();
		}
		else
		{
			labelLevelNext.text = i18n.GetString(471) + " Lv." + (GameSettings.AssistantLevel+1);
			AssistantInfo nextInfo = AssistantInfoModel.NextAssistantInfo();
			if (nextInfo == null)
			{
				Destroy(panLevelNext);
				btnUpgrade.Remove();
			}
			else{
				// Builds two parallel columns, names in item[0] and amounts in item[1]. From level
				// 3 only magnet 0.5 and coin 0.01 are positive, giving the amount lines +0.5s and
				// +1.0%.
				string[] item = new string[]{string.Empty,string.Empty};
				item = MakeItemString(item, nextInfo.AdditionN2O, 466, "+{0:F1}s");	//使用护罩时间增加 
				item = MakeItemString(item, nextInfo.AdditionDash, 467, "+{0:F1}s");	//冲刺时间增加
				item = MakeItemString(item, nextInfo.AdditionMagnet, 468, "+{0:F1}s");	//磁石时间增加
				item = MakeItemString(item, nextInfo.AdditionCross, 469, "+{0:F1}s");	//通行时间增加
				item = MakeItemString(item, nextInfo.AdditionCoin * 100f, 470, "+{0:F1}%");	//能量值获取量增加
				
				labelItem.text = item[0];
				labelItemAdd.text = item[1];
			}
			//花费信息显示
			BuyInfo buyInfo = nextInfo.BuyInfo;
			if (buyInfo != null)
			{
				// A currency other than coin or diamond leaves the cost sprite unchanged.
				if (buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
				{
					imgCost.spriteName = GameData.ItemImgEnum.item_coin.ToString();
				}
				else if (buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
				{
					imgCost.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
				}
				labelCost.text = nextInfo.BuyInfo.Currency.ToString();
			}
		}
	}

	private string[] MakeItemString(string[] item, float val, int label, string format){
		// Gains of zero or less are skipped, and a newline goes only between lines. The passed
		// array is changed in place and then returned.
		if (val.CompareTo(0) > 0)
		{
			if (!string.IsNullOrEmpty(item[0]))
			{
				item[0] += "\n";
				item[1] += "\n";
			}
			item[0] += i18n.GetString(label);
			item[1] += string.Format(format, val);
		}
		return item;
	}

	public ItemAssistantWidget ItemAssistantWidget {
		get{return itemAssistantWidget;}
		set{itemAssistantWidget = value;}
	}
	public AbstractController ParentController{
		get{return parentController;}
		set{parentController = value;}
	}
}
