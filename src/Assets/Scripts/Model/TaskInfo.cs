/*
 * Holds one beginner task: its scope, condition, type, optional target value and award, plus
 * completed and claimed flags read from GameSettings when constructed. IsKind selects tasks by
 * matching all three string fields, and IsReached tests a result against the target. Desc formats
 * the target into the localized description.
 */
using System;

/// <summary>
/// 新手任务（驾照考试）：达成条件后可领取一次奖励
/// </summary>
public class TaskInfo
{
	// 统计范围：一局之内 / 累计
	public enum ScopeEnum
	{
		inning,
		overall
	}

	// 达成条件：等于 / 达到（不少于）
	public enum ConditionEnum
	{
		equal,
		more
	}

	public enum TypeEnum
	{
		guide_base,
		medal_amount,
		n2o_distance,
		impact_amount,
		coin_amount,
		life_save,
		drift_distance,
		level_pass,
		car_upgrade
	}

	private int id;
	private int nameId;
	private int descId;
	private string scope;
	private string condition;
	private string type;
	/// <summary>
	/// Null means the task has no target and counts as reached whenever it is reported.
	/// </summary>
	private int? value;
	private string awardType;
	private int awardCount;
	private bool isCompleted;
	private bool isGot;

	public TaskInfo(int id, int nameId, int descId, string scope, string condition, string type, int? value, string awardType, int awardCount)
	{
		this.id = id;
		this.nameId = nameId;
		this.descId = descId;
		this.scope = scope;
		this.condition = condition;
		this.type = type;
		this.value = value;
		this.awardType = awardType;
		this.awardCount = awardCount;
		// Read once at construction; afterwards only the setters change these fields.
		this.isCompleted = GameSettings.GetTaskCompleted(this);
		this.isGot = GameSettings.GetTaskGot(this);
	}

	/// <summary>
	/// 是否为这一类任务
	/// </summary>
	public bool IsKind(string scope, string condition, string type)
	{
		return this.scope.Equals(scope) && this.condition.Equals(condition) && this.type.Equals(type);
	}

	/// <summary>
	/// 成绩是否达成条件（无目标值的任务，发生即达成）
	/// </summary>
	public bool IsReached(float? result)
	{
		if (!this.value.HasValue)
		{
			return true;
		}
		if (!result.HasValue)
		{
			return false;
		}
		if (this.condition.Equals(ConditionEnum.equal.ToString()))
		{
			// Equality allows a 0.001 tolerance because results arrive as floats; for example,
			// target 3 with result 3.0004 passes.
			return Math.Abs(result.Value - this.value.Value) < 0.001f;
		}
		// Any other condition is treated as at-least: target 1000 with result 999.5 fails.
		return result.Value >= this.value.Value;
	}

	public int Id
	{
		get { return id; }
	}

	public string Name
	{
		get { return i18n.GetString(nameId); }
	}

	public string Desc
	{
		get
		{
			if (!value.HasValue)
			{
				return i18n.GetString(descId);
			}
			if (type.Equals(TypeEnum.level_pass.ToString()))
			{
				LevelInfo levelInfo = LevelInfoModel.GetLevelInfoById(value.Value);
				// Level targets show the level's serial number, falling back to the raw ID if the
				// level is unknown.
				return string.Format(i18n.GetString(descId), null == levelInfo ? value.Value.ToString() : levelInfo.SerialNum);
			}
			return string.Format(i18n.GetString(descId), value.Value);
		}
	}

	public string AwardType
	{
		get { return awardType; }
	}

	public int AwardCount
	{
		get { return awardCount; }
	}

	public bool IsCompleted
	{
		get { return isCompleted; }
		set { isCompleted = value; }
	}

	public bool IsGot
	{
		get { return isGot; }
		set { isGot = value; }
	}
}
