/*
 * Title bar with a text label and a back button; the handler passed to SetDelBack before Start
 * becomes the button's click callback.
 */
using UnityEngine;

public class TitleBarNormalWidget : AbstractWidget {
	
	public GameObject btnBack;
	public UILabel title;
	public UIEventListener.VoidDelegate delBack;
	
	void Awake(){
		AdaptView();
	}
	
	public override void Start()
	{
		UIEventListener.Get(btnBack).onClick = delBack;
	}
	
	public void SetTitle(string txt){
		title.text = txt;
	}
	
	public void SetDelBack(UIEventListener.VoidDelegate del){
		delBack = del;
	}
}
