/*
 * Reward screen with the same set of fields for each of the time, crash and drift modes: position,
 * reward and gift labels, plus an action button with its label and a gift button. All of them are
 * set from outside.
 */
using UnityEngine;

public class BattleRewardView : AbstractView {
	public UILabel labelTimePosition;
	public UILabel labelTimeReward;
	public UILabel labelTimeGift;
	public UIButton btnTime;
	public UILabel labelButtonTime;
	public UIButton btnTimeGift;

	public UILabel labelCrashPosition;
	public UILabel labelCrashReward;
	public UILabel labelCrashGift;
	public UIButton btnCrash;
	public UILabel labelButtonCrash;
	public UIButton btnCrashGift;

	public UILabel labelDriftPosition;
	public UILabel labelDriftReward;
	public UILabel labelDriftGift;
	public UIButton btnDrift;
	public UILabel labelButtonDrift;
	public UIButton btnDriftGift;

	public TitleBarNormalWidget titleBar;
	public UIEventListener.VoidDelegate delBack;

	void Start(){
		// delBack must be assigned before Start runs; the title bar never sees a later assignment.
		this.titleBar.SetDelBack(this.delBack);
	}
}
