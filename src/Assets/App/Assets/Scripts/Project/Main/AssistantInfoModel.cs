/// <summary>
/// Serves the assistant tables using the level saved in GameSettings, caching the max level, the
/// top row and the current row on first read. UpgradeAssistant raises the saved level and copies
/// the new row's bonuses into the cached current object through Upgrade. NextAssistantInfo returns
/// the bonus gained at the next level.
/// </summary>
public class AssistantInfoModel
{
	private static int maxLevel = -1;

	public static int MaxLevel{
		get{
			if (maxLevel < 0)
			{
				maxLevel = AssistantInfoData.datas.Length;
			}
			return maxLevel;
		}
	}

	private static AssistantInfo maxAssistantInfo;
	public static AssistantInfo MaxAssistantInfo{
		get{
			if (maxAssistantInfo == null)
			{
				maxAssistantInfo = AssistantInfoData.datas[MaxLevel-1];
			}
			return maxAssistantInfo;
		}
	}

	private static AssistantInfo currentAssistantInfo;
	public static AssistantInfo CurrentAssistantInfo{
		get{
			if (currentAssistantInfo == null)
			{
				currentAssistantInfo = AssistantInfoData.datas[GameSettings.AssistantLevel-1];
			}
			return currentAssistantInfo;
		}
	}

	/**
	 * 升级助理
	 */
	public static void UpgradeAssistant()
	{ 
		// The cached field is used directly, so CurrentAssistantInfo must have been read first.
		// Nothing changes when AddAssistantLevel returns false.
		if (GameSettings.AddAssistantLevel())
		{
			currentAssistantInfo.Upgrade(AssistantInfoData.datas[GameSettings.AssistantLevel-1]);
		}
	}

	/**
	 * 下一个助理
	 */
	public static AssistantInfo NextAssistantInfo()
	{
		// Example: at level 3, the next row (index 3) minus the current row (index 2) gives magnet
		// 0.5, coin about 0.01 and other bonuses 0, with buy id 87. At level 25 the method returns
		// null.
		int nextLevel = GameSettings.AssistantLevel+1;
		if (nextLevel > MaxLevel)
		{
			return null;
		}

		AssistantInfo nextInfo = AssistantInfoData.datas[GameSettings.AssistantLevel];
		AssistantInfo info = AssistantInfoData.datas[GameSettings.AssistantLevel-1];
		return new AssistantInfo(nextInfo.Level, 
		                nextInfo.AdditionN2O - info.AdditionN2O,
		                nextInfo.AdditionDash - info.AdditionDash,
		                nextInfo.AdditionMagnet - info.AdditionMagnet,
		                nextInfo.AdditionCoin - info.AdditionCoin,
		                nextInfo.BuyId);
	}
}
