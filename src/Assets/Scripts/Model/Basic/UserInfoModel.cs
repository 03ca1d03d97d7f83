/*
 * Returns the localized string of a random UserInfoData entry.
 */
using UnityEngine;

public class UserInfoModel  {

	public UserInfoModel(){}

	public static string GetRandomName(){
		int index = Random.Range(0, UserInfoData.datas.Length);
		return i18n.GetString (UserInfoData.datas [index].Id);
	}
}
