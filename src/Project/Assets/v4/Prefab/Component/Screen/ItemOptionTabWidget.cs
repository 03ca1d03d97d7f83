/*
 * Plain tab with no icon or index. The UIToggle change event tints the background active or normal
 * and, when the tab turns on, calls the delegate with a null GameObject.
 */
using UnityEngine;

public class ItemOptionTabWidget : AbstractWidget
{
	private static Color COLOR_NORMAL = new Color (0f, 0.2f, 0.6f, 0.3f);
	private static Color COLOR_ACTIVE = new Color (1f, 1f, 1f, 0.3f);
	
	private UIToggle toggle;
	
	private UIEventListener.VoidDelegate delChange;
		
	public UISprite background;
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
	
	public void SetDelChange (UIEventListener.VoidDelegate del)
	{
		delChange = del;
	}
	
	/// <summary>
	/// Setting the toggle raises onChange, which runs OnChange through the handler added in Awake.
	/// </summary>
	public void Selected ()
	{
		toggle.value = true;
	}
	
	public void OnChange ()
	{
		if (toggle.value) {
			background.color = COLOR_ACTIVE;
			if (delChange != null) {
				delChange (null);
			}
		} else {
			background.color = COLOR_NORMAL;
		}
	}
}
