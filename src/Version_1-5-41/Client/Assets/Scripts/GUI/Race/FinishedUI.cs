/*
 * Shows the race-end banner picked by status and shrinks it from triple size to normal over 0.4
 * seconds of unscaled time. Show resets the timer, and Update runs the scale-down until the timer
 * reaches POP_TIME.
 */
using UnityEngine;

/// <summary>
/// 比赛结束的标语: 胜利(YouWin)、时间到(TimeOver)、车毁(CarOver), 出现时由大缩小。
/// </summary>
public class FinishedUI : MonoBehaviour
{
	private const float POP_TIME = 0.4f;
	private const float POP_SCALE = 3f;

	public UISprite spriteStatus;

	/// <summary>
	/// Starts at POP_TIME so Update does nothing before the first Show.
	/// </summary>
	private float showTime = POP_TIME;

	/// <summary> status: RaceConst.RACE_FINISHED_SUCCESS / NOTIME / NOLIFE </summary>
	public void Show(int status)
	{
		// An out-of-range status is clamped to the first or last banner.
		int index = Mathf.Clamp(status, 0, RaceConst.finshed_status_texture.Length - 1);
		spriteStatus.spriteName = RaceConst.finshed_status_texture[index];
		gameObject.SetActive(true);
		showTime = 0f;
		spriteStatus.cachedTransform.localScale = Vector3.one * POP_SCALE;
	}

	void Update()
	{
		if (showTime < POP_TIME)
		{
			// Unscaled time, so the pop still plays while the game is paused.
			showTime += RealTime.deltaTime;
			// Lerp clamps t, so the last frame lands exactly on 1. At 0.2 s the scale is 2.
			float scale = Mathf.Lerp(POP_SCALE, 1f, showTime / POP_TIME);
			spriteStatus.cachedTransform.localScale = new Vector3(scale, scale, 1f);
		}
	}
}
