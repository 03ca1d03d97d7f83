/*
 * Turns one gift table row into a gift ready to show. The constructor keeps the content pairs that
 * are present and resolves the first car and the first chapter content, the purchase info, the
 * localized texts and whether the gift was already received. ContainsItem and GetItemByType then
 * search the kept contents. Both look at the contents only when the caller's gift type matches
 * this gift's type.
 */
using System;
using System.Collections.Generic;

public class GiftInfo
{

	#region Functions
	public GiftInfo()
	{
		
	}

	
	public enum TypeEnum
	{
		itempack,
		firstpay,
		beginner,
		advanced,
		n2o,
		dash,
		magnet,
		drift,
		testcar,
		superpack,
		battle,
		unlockpack,
		speacilpack,
		richpack,
	}
	
	public GiftInfo(int id,string type,int? nameId,int? descId,int? infoId,
		string content01Type,int? content01,
		string content02Type,int? content02,
		string content03Type,int? content03,
		string content04Type,int? content04,
		string content05Type,int? content05,
		int? buyId,int totalValueOfDiamond)
	{
		this.id = id;
		this.type = type;
		// Missing text or purchase ids are stored as -1 in the int fields. The texts below test
		// the nullable parameters instead of these fields.
		this.nameId = nameId.HasValue ? nameId.Value : -1;
		this.descId = descId.HasValue ? descId.Value : -1;	
		this.infoId = infoId.HasValue ? infoId.Value : -1;
		this.itemList = new List<GiftItemInfo>();
		
		// A slot is kept only when both its type and its count are present. Kept items stay in
		// slot order with no gaps, so a row with only slot 1 filled gives one item.
		if(!string.IsNullOrEmpty(content01Type) && content01.HasValue)itemList.Add(new GiftItemInfo(content01Type, (int)content01));
		if(!string.IsNullOrEmpty(content02Type) && content02.HasValue)itemList.Add(new GiftItemInfo(content02Type, (int)content02));
		if(!string.IsNullOrEmpty(content03Type) && content03.HasValue)itemList.Add(new GiftItemInfo(content03Type, (int)content03));
		if(!string.IsNullOrEmpty(content04Type) && content04.HasValue)itemList.Add(new GiftItemInfo(content04Type, (int)content04));
		if(!string.IsNullOrEmpty(content05Type) && content05.HasValue)itemList.Add(new GiftItemInfo(content05Type, (int)content05));
		
		this.buyId = buyId.HasValue ? buyId.Value : -1;
		this.totalValueOfDiamond = totalValueOfDiamond;
		
		List<CarInfo> carList = null;
		
		// Only the first car content counts. carId stays null when there is no car content or when
		// the car lookup returns an empty list.
		foreach(GiftItemInfo item in itemList)
		{
			if(item.Type.Equals(GameData.ItemTypeEnum.car.ToString()))
			{
				carList = CarInfoModel.GetCarInfoListByItemId(item.Count);
				
				break;
			}
		}
		
		if(carList!= null && carList.Count>0)this.carId = carList[0].Id;
		
		
		foreach(GiftItemInfo item in itemList)
		{
			if(item.Type.Equals(GameData.ItemTypeEnum.chapter.ToString()))
			{
				// The chapter content's count is used as an index, so it must lie inside
				// ChapterInfoData.datas or the constructor throws.
				chapterInfo = ChapterInfoData.datas[item.Count];
				break;
			}
		}

        buyInfo = BuyInfoModel.GetInfo(this.buyId);
		
		name = nameId.HasValue ? i18n.GetString((int)nameId) : string.Empty;
		title = descId.HasValue ? i18n.GetString((int)descId) : string.Empty;
		// Unlike the two lines above, infoId is cast without a HasValue check, so a null infoId
		// throws InvalidOperationException.
		desc = i18n.GetString((int)infoId);
		// This call comes after id, type, items, purchase info and texts are set but before
		// isRepeatGet, and it receives this partly built object.
		isGot = GameSettings.GetGiftGot(this);

		// Only the n2o, dash and magnet types repeat, and for them the IsGot getter reads false
		// whatever is stored.
		if(this.type.Equals(TypeEnum.n2o.ToString()) || 
			this.type.Equals(TypeEnum.dash.ToString()) ||
			this.type.Equals(TypeEnum.magnet.ToString())
		  )
		{
			this.isRepeatGet = true;
		}
		else
		{
			this.isRepeatGet = false;	
		}
	}
	
	/// <summary>
	/// Treats each matching content count as a bit set. For content 3 it tests Count &amp; 8, so a
	/// count of 8 matches and a count of 4 does not. C# masks the shift count to five bits, so
	/// content 32 tests bit 0 again.
	/// </summary>
	public bool ContainsItem(string giftType, string contentType, int content)
	{
		if(type.Equals(giftType))
		{
			foreach(GiftItemInfo item in itemList)
			{					
				if(item.Type.Equals(contentType) && (item.Count & (1 << content)) > 0)
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns the first item of contentType, or null when the gift type differs or no item
	/// matches.
	/// </summary>
	public GiftItemInfo GetItemByType(string giftType, string contentType)
	{
		if(type.Equals(giftType))
		{
			foreach(GiftItemInfo item in itemList)
			{					
				if(item.Type.Equals(contentType))
				{
					return item;
				}
			}
		}
		
		return null;	
	}
	
	#endregion
	
	#region Instances
	
	private int id;
	private string type;
	private int nameId;
	private int descId;
	private int infoId;
	private List<GiftItemInfo> itemList;
	
	private int buyId;
	private int totalValueOfDiamond;
	private BuyInfo buyInfo;
	
	private string name;
	private string title;
	private string desc;

	private int? carId;
	private ChapterInfo chapterInfo;
	
	private bool isGot;
	private bool isRepeatGet;
	
	public BuyInfo BuyInfo	{	get	{	return buyInfo;	}}
	public string Name	{	get	{	return name;	}set{	name = value;	}}
	public string Title	{	get	{	return title;	}set{	title = value;	}}
	public string Desc	{	get	{	return desc;	}set{	desc = value;	}}
	public int? CarId	{	get	{	return carId;	}}
	public ChapterInfo ChapterInfo	{	get	{	return chapterInfo;	}}

	/// <summary>
	/// The setter still stores the value for repeatable gifts, but the getter hides it.
	/// </summary>
	public bool IsGot	{	get	{	if(isRepeatGet)return false;	else	return isGot;	}set{	this.isGot = value;	}}
	public int TotalValueOfDiamond	{	get	{	return totalValueOfDiamond;	}set{	this.totalValueOfDiamond = value;	}}
	public int Id	{	get	{	return id;	}set{	id = value;	}}
	public string Type	{	get	{	return type;	}set{	type = value;	}}
	public int NameId	{	get	{	return nameId;	}set{	nameId = value;	}}
	public int DescId	{	get	{	return descId;	}set{	descId = value;	}}
	public int InfoId	{	get	{	return infoId;	}set{	infoId = value;	}}
	public List<GiftItemInfo> ItemList	{	get	{	return itemList;	}}
	public int BuyId	{	get	{	return buyId;	}}
	


	#endregion
}
