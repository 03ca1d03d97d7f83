/*
 * Types a string into an NGUI label a little at a time, driven by real time so it keeps going
 * while game time is paused. Setup resets the state and clears the label, and Update grows the
 * shown prefix each frame. Finish writes the whole text and fires the finish callback once.
 * ShowAll jumps straight to that end, while Suspend and Continue only pause and resume the growth.
 */
using UnityEngine;

/// <summary>
/// 逐字显示的文字(对话): 按真实时间一个字一个字地写出, 颜色标记([ff0000] [-])整个跳过; 写完时回调。
/// </summary>
public class RaceUI_LabelWriter : MonoBehaviour
{
	private const float CHARS_PER_SECOND = 25f;

	public UILabel label;

	private string content = string.Empty;
	private float writtenChars;
	private int length;
	private bool finished = true;
	private bool suspended;
	private UIEventListener.VoidDelegate finishedHandler;

	/// <summary> 开始写 text, 写完时调用 onFinished </summary>
	public void Setup(string text, UIEventListener.VoidDelegate onFinished)
	{
		content = text ?? string.Empty;
		finishedHandler = onFinished;
		writtenChars = 0f;
		length = 0;
		finished = false;
		suspended = false;
		label.text = string.Empty;
		// Empty text finishes at once, so the callback runs inside Setup itself.
		if (content.Length == 0)
		{
			Finish();
		}
	}

	public bool Finished
	{
		get { return finished; }
	}

	/// <summary> 立刻写完 </summary>
	public void ShowAll()
	{
		if (!finished)
		{
			Finish();
		}
	}

	public void Suspend()
	{
		suspended = true;
	}

	public void Continue()
	{
		suspended = false;
	}

	void Update()
	{
		if (finished || suspended)
		{
			return;
		}
		// At 25 characters per second, a 0.1 s frame adds 2.5 to the budget, and the loop below
		// counts only whole characters, so it shows 2 of them.
		writtenChars += RealTime.deltaTime * CHARS_PER_SECOND;
		while (length < content.Length && length < (int)writtenChars)
		{
			length = NextLength(length);
		}
		if (length >= content.Length)
		{
			Finish();
		}
		else
		{
			label.text = content.Substring(0, length);
		}
	}

	/// <summary> 多写一个字; 颜色标记 [xxxxxx] 和 [-] 整个写出 </summary>
	private int NextLength(int current)
	{
		if (content[current] == '[')
		{
			int close = content.IndexOf(']', current);
			// A tag counts as whole only if its ']' is at most 7 past the '[': "[ff0000]" spans 7
			// and "[-]" spans 2. That span is added to the budget so the hidden tag does not use
			// up typing time.
			if (close > current && close - current <= 7)
			{
				writtenChars += close - current;
				return close + 1;
			}
		}
		return current + 1;
	}

	private void Finish()
	{
		finished = true;
		length = content.Length;
		label.text = content;
		if (finishedHandler != null)
		{
			// The handler is cleared before it runs, so a Setup called from inside it keeps its
			// new handler.
			UIEventListener.VoidDelegate handler = finishedHandler;
			finishedHandler = null;
			handler(gameObject);
		}
	}
}
