/*
 * Progress bar with an item icon. One Init sets label, full value and sprite; the other sets only
 * the label.
 */
using UnityEngine;

public class AssistantUpgradeProgressWidget : ProgressContinuousWidget
{
	public UISprite imgItem;
	
	public void Init(string imgItem, string itemStr, float fullVal){
		Init(itemStr, fullVal);
		this.imgItem.spriteName = imgItem;
	}

	public void Init(string imgItem){
		SetLabelItem(imgItem);
	}
}
