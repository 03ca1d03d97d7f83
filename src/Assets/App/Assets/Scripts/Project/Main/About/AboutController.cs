/*
 * Runs the about screen. On Awake it hands four handlers to the sibling AboutView, which binds
 * them to its widgets in its own Start; every Awake runs before any Start, so the handlers are set
 * in time. The handlers close the view, open feedback through PlatformUtil, open the homepage
 * constant in a browser, and swap the footer hint after a burst of fast title taps.
 */
using System;
using UnityEngine;

public class AboutController : AbstractController
{
	AboutView aboutView;

	//计数显示闲逛模式提示
	private double time01;
	private double time02;
	private int clickCount;

	private void Awake()
	{
		aboutView = GetComponent<AboutView>();

		aboutView.delBack = this.Back;
		aboutView.delShowHint = this.ShowHint;
		aboutView.delFeedback = this.Feedback;
		aboutView.delOpenURL = this.OpenURL;
	}

	private void Start()
	{
	}
	
	public override void Back(GameObject button)
	{
		Remove();
	}

	private void ShowHint(GameObject button){
		DateTime t1=System.DateTime.Now;
		time02= new TimeSpan(t1.Ticks).TotalMilliseconds;
		// The first tap always resets the count, because time01 starts at zero. Eleven taps, each
		// under 500 ms after the last, bring the count to 10, and any slower gap starts over.
		if (time02- time01<500)
		{
			clickCount++;
		}
		else{
			clickCount=0;
		}
		if (clickCount>=10)
		{
			aboutView.SetHint("wander");
		}
		time01=time02;
	}

	private void Feedback(GameObject button)
	{
        PlatformUtil.ShowFeedBack();
	}

	private void OpenURL(GameObject button)
	{
		Application.OpenURL("http://" + Constant.VAL_HOMEPAGE);
	}

	public static AbstractController Create()
	{
		GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewAbout"));
		return prefab.GetComponent<AboutController>();
	}
}
