/*
 * One item slot on the race UI, in either equip mode or random mode. After SetEquipInfo, a click
 * calls the matching RaceUIBase fire method, and GetBuyInfo returns the purchase data for the same
 * id. EatARandomgProp cycles icons for ROLL_TIME seconds, then gives the racer's car an item from
 * PropPointManager. While rolling, CurrentItem assignments are ignored. PingPong pulses the slot
 * until StopPingPong, Reset or a positive ItemProgress ends it. The slot finds its RaceUIBase once
 * in Awake.
 */
using UnityEngine;

/// <summary>
/// 道具格: 道具的图标、剩余数量和使用中的进度。
/// 装备道具(氮气、冲刺、磁铁)的格子点击时使用道具(SetEquipInfo 给出道具的购买编号, 数量用完时按它购买);
/// 随机道具的格子吃到道具箱时转动图标, 停下后给主角一个随机道具。
/// </summary>
public class RaceUI_ItemProgress : MonoBehaviour
{
	private const float ROLL_TIME = 1f;				// 随机道具转动的时间
	private const float ROLL_STEP = 0.08f;			// 转动时每个图标显示的时间
	private const float PINGPONG_SCALE = 0.15f;		// 提示使用时的缩放幅度
	private const float PINGPONG_SPEED = 3f;

	public UISprite spriteItem;						// 道具图标
	public UISprite spriteProgress;					// 使用中的进度(剩余时间)
	public UILabel labelCount;						// 剩余数量

	/// <summary>
	/// -1 until SetEquipInfo; a click with no matching id does nothing.
	/// </summary>
	private int buyId = -1;
	private int currentItem = -1;
	private float itemProgress;
	/// <summary>
	/// Starting at -1 means the first real count always refreshes the label.
	/// </summary>
	private int itemCount = -1;
	private bool rolling;
	private float rollTime;
	private int rollIndex;
	private bool pingPong;
	private float pingPongTime;
	private Vector3 normalScale = Vector3.one;
	private RaceUIBase raceUI;

	void Awake()
	{
		normalScale = transform.localScale;
		raceUI = GetComponentInParent<RaceUIBase>();
	}

	/// <summary> 装备道具的购买编号(BuyInfoData.BUY_ITEM_*_MORE) </summary>
	public void SetEquipInfo(int buyId)
	{
		this.buyId = buyId;
		spriteItem.spriteName = RaceConst.spriteProps[PropIndex(buyId)];
	}

	public BuyInfo GetBuyInfo()
	{
		return BuyInfoModel.GetInfo(buyId);
	}

	public void ShowCount(bool show)
	{
		labelCount.cachedGameObject.SetActive(show);
	}

	public int ItemCount
	{
		get { return itemCount; }
		set
		{
			// The label is rewritten only when the value changes.
			if (itemCount != value)
			{
				itemCount = value;
				labelCount.text = value.ToString();
			}
		}
	}

	/// <summary> 使用中的进度: 1 刚使用, 0 没有在使用 </summary>
	public float ItemProgress
	{
		get { return itemProgress; }
		set
		{
			// 1.3 stores 1 and -0.2 stores 0. Any positive progress ends the use-hint pulse.
			itemProgress = Mathf.Clamp01(value);
			spriteProgress.fillAmount = itemProgress;
			if (itemProgress > 0f && pingPong)
			{
				StopPingPong();
			}
		}
	}

	/// <summary> 当前的随机道具(RaceConst.RandomProperty), -1 没有 </summary>
	public int CurrentItem
	{
		get { return currentItem; }
		set
		{
			// Ignored while the icons roll, so a caller can't overwrite the animation. An
			// unchanged value doesn't redraw.
			if (rolling || currentItem == value)
			{
				return;
			}
			currentItem = value;
			ShowItem(value);
		}
	}

	private void ShowItem(int item)
	{
		// Any index outside spriteProps, including -1, hides the icon.
		bool show = item >= 0 && item < RaceConst.spriteProps.Length;
		spriteItem.spriteName = show ? RaceConst.spriteProps[item] : null;
		spriteItem.cachedGameObject.SetActive(show);
	}

	/// <summary> 吃到道具箱: 图标转动一会儿, 停下后主角得到一个随机道具 </summary>
	public void EatARandomgProp()
	{
		// Restarting mid-roll begins again from zero.
		rolling = true;
		rollTime = 0f;
		rollIndex = 0;
		ShowItem(rollIndex);
	}

	public void Reset()
	{
		rolling = false;
		// Writes the field directly, since the setter would skip a value equal to currentItem.
		currentItem = -1;
		ShowItem(-1);
		// Goes through the property so the fill bar is also cleared.
		ItemProgress = 0f;
		StopPingPong();
	}

	/// <summary> 提示使用: 道具格一大一小地跳动 </summary>
	public void PingPong()
	{
		pingPong = true;
		pingPongTime = 0f;
	}

	public void StopPingPong()
	{
		pingPong = false;
		transform.localScale = normalScale;
	}

	public void SetActive(bool show)
	{
		gameObject.SetActive(show);
	}

	/// <summary> 点击: 使用对应的装备道具 </summary>
	void OnClick()
	{
		if (raceUI == null)
		{
			return;
		}
		// Any other buyId, including -1, does nothing.
		switch (buyId)
		{
		case BuyInfoData.BUY_ITEM_N2O_MORE:
			raceUI.NitroFire();
			break;
		case BuyInfoData.BUY_ITEM_DASH_MORE:
			raceUI.SuperFire();
			break;
		case BuyInfoData.BUY_ITEM_MAGNET_MORE:
			raceUI.MagnetFire();
			break;
		}
	}

	void Update()
	{
		float dt = Time.deltaTime;
		if (rolling)
		{
			rollTime += dt;
			// The icon changes every 0.08 s: at 0.25 s the step is 3 (0.25 / 0.08 = 3.125),
			// wrapped by PROP_COUNT. One second gives about 12 steps.
			int index = (int)(rollTime / ROLL_STEP) % RaceConst.PROP_COUNT;
			if (index != rollIndex)
			{
				rollIndex = index;
				ShowItem(rollIndex);
			}
			if (rollTime >= ROLL_TIME)
			{
				rolling = false;
				// Returns to -1 while the last rolled icon stays shown, so the next valid
				// CurrentItem value always redraws.
				currentItem = -1;
				if (raceUI != null && raceUI.RacerCar != null)
				{
					raceUI.RacerCar.FixupARandomProperty(PropPointManager.QueryRandomProperty());
				}
			}
		}
		if (pingPong)
		{
			// Unscaled time, so the hint keeps pulsing while paused. The scale runs from 1 to 1.15
			// and back every 2/3 s.
			pingPongTime += RealTime.deltaTime;
			float scale = 1f + PINGPONG_SCALE * Mathf.PingPong(pingPongTime * PINGPONG_SPEED, 1f);
			transform.localScale = normalScale * scale;
		}
	}

	/// <summary> 购买编号 → 道具图标的序号(RaceConst.spriteProps) </summary>
	private static int PropIndex(int buyId)
	{
		// Any id other than nitro or dash, including -1, maps to the magnet icon.
		switch (buyId)
		{
		case BuyInfoData.BUY_ITEM_N2O_MORE:
			return (int)RaceConst.RandomProperty.NITRO;
		case BuyInfoData.BUY_ITEM_DASH_MORE:
			return (int)RaceConst.RandomProperty.POWER;
		default:
			return (int)RaceConst.RandomProperty.MANGENT;
		}
	}
}
