using System;
using UnityEngine;

public class CarPaintInfo : MetaInfo
{
	private string id;
	private string carId;
	private string matColor;
	private string matGlass;
	private string matImg;
	private Color  color1;
	private Color  color2;

	/*
	 * payPointNum: 用于支付平台，-1 为非独立计费点
	 */
	private int payPointNum = -1;

	//电子货币价格(COIN)
	private int  moneyCoin;
	//RMB价格
	private int  moneyRMB;

	private bool  locked;



	public CarPaintInfo (String idNew, string carIdNew, string matColorNew, string matGlassNew, string matImgNew, string color1Str, string color2Str,int payPointNumNew,int moneyCoinNew,int moneyRMBNew,int moneyCoinIOSNew,int moneyRMBIOSNew)
	{
		id = idNew;
		carId = carIdNew;
		matColor = matColorNew;
		matGlass = matGlassNew;
		matImg = matImgNew;
		color1 = Utils.String2Color (color1Str);
		color2 = Utils.String2Color (color2Str);


		payPointNum = payPointNumNew;


		moneyCoin = moneyCoinNew;

		#if UNITY_IOS
		moneyCoin = moneyCoinIOSNew;
		#endif
		moneyRMB= moneyRMBNew;
		
		#if UNITY_IOS
		moneyRMB= moneyRMBIOSNew;
		#endif



		UpdateSerialization ();
	}
	private void UpdateSerialization(){
		int unlocked = PlayerPrefs.GetInt (Constant.GetKeyCarPaintLocked (1), 0);
		if (unlocked > 0) {
			locked=false;
		}
		else if(unlocked==0){

			if(moneyCoin>0 || moneyRMB>0){
				locked = true;
			}else{
				locked = false;
			}
		}else{

			locked = true;
		}
	}



	#region "GETSET"
	public string Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}
	public string CarId {
		get {
			return carId;
		}
		set {
			carId = value;
		}
	}
	public string MatColor {
		get {
			return matColor;
		}
		set {
			matColor = value;
		}
	}
	public string MatGlass {
		get {
			return matGlass;
		}
		set {
			matGlass = value;
		}
	}
	public string MatImg {
		get {
			return matImg;
		}
		set {
			matImg = value;
		}
	}
	public Color Color1 {
		get {
			return color1;
		}
		set {
			color1 = value;
		}
	}
	public Color Color2 {
		get {
			return color2;
		}
		set {
			color2 = value;
		}
	}
	public bool Locked {
		get {
			return locked;
		}
		set {
			locked = value;
		}
	}
	public int PayPointNUm {
		get {
			return payPointNum;
		}
		set {
			payPointNum = value;
		}
	}
	#endregion
		
}
