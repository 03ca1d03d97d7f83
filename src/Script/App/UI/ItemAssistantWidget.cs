/*
 * Builds a character portrait with an optional speech panel and reveals chat text step by step.
 * Create instantiates the prefab under a parent and hands off to Init, which raises depths,
 * arranges the parts for one of two preset positions and wires the click delegate. PrintChat
 * starts a repeating PrintChatInvoke that grows the label until the stored string is fully shown.
 * PrintChatImmediately stops that timer and shows the whole string at once.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class ItemAssistantWidget : AbstractWidget {

	// 魔数
	public static Vector3 POS_LEFT_BOTTOM = new Vector3(-510, -160, 0);
	public static Vector3 POS_MIDDLE_BOTTOM = new Vector3(-120, -80, 0);
	public static float RATE_PRINT = 0.05f;

	public UISprite imgAssistant;
	public GameObject panChat;
	public UISprite imgNext;
	public UILabel labelChat;

	private const int ASSISTANT_WIDTH = 320;
	private const int ASSISTANT_HEIGHT = 380;
	// 魔数

	private string chatStr2Print;
	private int countPrint = 0;

	private Vector3 ASSISTANT_OFFSET = new Vector3(-19, 0, 0);

	public override void Start () {
		base.Start();
	}

	// 魔数
	public ItemAssistantWidget Init(int minDepth, Vector3 pos, string role, string chatStr, bool hasNextChat, UIEventListener.VoidDelegate del) {
		imgAssistant.width = ASSISTANT_WIDTH;
		imgAssistant.height = ASSISTANT_HEIGHT;
		// Each sprite's prefab depth is raised by minDepth so the widget draws above whatever
		// already sits at that depth.
		imgAssistant.depth += minDepth;
		imgAssistant.spriteName = role;
		if(chatStr != null) {
			labelChat.text = chatStr;
			panChat.GetComponent<UISprite>().depth += minDepth;
			imgNext.depth += minDepth;
			labelChat.depth += minDepth;
			if(hasNextChat) {
				imgNext.gameObject.SetActive(true);
			} else {
				imgNext.gameObject.SetActive(false);
			}
		}else {
			Destroy(panChat);
		}
		// Vector3.Equals compares exactly, so only the two preset positions change the layout, and
		// any other pos keeps the prefab layout. For the middle preset, the children and the
		// collider move up by half the height (190) while the widget moves down by 190. The
		// portrait stays where it was, but the widget origin ends up at its bottom edge.
		if (pos.Equals(POS_MIDDLE_BOTTOM)) {
			int offset = imgAssistant.height / 2;
			imgAssistant.pivot = UIWidget.Pivot.BottomLeft;
			imgAssistant.transform.localPosition += new Vector3(0, offset, 0);
			panChat.transform.localPosition += new Vector3(0, offset, 0);
			GetComponent<BoxCollider>().center += new Vector3(0, offset, 0);
			transform.localPosition -= new Vector3(0, offset, 0);
			GetComponent<BoxCollider>().enabled = false;
		} else if (pos.Equals(POS_LEFT_BOTTOM)) {
			SwitchWidget sw = gameObject.AddComponent<SwitchWidget>();
			sw.needAdapt = needAdapt;
			// The adapt flag is handed to the added SwitchWidget and cleared here, so only the
			// switch carries it.
			if (needAdapt) {
				needAdapt = false;
			}
			sw.isPosFix = true;
			sw.posFix = POS_LEFT_BOTTOM;
			sw.posOut = new Vector3(-1200, transform.localPosition.y, 0);
		}
		imgAssistant.transform.localPosition += ASSISTANT_OFFSET;
		SetDelegate(del);
		// Without a delegate the collider is switched off, so taps pass through.
		if(del == null) {
			GetComponent<BoxCollider>().enabled = false;
		}
		return this;
	}

	public static ItemAssistantWidget Create(GameObject parent, int minDepth, Vector3 pos, string role, string chatStr, bool hasNextChat, UIEventListener.VoidDelegate del) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemAssistant")) as GameObject;
		if(null == parent) {
			parent = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		go.transform.parent = parent.transform;
		go.transform.localPosition = pos;
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		return go.GetComponent<ItemAssistantWidget>().Init(
			minDepth,
			pos, role, chatStr, hasNextChat, del);
	}

	public static ItemAssistantWidget Create(GameObject parent, int minDepth, Vector3 pos, string chatStr = null, bool hasNextChat = false, UIEventListener.VoidDelegate del = null) {
		return Create(parent, minDepth, pos, "ROLE_YSD_GL", chatStr, hasNextChat, del);
	}

	public float PrintChat(string chatStr, bool hasNextChat) {
		labelChat.text = string.Empty;
		if(!panChat.activeSelf) {
			panChat.SetActive(true);
		}
		if(hasNextChat) {
			imgNext.gameObject.SetActive(true);
		} else {
			imgNext.gameObject.SetActive(false);
		}
		chatStr2Print = chatStr;
		countPrint = 0;
		string[] ks = Regex.Split(chatStr2Print, @"[-]", RegexOptions.IgnoreCase);
		// The estimated duration drops 11 characters for every hyphen the split finds. A
		// 40-character string with one hyphen gives 29, and 29 * 0.05 returns 1.45 seconds.
		int len = chatStr2Print.Length - (ks.Length - 1) * 11;
		InvokeRepeating("PrintChatInvoke", 0.03f, RATE_PRINT);
		return len * RATE_PRINT;
	}

	protected void PrintChatInvoke() {
		countPrint ++;
		if(countPrint > chatStr2Print.Length) {
			CancelInvoke("PrintChatInvoke");
		} else {
			// Bracket tags are revealed whole. When the newly shown character is '[' and ']' sits
			// two places on, the count jumps by 3; when ']' sits seven places on, it jumps by 8.
			// For "[-]ab" the first tick goes from 1 to 4 and shows "[-]a".
			if(chatStr2Print.Substring(countPrint - 1, 1).Equals("[") && countPrint + 1 < chatStr2Print.Length && chatStr2Print.Substring(countPrint + 1, 1).Equals("]")) {
				countPrint += 3;
			} else if(chatStr2Print.Substring(countPrint - 1, 1).Equals("[") && countPrint + 6 < chatStr2Print.Length && chatStr2Print.Substring(countPrint + 6, 1).Equals("]")) {
				countPrint += 8;
			}
			// A jump can pass the end of the string, so Math.Min clamps the substring; the next
			// tick then exceeds the length and cancels the timer.
			labelChat.text = chatStr2Print.Substring(0, Math.Min(countPrint, chatStr2Print.Length));
		}
	}

	public void PrintChatImmediately() {
		CancelInvoke("PrintChatInvoke");
		labelChat.text = chatStr2Print;
	}

	public void HideChat() {
		panChat.SetActive(false);
	}

	public void SetChat(string chat) {
		labelChat.text = chat;
	}
}
