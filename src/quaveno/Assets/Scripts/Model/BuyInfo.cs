/*
 * Holds one purchasable offer: an id and name, the currency type and price, and the type and
 * amount of the item granted. ItemName and ItemCount derive display values from the item type and
 * cache them on first read.
 */
using System;

public class BuyInfo {
	private int id;
	private string name;
	
	private string typeCurrency;	// currency类型
	private float currency;	// needs this many currency for item
	 
	private string typeItem;	// 道具类型
	private int item; // how much item does they get for the price?
	private int itemLow;	// 后一档 档位的实际值
	
	private int descId;
	
	private string itemName;
	private int itemCount = -1;
	
	public BuyInfo(int id, string name, string typeCurrency,
		float currency, string typeItem, int? item, int? itemLow, int? descId) {
		this.id = id;
		this.name = name;
		this.typeCurrency = typeCurrency;
		this.currency = currency;
		this.typeItem = typeItem;
		// Absent nullable values are stored as -1.
		this.item = item.HasValue ? item.Value : -1;
		this.itemLow = itemLow.HasValue ? itemLow.Value : -1;
		this.descId = descId.HasValue ? descId.Value : -1;
	}
	
	/// <summary>
	/// The name is cached after the first non-empty result. An unmatched type or an unknown car id
	/// leaves it null, so the lookup repeats on the next read. For the car type, item holds the car
	/// id. typeItem must be non-null because Equals is called on it, and setting TypeItem or Item
	/// later does not refresh a cached name.
	/// </summary>
	public string ItemName {
		get {
			if (string.IsNullOrEmpty(itemName)) {
				if (typeItem.Equals(GameData.ItemTypeEnum.coin.ToString())) {
					itemName = i18n.GetString(5);
				} else if (typeItem.Equals(GameData.ItemTypeEnum.diamond.ToString())) {
					itemName = i18n.GetString(6);
				} else if (typeItem.Equals(GameData.ItemTypeEnum.gas.ToString())) {
					itemName = i18n.GetString(7);
				} else if (typeItem.Equals(GameData.ItemTypeEnum.n2o.ToString())) {
					itemName = i18n.GetString(8);
				} else if (typeItem.Equals(GameData.ItemTypeEnum.dash.ToString())) {
					itemName = i18n.GetString(9);
				} else if (typeItem.Equals(GameData.ItemTypeEnum.magnet.ToString())) {
					itemName = i18n.GetString(10);
				} else if (typeItem.Equals(GameData.ItemTypeEnum.car.ToString())) {
					CarInfo ci = CarInfoModel.GetCarInfo(this.item);
					if (null != ci) {
						itemName = i18n.GetString(ci.NameId);
					}
				} else if (typeItem.Equals(GameData.ItemTypeEnum.play.ToString())) {
					itemName = i18n.GetString(768);
				}
			}
			return itemName;
		}
	}
	
	/// <summary>
	/// A car purchase counts as one, and every other type uses item. Because -1 marks a count not
	/// yet computed, an item of -1 is recomputed on every read and returned as -1.
	/// </summary>
	public int ItemCount {
		get {
			if (itemCount < 0) {
				if (typeItem.Equals(GameData.ItemTypeEnum.car.ToString())) {
					itemCount = 1;
				} else {
					itemCount = this.item;
				}
			}
			return itemCount;
		}
	}
	
	public int Id {
		get { return this.id; }
		set { this.id = value; }
	}
	
	public string Name {
		get { return this.name; }
		set { this.name = value; }
	}
	
	public string TypeCurrency {
		get { return this.typeCurrency; }
		set { this.typeCurrency = value; }
	}
	
	public float Currency {
		get { return this.currency; }
		set { this.currency = value; }
	}
	
	public string TypeItem {
		get { return this.typeItem; }
		set { this.typeItem = value; }
	}
	
	public int Item {
		get { return this.item; }
		set { this.item = value; }
	}
	
	public int ItemLow {
		get { return this.itemLow; }
		set {this.itemLow = value; }
	}
	
	public int DescId {
		get { return this.descId; }
		set { this.descId = value; }
	}
}
