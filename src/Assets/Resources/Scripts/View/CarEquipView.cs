/*
 * Shows the equipment list, the item-pack, upgrade and start buttons, and a discount badge. The
 * controller assigns the button delegates, and Start binds them once they are set. The Show and
 * Hide methods slide the whole panel off to x -1000 and back to the origin through its
 * SwitchWidget.
 */
using System.Collections.Generic;

using UnityEngine;

public class CarEquipView : AbstractView
{
	private CarView carView;

	public DialogBaseWidget dialogBackground;
	public GameObject panEquipment;
	public LabelButtonWidget btnItempack;
	public UISprite imgDiscount;
	public UILabel labelDiscount;
	public LabelButtonWidget btnUpgrade;
	public LabelButtonWidget btnStart;
	
	public UIEventListener.VoidDelegate delItempack;
	public UIEventListener.VoidDelegate delUpgrade;
	public UIEventListener.VoidDelegate delStart;
	
	private List<ItemEquipmentWidget> itemEquipList = new List<ItemEquipmentWidget>();
	
	private void Awake()
	{
		dialogBackground.SetTitle(i18n.GetString(321));
		btnItempack.SetLabel(61);
		btnUpgrade.SetLabel(473);
		// Battle levels label the start button with string 763 instead of 322.
		if(!LevelInfoModel.GetSelected().IsBattleLevel)
		{
			btnStart.SetLabel(i18n.GetString(322));
		}else
		{
			btnStart.SetLabel(i18n.GetString(763));
		}
	}
	
	private void Start()
	{
		btnItempack.SetDelegate(delItempack);
		btnUpgrade.SetDelegate(delUpgrade);
		btnStart.SetDelegate(delStart);
		
		int[] discountInfo = ShopInfoModel.GetDiscount(ShopInfoModel.GetShopInfo(GameData.VAL_SHOP_INFO_ITEM_PACK));
		// A first discount value of 10 or more destroys the badge objects. A lower value, such as
		// 8, is put into the string 15 template.
		if(discountInfo[0] >= 10)
		{
			Destroy(imgDiscount.gameObject);
			Destroy(labelDiscount.gameObject);
		}else
		{
			labelDiscount.text = string.Format(i18n.GetString(15), discountInfo[0]);
		}
	}
	
	public void InitEquipList(AbstractController parentController)
	{
		int totalCount = EquipInfoModel.GetTotalCount();
		// Creates one widget per equipment entry, giving each its index and the total count;
		// calling this twice would add duplicate widgets to the list.
		for(int i = 0; i < totalCount; ++i)
		{
			ItemEquipmentWidget itemWidget = ItemEquipmentWidget.Create(parentController, panEquipment, i, totalCount);
			itemEquipList.Add(itemWidget);
		}
	}
	
	public void UpdateEquipInfo(GameObject button)
	{
		Hide4Gift(button);
		foreach(ItemEquipmentWidget itemWidget in itemEquipList)
		{
			itemWidget.UpdateInfo();
		}
	}
	
	public List<ItemEquipmentWidget> ItemEquipList
	{
		get
		{
			return itemEquipList;
		}
	}

	public CarView CarView
	{
		get
		{
			return carView;
		}
		
		set
		{
			carView = value;
		}
	}

	public void Show4Gift()
	{
		dialogBackground.Hide();
	}
	
	public void Hide4Gift(GameObject button)
	{
		dialogBackground.Show();
	}
	
	public void Show4Upgrade()
	{
		// Also hides the shown car model; Hide4Upgrade does not show it again.
		carView.carShowWidget.Hide();
		
		carView.titleBar.GetComponent<SwitchWidget>().Out();
		GetComponent<SwitchWidget>().Pos = new Vector3(-1000f, 0, 0);
	}
	
	public void Hide4Upgrade()
	{
		carView.titleBar.GetComponent<SwitchWidget>().In();
		GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
	}
	
	public void Show4Battle()
	{
		gameObject.GetComponent<SwitchWidget>().Pos = new Vector3(-1000f, 0, 0);
	}
	
	public void Hide4Battle()
	{
		gameObject.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
	}
}
