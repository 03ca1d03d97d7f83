/*
 * Shows the current mode's introduction before the race and lets the player skip it or turn it off
 * for this mode. Awake fills the texts and image from RaceManager.levelConfig, starts the panel at
 * zero scale and decides whether the buttons may show. Setup then wires both buttons to the
 * caller's skip callback. Update grows the panel over half a second of real time. Suspend holds
 * both that growth and the button clicks until Continue.
 */
using UnityEngine;

/// <summary>
/// 比赛模式的介绍(开赛前的预览时显示): 模式的图、口号和过关条件, "跳过提示"继续比赛, "不再提示"以后不再显示这个模式的介绍。
/// 出现的动画按真实时间播放(预览时游戏时间是停的)。
/// </summary>
public class RaceUI_ModeInfo : MonoBehaviour
{
	private const float ANIMATION_TIME = 0.5f;

	/// <summary>
	/// Set in Awake and cleared in OnDestroy only if it still points at this object, so destroying
	/// an older instance does not wipe a newer one.
	/// </summary>
	public static RaceUI_ModeInfo instance;

	public Transform panel;					// 介绍的面板, 出现时由小变大
	public UISprite spriteMode;				// 模式的图
	public UILabel labelTitle;				// 模式的口号
	public UILabel labelCondition;			// 过关条件
	public GameObject btnSkipTip;				// 跳过提示
	public UILabel labelSkipTip;
	public GameObject btnNoMoreTip;			// 不再提示
	public UILabel labelNoMoreTip;

	[HideInInspector]
	public bool aninmationFinished;

	private float animationTime;
	private bool suspended;
	private UIEventListener.VoidDelegate skipHandler;

	/// <summary> 这个模式的介绍没有被设为不再提示 </summary>
	public static bool NeedShowModeInfo()
	{
		return !GameSettings.GetSkipModeIntroduce(RaceManager.levelConfig.mode);
	}

	void Awake()
	{
		instance = this;
		int mode = RaceManager.levelConfig.mode;
		spriteMode.spriteName = RaceConst.raceLevelIcons[mode];
		labelTitle.text = i18n.GetString(StringData.STR_GAME_MODE_RANK_IMG_TXT + mode);
		labelCondition.text = RaceManager.levelConfig.info.GetConditionPassShow();
		labelSkipTip.text = i18n.GetString(StringData.STR_GAME_MODE_TIP_SKIP);
		labelNoMoreTip.text = i18n.GetString(StringData.STR_GAME_MODE_TIP_DISABLE);
		panel.localScale = Vector3.zero;
		// 第一次玩这个模式时有教学, 教学讲完模式后才能跳过
		EnableSkipButton(!RaceConst.IsNewGuideLevel && !GameSettings.GetFirstRaceOfMode(mode));
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary> onSkip: 点击跳过(或不再提示)时调用 </summary>
	public void Setup(UIEventListener.VoidDelegate onSkip)
	{
		skipHandler = onSkip;
		UIEventListener.Get(btnSkipTip).onClick = OnSkipClicked;
		UIEventListener.Get(btnNoMoreTip).onClick = OnNoMoreClicked;
	}

	public void EnableSkipButton(bool enable)
	{
		btnSkipTip.SetActive(enable);
		labelSkipTip.cachedGameObject.SetActive(enable);
		btnNoMoreTip.SetActive(enable);
		labelNoMoreTip.cachedGameObject.SetActive(enable);
	}

	public void Suspend()
	{
		suspended = true;
	}

	public void Continue()
	{
		suspended = false;
	}

	private void OnSkipClicked(GameObject go)
	{
		if (suspended)
		{
			return;
		}
		// The buttons are hidden before the callback, so a second click cannot call it again.
		EnableSkipButton(false);
		if (skipHandler != null)
		{
			skipHandler(go);
		}
	}

	private void OnNoMoreClicked(GameObject go)
	{
		if (suspended)
		{
			return;
		}
		// The setting is saved first, then the same path as the skip button runs.
		GameSettings.SetSkipModeIntroduce(RaceManager.levelConfig.mode, true);
		OnSkipClicked(go);
	}

	void Update()
	{
		if (aninmationFinished || suspended)
		{
			return;
		}
		animationTime += RealTime.deltaTime;
		// At 0.25 s the panel is at half size; Clamp01 holds it at full size once the time passes
		// 0.5 s.
		float scale = Mathf.Clamp01(animationTime / ANIMATION_TIME);
		panel.localScale = new Vector3(scale, scale, 1f);
		if (animationTime >= ANIMATION_TIME)
		{
			aninmationFinished = true;
		}
	}
}
