/*
 * Looks up entries in the static PaintInfoData.datas table by linear scan: a car's whole row
 * (matched on its first entry's CarId), one entry by Id (first match, else null), a random entry,
 * or every entry passed to GameSettings.UnlockPaint.
 */
using UnityEngine;

public class PaintInfoModel  {
	
	//Get Paint List
	public static PaintInfo[] GetPaintList(int carId){
		for(int i=0;i<PaintInfoData.datas.Length ;i++){
			if(carId == PaintInfoData.datas[i][0].CarId ){
				return PaintInfoData.datas[i];	
			}
		}
		return new PaintInfo[0];
	}
	
	//Get Paint
	public static PaintInfo GetPaintInfo(int id){
		for(int i=0;i<PaintInfoData.datas.Length ;i++){
			for(int j=0;j<PaintInfoData.datas[i].Length; j++){
				if(id == PaintInfoData.datas[i][j].Id ){
					return (PaintInfoData.datas[i][j]);
				}
			}
		}
		return null;
	}
	
	public static PaintInfo GetRandomPaint(int carId)
	{
		PaintInfo[] paintArray = GetPaintList(carId);
		return GetRandomPaint(paintArray);
	}
	
	public static PaintInfo GetRandomPaint(PaintInfo[] paintArray)
	{
		// The int overload of Random.Range excludes the upper bound; for an unknown carId the
		// array is empty, so paintArray[0] throws IndexOutOfRangeException.
		int i = Random.Range(0, paintArray.Length);
		return paintArray[i];
	}
	
	public static void UnlockAll()
	{
		for(int i=0;i<PaintInfoData.datas.Length ; i++)
		{
			for(int j=0;j<PaintInfoData.datas[i].Length; j++)
			{
				GameSettings.UnlockPaint(PaintInfoData.datas[i][j]);
			}
		}
	}
}
