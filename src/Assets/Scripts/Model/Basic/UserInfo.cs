/*
 * Holds a fixed table of 50 i18n string ids, 790 through 839, each wrapped in a UserInfo.
 * UserInfoModel.GetRandomName picks one entry and looks up its localized string.
 */
using UnityEngine;

public class UserInfo { 
	private int id;

	public UserInfo(int id){
		this.id = id;
	}

	public int Id{
		get{	return this.id;	}
		set{	this.id = value;	}
	}
}

public class UserInfoData{
	
	
	/// <summary>
	/// The array is readonly but each UserInfo has a public Id setter, so changing an Id here
	/// changes the string every later lookup returns.
	/// </summary>
	public static readonly UserInfo[] datas = new UserInfo[]{
		new UserInfo(790),
		new UserInfo(791),
		new UserInfo(792),
		new UserInfo(793),
		new UserInfo(794),
		new UserInfo(795),
		new UserInfo(796),
		new UserInfo(797),
		new UserInfo(798),
		new UserInfo(799),
		new UserInfo(800),
		new UserInfo(801),
		new UserInfo(802),
		new UserInfo(803),
		new UserInfo(804),
		new UserInfo(805),
		new UserInfo(806),
		new UserInfo(807),
		new UserInfo(808),
		new UserInfo(809),
		new UserInfo(810),
		new UserInfo(811),
		new UserInfo(812),
		new UserInfo(813),
		new UserInfo(814),
		new UserInfo(815),
		new UserInfo(816),
		new UserInfo(817),
		new UserInfo(818),
		new UserInfo(819),
		new UserInfo(820),
		new UserInfo(821),
		new UserInfo(822),
		new UserInfo(823),
		new UserInfo(824),
		new UserInfo(825),
		new UserInfo(826),
		new UserInfo(827),
		new UserInfo(828),
		new UserInfo(829),
		new UserInfo(830),
		new UserInfo(831),
		new UserInfo(832),
		new UserInfo(833),
		new UserInfo(834),
		new UserInfo(835),
		new UserInfo(836),
		new UserInfo(837),
		new UserInfo(838),
		new UserInfo(839)
	};
}
