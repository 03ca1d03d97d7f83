/*
 * Shows the race mode's own counter on the race screen and, for modes with a time limit, runs the
 * countdown that ends the race. CreateRaceMode picks a subclass by mode number and calls Setup,
 * which fills the mode icon, name and tip and then calls Reset. After that the owner calls Update
 * each frame and NextCheckPoint on each checkpoint, and both redraw through ShowCounter. Base
 * ShowCounter writes the standing into labelRaceLeftTime, and each subclass calls it first and
 * then overwrites that label with its own value. ShowWarning remembers the last-10-seconds state,
 * so its sound starts and stops only when that state changes.
 */
using UnityEngine;

/// <summary>
/// 比赛界面上模式自己的计数: 模式的图标和名字, 计数的说明(当前名次、剩余时间、撞毁车辆……)和数值, 名次。
/// 有时限的模式(撞击、金币、漂移)在这里倒计时, 时间到比赛结束; 时间赛的时间由核查点(CheckPointManager)计算。
/// </summary>
public class RaceUI_Mode
{
	protected const float WARNING_TIME = 10f;		// 最后10秒提示

	protected int mode;
	protected RaceUI_NGUI ui;
	protected RaceManager mgr;
	protected WMCar car;
	private bool warning;

	public static RaceUI_Mode CreateRaceMode(int mode, RaceUI_NGUI ui, RaceManager mgr, WMCar car)
	{
		RaceUI_Mode m;
		switch (mode)
		{
		case ModeInfoData.MODE_TIME:
			m = new RaceUI_ModeTime();
			break;
		case ModeInfoData.MODE_IMPACT:
			m = new RaceUI_ModeImpact();
			break;
		case ModeInfoData.MODE_COIN:
			m = new RaceUI_ModeCoin();
			break;
		case ModeInfoData.MODE_SURVIVOR:
			m = new RaceUI_ModeSurvivor();
			break;
		case ModeInfoData.MODE_DRIFT:
			m = new RaceUI_ModeDrift();
			break;
		// Unknown modes get the base class, which shows only the standing.
		default:
			m = new RaceUI_Mode();
			break;
		}
		m.Setup(mode, ui, mgr, car);
		return m;
	}

	protected virtual void Setup(int mode, RaceUI_NGUI ui, RaceManager mgr, WMCar car)
	{
		this.mode = mode;
		this.ui = ui;
		this.mgr = mgr;
		this.car = car;
		ui.spriteRaceMode.spriteName = RaceConst.GetRaceModeIcon(mode);
		ui.labelRaceMode.text = RaceConst.GetRaceModeName(mode);
		ui.labelRaceTip.text = RaceConst.GetRaceModeTip(mode);
		// Hidden here for every mode; RaceUI_ModeSurvivor turns it back on after calling this.
		ui.spriteLifeCount.cachedGameObject.SetActive(false);
		// Reset is virtual, so a subclass's Reset runs here, after all four fields are set.
		Reset();
	}

	public virtual void Reset()
	{
		ShowWarning(false);
		ShowCounter();
	}

	public virtual void Update(float deltaTime)
	{
		ShowCounter();
	}

	/// <summary> 经过核查点(时间赛)或新的一圈 </summary>
	public virtual void NextCheckPoint(bool newLap)
	{
		ShowCounter();
	}

	/// <summary> 名次, 和模式的计数 </summary>
	protected virtual void ShowCounter()
	{
		// standing counts from zero, so the leader with standing 0 shows as 1.
		ui.labelPosition.text = (car.register.standing + 1).ToString();
		ui.labelPositionTotal.text = "/" + mgr.PlayerCount;
		ui.labelRaceLeftTime.text = (car.register.standing + 1) + "/" + mgr.PlayerCount;
	}

	/// <summary> 最后10秒: 显示提示, 播放倒计时的声音 </summary>
	protected void ShowWarning(bool show)
	{
		if (warning == show)
		{
			return;
		}
		warning = show;
		ui.label10Sec.SetActive(show);
		if (show)
		{
			mgr.sound.Play10SCountDown();
		}
		else
		{
			mgr.sound.Stop10SCountDown();
		}
	}

	protected static string FormatTime(int count, float seconds)
	{
		// Negative time is shown as zero, and the rest is turned into hundredths: 9.876 s becomes
		// 987.
		return RaceUIBase.FormatSeconds(count, (int)(Mathf.Max(seconds, 0f) * 100f));
	}
}

/// <summary> 时间赛: 剩余时间由核查点计算, 经过核查点加时 </summary>
public class RaceUI_ModeTime : RaceUI_Mode
{
	private const float ADD_TIME_SHOW = 1f;		// 经过核查点后, 加时前的时间停留1秒, 再显示加时后的时间
	private float addTimeShow;

	public override void Reset()
	{
		addTimeShow = 0f;
		base.Reset();
	}

	public override void Update(float deltaTime)
	{
		// After a checkpoint the old time stays on screen for one second. When that second runs
		// out, the checkpoint manager is told to show the new time.
		if (addTimeShow > 0f)
		{
			addTimeShow -= deltaTime;
			if (addTimeShow <= 0f && mgr.checkpoints != null)
			{
				mgr.checkpoints.NextCheckPointShow();
			}
		}
		base.Update(deltaTime);
	}

	public override void NextCheckPoint(bool newLap)
	{
		if (mgr.checkpoints != null)
		{
			mgr.checkpoints.NextCheckPoint(newLap);
			mgr.sound.PlayToolSound(SoundController.SoundType.AUDIO_ADDTIME);
			addTimeShow = ADD_TIME_SHOW;
		}
		base.NextCheckPoint(newLap);
	}

	protected override void ShowCounter()
	{
		base.ShowCounter();
		if (mgr.checkpoints == null)
		{
			return;
		}
		float left = mgr.checkpoints.LeftTime;
		// A count of -1 is passed because this mode has no count of its own.
		ui.labelRaceLeftTime.text = FormatTime(-1, left);
		ShowWarning(mgr.Status == RaceStatus.Racing && left < WARNING_TIME);
	}
}

/// <summary> 有时限的模式: 时间到比赛结束 </summary>
public abstract class RaceUI_ModeTimeLimited : RaceUI_Mode
{
	protected float leftTime;

	public override void Reset()
	{
		// Set before base.Reset so that the first ShowCounter already shows the full time limit.
		leftTime = RaceManager.levelConfig.timeLimitation;
		base.Reset();
	}

	public override void Update(float deltaTime)
	{
		// The leftTime > 0 test ends the race only once: after the clamp to 0 below, this block no
		// longer runs.
		if (mgr.Status == RaceStatus.Racing && leftTime > 0f)
		{
			leftTime -= deltaTime;
			ShowWarning(leftTime < WARNING_TIME);
			if (leftTime <= 0f)
			{
				leftTime = 0f;
				ShowWarning(false);
				mgr.Finished(RaceConst.RACE_FINISHED_NOTIME);
			}
		}
		base.Update(deltaTime);
	}

	protected override void ShowCounter()
	{
		base.ShowCounter();
		ui.labelRaceLeftTime.text = FormatTime(Count, leftTime);
	}

	/// <summary> 模式的计数 </summary>
	protected abstract int Count { get; }
}

/// <summary> 撞击赛: 撞毁的车辆 </summary>
public class RaceUI_ModeImpact : RaceUI_ModeTimeLimited
{
	protected override int Count
	{
		get { return car.register.destoryCars; }
	}
}

/// <summary> 金币赛: 捡到的金币 </summary>
public class RaceUI_ModeCoin : RaceUI_ModeTimeLimited
{
	protected override int Count
	{
		get { return car.register.coins; }
	}
}

/// <summary> 漂移赛: 漂移得分 </summary>
public class RaceUI_ModeDrift : RaceUI_ModeTimeLimited
{
	protected override int Count
	{
		get { return (int)car.register.driftDistance; }
	}
}

/// <summary> 生存赛: 剩余的生命 </summary>
public class RaceUI_ModeSurvivor : RaceUI_Mode
{
	private const int LIFE_SPRITE_WIDTH = 40;

	protected override void Setup(int mode, RaceUI_NGUI ui, RaceManager mgr, WMCar car)
	{
		base.Setup(mode, ui, mgr, car);
		ui.spriteLifeCount.cachedGameObject.SetActive(true);
	}

	protected override void ShowCounter()
	{
		base.ShowCounter();
		int lives = Mathf.Max(car.register.lifeCount, 0);
		ui.labelRaceLeftTime.text = lives.ToString();
		// Each life is 40 pixels wide, so 3 lives give a 120-pixel strip; a negative count is
		// treated as 0.
		ui.spriteLifeCount.width = LIFE_SPRITE_WIDTH * lives;
	}
}
