/*
 * Hold-type button driven either by NGUI's OnPress or by touch data passed to TestTouch. Both
 * paths go through SetPressed, which fires releaseHandler only when the state changes and tracks
 * the owning finger. While pressed, Update adds to presstime and calls pressedHandler every frame.
 * Setup must supply the handlers, or no callbacks fire.
 */
using UnityEngine;

/// <summary>
/// 按住生效的按钮(左转、右转): 按下、松开时回调 releaseHandler(btn, press), 按住期间每帧回调 pressedHandler(btn),
/// presstime 为按住的时间。由NGUI的 OnPress 或触屏(rectAction 区域内的手指)触发。
/// </summary>
public class RaceUI_ButtonX : MonoBehaviour
{
	public delegate void PressedDelegate(RaceUI_ButtonX btn);
	public delegate void ReleaseDelegate(RaceUI_ButtonX btn, bool press);

	public Transform target;				// 按钮的图, 按下时缩放
	public Rect rectAction;					// 触屏的按键区域(屏幕坐标)

	[HideInInspector]
	public float presstime;

	private PressedDelegate pressedHandler;
	private ReleaseDelegate releaseHandler;
	private bool pressed;
	/// <summary>
	/// -1 means no finger owns the press.
	/// </summary>
	private int touchFinger = -1;

	public void Setup(PressedDelegate onPressed, ReleaseDelegate onRelease)
	{
		pressedHandler = onPressed;
		releaseHandler = onRelease;
	}

	public void SetActive(bool show)
	{
		if (!show)
		{
			// Hiding releases the button, so the release callback fires while it is held.
			SetPressed(false);
		}
		gameObject.SetActive(show);
	}

	public void Reset()
	{
		SetPressed(false);
		presstime = 0f;
	}

	public void ResetPressTime()
	{
		presstime = 0f;
	}

	/// <summary> 触屏: 手指在按键区域内按下为按住, 移出区域或抬起为松开 </summary>
	public void TestTouch(int fingerId, TouchPhase phase, Vector2 position)
	{
		// rectAction and position must both be in screen pixels.
		bool inside = rectAction.Contains(position);
		switch (phase)
		{
		case TouchPhase.Began:
			// A second finger cannot take over an active press.
			if (inside && !pressed)
			{
				touchFinger = fingerId;
				SetPressed(true);
			}
			break;
		case TouchPhase.Moved:
		case TouchPhase.Stationary:
			// The owning finger sliding out releases. Any finger sliding in while the button is
			// released takes ownership.
			if (fingerId == touchFinger && !inside)
			{
				SetPressed(false);
			}
			else if (inside && !pressed)
			{
				touchFinger = fingerId;
				SetPressed(true);
			}
			break;
		case TouchPhase.Ended:
		case TouchPhase.Canceled:
			// Only the owning finger lifting releases. An NGUI-driven press has owner -1, so no
			// real finger id matches it.
			if (fingerId == touchFinger)
			{
				SetPressed(false);
			}
			break;
		}
	}

	void OnPress(bool isPressed)
	{
		SetPressed(isPressed);
	}

	private void SetPressed(bool press)
	{
		if (!press)
		{
			// Cleared even if the state is unchanged, so no stale finger remains.
			touchFinger = -1;
		}
		// Repeated presses or releases send no extra callbacks.
		if (pressed == press)
		{
			return;
		}
		pressed = press;
		if (press)
		{
			// presstime restarts on each press but keeps its value after release.
			presstime = 0f;
		}
		if (releaseHandler != null)
		{
			releaseHandler(this, press);
		}
	}

	void Update()
	{
		if (pressed)
		{
			// Scaled time, so presstime stops growing while the game is paused.
			presstime += Time.deltaTime;
			if (pressedHandler != null)
			{
				pressedHandler(this);
			}
		}
	}
}
