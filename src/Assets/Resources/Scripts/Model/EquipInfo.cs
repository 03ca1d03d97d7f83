/// <summary>
/// 比赛前可装配的道具（氮气、冲刺、磁铁）：文案、图标、购买项，以及推荐使用它的赛制
/// </summary>
public class EquipInfo {
	private int nameId;
	private int descId;
	private string imgEquip;
	private int buyId;
	private string type;
	/// <summary>
	/// Searched by IsRecommended.
	/// </summary>
	private int[] modeIdArray;	// 推荐使用该道具的赛制

	public EquipInfo(int nameId, int descId, string imgEquip, int buyId, string type, int[] modeIdArray) {
		this.nameId = nameId;
		this.descId = descId;
		this.imgEquip = imgEquip;
		this.buyId = buyId;
		this.type = type;
		this.modeIdArray = modeIdArray;
	}

	public int NameId {
		get { return nameId; }
	}

	public int DescId {
		get { return descId; }
	}

	public string ImgEquip {
		get { return imgEquip; }
	}

	public int BuyId {
		get { return buyId; }
	}

	public string Type {
		get { return type; }
	}

	// 玩家现有的数量
	public int Count {
		get {
			// Matches type against the enum names. Any other type reports a count of 0.
			if (type.Equals(GameData.ItemTypeEnum.n2o.ToString())) {
				return GameSettings.CountN2O;
			} else if (type.Equals(GameData.ItemTypeEnum.dash.ToString())) {
				return GameSettings.CountDash;
			} else if (type.Equals(GameData.ItemTypeEnum.magnet.ToString())) {
				return GameSettings.CountMagnet;
			}
			return 0;
		}
	}

	public bool IsRecommended(int modeId) {
		// Linear search: true when modeId appears anywhere in the array.
		return System.Array.IndexOf(modeIdArray, modeId) >= 0;
	}
}
