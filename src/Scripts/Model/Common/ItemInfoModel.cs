/*
 * Turns an item type and count into an ItemInfo with a localised name, building the static
 * type-to-name map on first use. Known resource types keep the given count; the car type treats
 * the count as an item id and returns the first matching car's name with count 1; any other type
 * gives an empty ItemInfo.
 */
using System;
using System.Collections.Generic;

public class ItemInfoModel
{
    private static Dictionary<string, string> itemMap;

    public static ItemInfo GetItemInfo(string type, int count)
    {
        if (null == itemMap)
        {
            itemMap = new Dictionary<string, string>();
            itemMap.Add(GameData.ItemTypeEnum.coin.ToString(), i18n.GetString(5));
            itemMap.Add(GameData.ItemTypeEnum.diamond.ToString(), i18n.GetString(6));
            itemMap.Add(GameData.ItemTypeEnum.gas.ToString(), i18n.GetString(7));
            itemMap.Add(GameData.ItemTypeEnum.n2o.ToString(), i18n.GetString(8));
            itemMap.Add(GameData.ItemTypeEnum.dash.ToString(), i18n.GetString(9));
            itemMap.Add(GameData.ItemTypeEnum.magnet.ToString(), i18n.GetString(10));
        }
        string name;
        // TryGetValue leaves name null for an unknown type, which falls through to the car check.
        itemMap.TryGetValue(type, out name);
        if (!string.IsNullOrEmpty(name))
        {
            return new ItemInfo(name, count);
        }
        if (type.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            List<CarInfo> carList = CarInfoModel.GetCarInfoListByItemId(count);
            CarInfo car = carList.Count > 0 ? carList[0] : null;
            if (null != car)
            {
                return new ItemInfo(i18n.GetString(car.NameId), 1);
            }
        }
        return new ItemInfo();
    }



}
