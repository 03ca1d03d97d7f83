/*
 * Builds the service dialog's texts from i18n strings in Awake and binds the controller-assigned
 * delegates to the mask and buttons in Start. After each copy action it shows a brief notice that
 * fades out one second later. resetDepth shifts widget depths by a base value, and MoveOut plays
 * the closing scale and fade.
 */
using UnityEngine;

public class ServiceView : AbstractView {
	public GameObject mask;
	public UILabel labelTitle;
	public ImageButtonWidget btnClose;
	public UILabel labelContent;
	public LabelButtonWidget btnTel;
	public LabelButtonWidget btnQQ;
	public GameObject labelQQCopyed;
	public LabelButtonWidget btnFeedback;
	public LabelButtonWidget btnHelp;
	public LabelButtonWidget btnQQGroup;
	public GameObject labelQQGroupCopyed;
	public UILabel labelCopyright;
	public SwitchScaleWidget[] switchScaleArray;
	
	public UIEventListener.VoidDelegate delCancel;
	public UIEventListener.VoidDelegate delCallPhone;
	public UIEventListener.VoidDelegate delCopyQQ;
	public UIEventListener.VoidDelegate delFeedback;
	public UIEventListener.VoidDelegate delViewHelp;
	public UIEventListener.VoidDelegate delCopyQQGroup;
	
  public ServiceView() {}
  
  void Awake() {
  	labelTitle.text = i18n.GetString(397);
  	labelContent.text = i18n.GetString(398);
  	// The square-bracket codes are NGUI colour markup: [ffff00] colours the text that follows, and
  	// [-] restores the previous colour.
  	btnTel.SetLabel(i18n.GetString(409) + "[ffff00]" + Constant.VAL_TEL_NUM);
  	btnQQ.SetLabel(i18n.GetString(411) + "[ffff00]" + Constant.VAL_QQ + "[-][999999]" + i18n.GetString(570) + i18n.GetString(417) + i18n.GetString(571));
  	btnFeedback.SetLabel(399);
  	btnHelp.SetLabel(400);
  	btnQQGroup.SetLabel(i18n.GetString(415) + "[ffff00]" + Constant.VAL_QQ_GROUP + "[-][999999]" + i18n.GetString(570) + i18n.GetString(417) + i18n.GetString(571));
  	labelCopyright.text = i18n.GetString(401);
  }
  
  void Start() {
  	// Clicking the mask behaves like the close button.
  	UIEventListener.Get(mask).onClick = this.delCancel;
  	btnClose.SetDelegate(this.delCancel);
  	btnTel.SetDelegate(this.delCallPhone);
  	btnQQ.SetDelegate(this.delCopyQQ);
  	btnFeedback.SetDelegate(this.delFeedback);
  	btnHelp.SetDelegate(this.delViewHelp);
  	btnQQGroup.SetDelegate(this.delCopyQQGroup);
  }
  
  /// <summary>
  /// A base of 0 leaves all depths untouched. GetComponentsInChildren without includeInactive
  /// reaches only active objects, so the two notice labels are raised explicitly above. The loop
  /// also covers this object's own transform.
  /// </summary>
  public void resetDepth(int depthBase) {
  	if (0 != depthBase) {
  		labelQQCopyed.GetComponent<UIWidget>().depth += depthBase;
  		labelQQGroupCopyed.GetComponent<UIWidget>().depth += depthBase;
  		
  		foreach (Transform t in this.GetComponentsInChildren<Transform>()) {
  			if (null != t.GetComponent<UIWidget>()) {
  				t.GetComponent<UIWidget>().depth += depthBase;
  			}
  		}
  	}
  }
  
  /// <summary>
  /// Repeated copies within a second restart the sequence: any running fade is destroyed, the label
  /// is reset to full alpha, and the pending fade invoke is cancelled and rescheduled one second
  /// later.
  /// </summary>
  public void QQCopyed() {
  	labelQQCopyed.SetActive(true);
  	labelQQCopyed.GetComponent<UILabel>().alpha = 1f;
  	labelQQCopyed.GetComponent<UILabel>().text = i18n.GetString(418);
  	TweenAlpha ta = labelQQCopyed.GetComponent<TweenAlpha>();
  	if (null != ta) {
  		Destroy(ta);
  	}
  	CancelInvoke("CopyTextQQInvoke");
  	Invoke("CopyTextQQInvoke", 1f);
  }
  /// <summary>
  /// Adds a fresh tween that fades the notice from 1 to 0.
  /// </summary>
  protected void CopyTextQQInvoke() {
  	TweenAlpha ta = labelQQCopyed.AddComponent<TweenAlpha>();
  	ta.from = 1f;
  	ta.to = 0f;
  }
  
  public void QQGroupCopyed() {
  	labelQQGroupCopyed.SetActive(true);
  	labelQQGroupCopyed.GetComponent<UILabel>().alpha = 1f;
  	labelQQGroupCopyed.GetComponent<UILabel>().text = i18n.GetString(418);
  	TweenAlpha ta = labelQQGroupCopyed.GetComponent<TweenAlpha>();
  	if (null != ta) {
  		Destroy(ta);
  	}
  	CancelInvoke("CopyTextQQGroupInvoke");
  	Invoke("CopyTextQQGroupInvoke", 1f);
  }
  protected void CopyTextQQGroupInvoke() {
  	TweenAlpha ta = labelQQGroupCopyed.AddComponent<TweenAlpha>();
  	ta.from = 1f;
  	ta.to = 0f;
  }
  
	public void MoveOut() {
		foreach (var item in switchScaleArray) {
			item.Out();
		}
  	// A 0.2-second ease-out fade of the whole dialog; ServiceController removes the object after
  	// the same delay.
  	TweenAlpha ta = this.gameObject.AddComponent<TweenAlpha>();
  	ta.from = 1f;
  	ta.to = 0f;
  	ta.duration = 0.2f;
  	ta.method = UITweener.Method.EaseOut;
	}
}
