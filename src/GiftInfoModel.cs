/*
 * Looks up gifts in GiftInfoData.datas by id, by car, by type or by fixed slot, and decides how a
 * gift screen behaves. Most getters return the shared table object directly. The first-pay and
 * super-pack getters may set IsGot on it first, and GetGiftInfoById routes those two ids through
 * them. NeedShowGift combines car lock state, received state and the level's outcome.
 */
using System.Collections.Generic;
using static GameData;

public class GiftInfoModel
{
	public GiftInfoModel()
	{
	}
	
	/// <summary>
	/// Ids outside 0 to 41 throw IndexOutOfRangeException from the array index.
	/// </summary>
	public static GiftInfo GetGiftInfoById(int id)
	{
		if(id == GiftInfoData.GIFT_FIRSTPAY)
		{
			return GetFirstPayGiftInfo();
		}
		else if(id == GiftInfoData.GIFT_SUPERPACK)
		{
			return GetSuperGiftInfo();
		}
		
		return GiftInfoData.datas[id];
	}
	
	/// <summary>
	/// Searches testcar rows only and returns the first whose car count has bit carId set, or null
	/// if none does.
	/// </summary>
	public static GiftInfo GetGiftInfoByCarId(int carId)
	{
		foreach(GiftInfo info in GiftInfoData.datas)
		{
			if(info.ContainsItem(GiftInfo.TypeEnum.testcar.ToString(), ItemTypeEnum.car.ToString(), carId))
			{
				return info;
			}
		}
		  		
		return null;
	}
	
	public static List<GiftInfo> GetGiftInfoByType(string type)
	{
		List<GiftInfo> list = new List<GiftInfo>();
		
		foreach(GiftInfo giftInfo in GiftInfoData.datas)
		{
			if(giftInfo.Type.Equals(type))
			{
				list.Add(giftInfo);	
			}
		}
		  			
		return list;	
	}

	public static GiftInfo GetFirstPayGiftInfo()
	{
		GiftInfo info = GiftInfoData.datas[GiftInfoData.GIFT_FIRSTPAY];
		
		// When IsChinaTelecom returns true, the shared table entry is flagged as got, so later
		// reads of the same object see the flag too.
		if(Payment.IsChinaTelecom() && !info.IsGot)
		{
			info.IsGot = true;
		}
		
		return info;
	}
	
	public static GiftInfo GetSpecialGiftInfo()
	{
		return GetFirstPayGiftInfo();
	}
	
	public static GiftInfo GetRichPackGiftInfo()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_RICHPACK];
	}
	
	public static GiftInfo GetChapterGift()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_UNLOCKPACK];
	}
	
	public static GiftInfo GetSuperGiftInfo()
	{
		GiftInfo info = GiftInfoData.datas[GiftInfoData.GIFT_SUPERPACK];
		
		if(Payment.IsChinaTelecom() && !info.IsGot)
		{
			info.IsGot = true;
		}
		
		return info;
	}

	public static GiftInfo GetSmallGiftInfo()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_NEW_USER];
	}
	
	public static GiftInfo GetOnlinePower()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_POWER];
	}

	public static GiftInfo GetExchangeGiftInfo()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_RESPECT_PACK];
	}
	
	public static GiftInfo GetNewerGiftInfo()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_BEGINNER];
	}	
	
	public static GiftInfo GetAdvancedGiftInfo()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_ADVANCED];
	}
	
	public static GiftInfo GetDriftGiftInfo()
	{
		return GiftInfoData.datas[GiftInfoData.GIFT_DRIFT2];
	}
	
	/// <summary>
	/// Returns false for the listed types and true for n2o, dash, magnet, testcar and the respect
	/// type.
	/// </summary>
	public static bool NeedConfirmBeforeClose(int id)
	{
		GiftInfo giftInfo = GetGiftInfoById(id);
		
		if(	giftInfo.Type.Equals(GiftInfo.TypeEnum.firstpay.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.speacilpack.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.richpack.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.itempack.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.battle.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.unlockpack.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.beginner.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.advanced.ToString()) ||
			giftInfo.Type.Equals(GiftInfo.TypeEnum.drift.ToString())
		)
		{
			return false;
		}

		return true;
		
	}

	public static string GetLabelText(GiftInfo info)
	{
		if(info.Type.Equals(GiftInfo.TypeEnum.battle.ToString()))
		{
			return i18n.GetString(189);
		}

		return i18n.GetString(188);
	}
	
	public static bool NeedShowGift(LevelInfo info, bool isPass)
	{
		if(info.GiftId == null)
		{
			return false;	
		}
		
		GiftInfo giftInfo = GetGiftInfoById((int)info.GiftId);
		
		// Passing the gift's own type makes the type check always pass, so this is simply its
		// first car item.
		GiftItemInfo itemInfo = giftInfo.GetItemByType(giftInfo.Type, ItemTypeEnum.car.ToString());
		
		if(itemInfo != null)
		{
			List<CarInfo> carInfoList = CarInfoModel.GetCarInfoListByItemId(itemInfo.Count);
			
			if(carInfoList.Count > 0 && !carInfoList[0].Locked)
			{
				return false;
			}
		}
		
		// For example, a passed guide level with a beginner gift not yet got returns true, and a
		// passed ordinary level falls through to false. A failed level shows any gift not yet got.
		if(!giftInfo.IsGot)
		{
			if(isPass)
			{
				if(info.IsGuideLevel) 
				{
					if( giftInfo.Type.Equals(GiftInfo.TypeEnum.beginner.ToString()) ||
						giftInfo.Type.Equals(GiftInfo.TypeEnum.advanced.ToString())
					)
					{
						return true;	
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				return true;	
			}
		}
		
		return false;
	}
}
