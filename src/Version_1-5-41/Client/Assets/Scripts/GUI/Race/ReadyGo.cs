/*
 * Shows the start countdown sprite. ShowNum picks the number or GO sprite and sets it to double
 * size, and Update shrinks it back over 0.3 s of real time.
 */
using UnityEngine;

/// <summary>
/// 开赛倒计时: 3、2、1 的数字和 GO, 每个数字出现时由大缩小。
/// 倒计时的时候游戏时间是停的, 动画按真实时间播放。
/// </summary>
public class ReadyGo : MonoBehaviour
{
	private const string SPRITE_NUM = "img_countdown_";
	private const string SPRITE_GO = "img_countdown_go";
	private const float POP_TIME = 0.3f;
	private const float POP_SCALE = 2f;

	public UISprite spriteNum;

	private int currentNum = -1;
	private float showTime;

	/// <summary> 显示数字 num(3/2/1), 0 为 GO </summary>
	public void ShowNum(int num)
	{
		// Repeat calls with the same number are ignored while shown, so the pop is not restarted.
		if (num == currentNum && gameObject.activeSelf)
		{
			return;
		}
		currentNum = num;
		if (!gameObject.activeSelf)
		{
			gameObject.SetActive(true);
		}
		spriteNum.spriteName = num > 0 ? SPRITE_NUM + num : SPRITE_GO;
		showTime = 0f;
		spriteNum.cachedTransform.localScale = Vector3.one * POP_SCALE;
	}

	public void Hide()
	{
		currentNum = -1;
		gameObject.SetActive(false);
	}

	void Update()
	{
		if (showTime < POP_TIME)
		{
			showTime += RealTime.deltaTime;
			// At 0.15 s the scale is 1.5; Lerp clamps its factor, so the last step lands on
			// exactly 1.
			float scale = Mathf.Lerp(POP_SCALE, 1f, showTime / POP_TIME);
			spriteNum.cachedTransform.localScale = new Vector3(scale, scale, 1f);
		}
	}
}
