/*
 * Race UI button that shrinks while pressed and, on click, sends functionName to itself and its
 * parents. SetActive releases a held press before hiding.
 */
using UnityEngine;

/// <summary>
/// 比赛界面上的按钮(暂停、视角、操作方式、重置车辆): 按下时缩小, 点击时把 functionName 消息发给比赛界面(父节点)。
/// </summary>
public class RaceUI_Button : MonoBehaviour
{
	private static readonly Vector3 pressedScale = new Vector3(0.9f, 0.9f, 1f);

	public string functionName;				// 点击时调用的比赛界面方法, 如 PauseRace, SwitchCameraView

	private Vector3 normalScale = Vector3.one;
	private bool pressed;

	public GameObject cachedGameObject
	{
		get { return gameObject; }
	}

	void Awake()
	{
		// Captured once, so the pressed size is always relative to the authored scale.
		normalScale = transform.localScale;
	}

	public void SetActive(bool show)
	{
		// Restores size and flag before hiding, so the button doesn't come back shrunk.
		if (!show && pressed)
		{
			OnPress(false);
		}
		gameObject.SetActive(show);
	}

	void OnPress(bool isPressed)
	{
		pressed = isPressed;
		// A normal scale of (1, 1, 1) becomes (0.9, 0.9, 1) while pressed.
		transform.localScale = isPressed ? Vector3.Scale(normalScale, pressedScale) : normalScale;
	}

	void OnClick()
	{
		if (!string.IsNullOrEmpty(functionName))
		{
			// DontRequireReceiver means a name no parent implements is ignored without an error.
			gameObject.SendMessageUpwards(functionName, null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
