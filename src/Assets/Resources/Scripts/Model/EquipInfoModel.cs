/// <summary>
/// 装配道具：取数据，判断道具是否不足
/// </summary>
public class EquipInfoModel {
	// 道具少于这个数目即为不足
	public const int COUNT_LACK = 1;

	public static EquipInfo GetInfo(int index) {
		return EquipInfoData.datas[index];
	}

	public static int GetTotalCount() {
		return EquipInfoData.datas.Length;
	}

	public static bool IsAnyEquipLack() {
		foreach (EquipInfo info in EquipInfoData.datas) {
			if (info.Count < COUNT_LACK) {
				return true;
			}
		}
		return false;
	}

	// 本关赛制推荐的道具不足时，返回提示所需的：赛制名、道具名、最少数目、建议补充的数目、道具；否则返回null
	public static object[] CheckEquipLackInfo(LevelInfo levelInfo) {
		foreach (EquipInfo info in EquipInfoData.datas) {
			if (info.IsRecommended(levelInfo.ModeId) && info.Count < COUNT_LACK) {
				BuyInfo buyInfo = BuyInfoModel.GetInfo(info.BuyId);
				return new object[] {
					i18n.GetString(levelInfo.ModeInfo.NameId),
					i18n.GetString(info.NameId),
					COUNT_LACK,
					buyInfo.ItemCount,
					info
				};
			}
		}
		return null;
	}
}
