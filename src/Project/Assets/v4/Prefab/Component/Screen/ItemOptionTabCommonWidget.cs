/*
 * One tab of a horizontal tab bar. Create places each tab after the earlier tabs' widths. Init
 * sizes the collider and background, and shows an icon only when the tab supplies an atlas. The
 * UIToggle change event, hooked up in Awake, recolours the background and, when the tab turns on,
 * passes this tab's index to the delegate.
 */
using UnityEngine;
public class ItemOptionTabCommonWidget : AbstractWidget
{
	private static Color COLOR_NORMAL = new Color (0f, 0.2f, 0.6f, 0.3f);
	private static Color COLOR_ACTIVE = new Color (1f, 1f, 1f, 0.3f);
	
	private int index;
	private UIToggle toggle;
	
	private Constant.VoidIntDelegate delChange;
		
	public BoxCollider boxCollider;
	public UISprite background;
	public UISprite imgIcon;
	public UILabel label;

	private void Awake ()
	{
		toggle = GetComponent<UIToggle> ();
		// 预制体上 toggle 的 onChange
		EventDelegate.Add (toggle.onChange, OnChange);
	}

	public override void Start ()
	{
		base.Start ();	
	}
	
	public void SetLabel (int labelId)
	{
		label.text = i18n.GetString (labelId);
	}
	
	public void SetDelChange (Constant.VoidIntDelegate del)
	{
		delChange = del;
	}
	
	public void Selected ()
	{
		toggle.value = true;
	}
	
	/// <summary>
	/// Only the switch to on calls delChange, with the index given to Init; switching off just
	/// resets the colour.
	/// </summary>
	public void OnChange ()
	{
		if (toggle.value) {
			background.color = COLOR_ACTIVE;
			if (delChange != null) {
				delChange (index);
			}
		} else {
			background.color = COLOR_NORMAL;
		}
	}
	
	public ItemOptionTabCommonWidget Init (ItemOptionTab itemTab, int index)
	{
		this.index = index;
		int width = itemTab.Width;
		UIAtlas atlas = itemTab.IconAtlas;
		
		// Integer division: for a width of 225 the centre is 112 and the collider is 180 wide.
		boxCollider.center = new Vector3 (width / 2, 0f, 0f);
		boxCollider.size = new Vector3 (width - 45, 60f, 0f);
		background.width = width;
		// With an atlas the icon is shown at IconPos, whose Value throws if unset, and the label
		// is left-pivoted. Without an atlas the icon is destroyed and the label centred.
		if (null != atlas) {
			imgIcon.atlas = atlas;
			imgIcon.spriteName = itemTab.IconName;
			imgIcon.transform.localPosition = itemTab.IconPos.Value;
			imgIcon.gameObject.SetActive (true);
			
			label.pivot = UIWidget.Pivot.Left;
		} else {
			Destroy (imgIcon.gameObject);
			
			label.pivot = UIWidget.Pivot.Center;
		}
		
		label.text = itemTab.Label;
		label.transform.localPosition = itemTab.LabelPos;
		
		return this;
	}
	
	public static ItemOptionTabCommonWidget Create (GameObject parent, System.Collections.Generic.List<ItemOptionTab> tabList, int index)
	{
		GameObject gameObject = (GameObject)Instantiate (Resources.Load ("Prefab/Component/ItemOptionTabCommon"));
		gameObject.transform.parent = parent.transform;
		
		// Each earlier tab adds its width minus 10, so neighbours overlap by 10. For widths 200
		// and 180, index 2 lands at -360+190+170=0.
		int startX = 0;
		if (index > 0) {
			for (int i = 0; i < index; i++) {
				startX += (tabList [i].Width - 10);
			}
		}
		gameObject.transform.localPosition = new Vector3 (-360 + startX, 0f, 0f);
		gameObject.transform.localScale = parent.transform.localScale;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		return gameObject.GetComponent<ItemOptionTabCommonWidget> ().Init (tabList [index], index);
	}
}
