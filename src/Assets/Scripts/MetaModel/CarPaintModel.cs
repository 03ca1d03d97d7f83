/*
 * Runs linear searches over CarPaintInfoData.datas, either to find one paint by id or to list the
 * paint ids of one car.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CarPaintModel  {
	/// <summary>
	/// Groups and entries are scanned in table order, and the first entry whose Id equals paintId
	/// wins. A null paintId throws. If nothing matches, the miss is logged and null is returned.
	/// </summary>
	public static CarPaintInfo QueryCarPaint( string paintId) {
		int i;

		for (i = 0; i < CarPaintInfoData.datas.Length; ++i) {
			CarPaintInfo[] datalist = CarPaintInfoData.datas[i];

			int j;
			for (j = 0; j < datalist.Length; ++j) {
				if (paintId.Equals (datalist[j].Id)) {
					return datalist[j];
				}
			}
		}
		Debug.Log("QueryCarPaint not found:"+paintId);
		return null;
	}

	public static List<string> QueryPaintList(int carId) {
		List<string> paintlist = new List<string>();

		int i;
		for (i = 0; i < CarPaintInfoData.datas.Length; ++i) {
			// Only each group's first entry is compared, against the decimal text of carId. The
			// ids of every matching group are appended in order, and if no group matches the list
			// is empty.
			if (CarPaintInfoData.datas [i] [0].CarId.Equals (carId.ToString())) {
				CarPaintInfo[] datalist = CarPaintInfoData.datas[i];

				int j;
				for (j = 0; j < datalist.Length; ++j) {
					paintlist.Add (datalist [j].Id);
				}

			}
		}
		return paintlist;
	}
}
