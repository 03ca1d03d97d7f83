/// <summary>
/// Static shortcuts over GameSettings.BattleInfo: BattleAble is false when there is no battle, the
/// id is not positive, or IsReady is set.
/// </summary>
public class BattleInfoModel {
	public static EntityBattleInfo BattleInfo {
		get { return GameSettings.BattleInfo;}
	}
	
	public static bool BattleAble {
		get {
			if (BattleInfo == null || BattleInfo.id <= 0 || BattleInfo.IsReady == true) {
				return false;
			} else {
				return true;
			}
		}
	}
	
	public static int RaceCount {
		get { return BattleInfo.raceList.Count; }
	}
}
