/*
 * Holds one car's upgrade figures: a car id, a level, three float and one int step value, and two
 * buy ids. The constructor sets them all, and plain get/set properties let callers overwrite any
 * of them afterwards.
 */
using UnityEngine;

public class UpgradeInfo  {
	private int  carId ;
	private int  levelNormal;
	private float step2MaxSpeed;
	private float step2Accele;
	private float step2Control;
	private int step2Crash;
	
	private int buyIdNormal;
	private int buyIdCrash;
	
	public UpgradeInfo(int carId, int levelNormal, float step2MaxSpeed, float step2Accele, float step2Control,int step2Crash  ,int buyIdNormal, int? buyIdCrash ) {
		this.carId = carId;
		this.levelNormal = levelNormal;
		this.step2MaxSpeed = step2MaxSpeed;
		this.step2Accele = step2Accele;
		this.step2Control = step2Control;
		this.step2Crash = step2Crash;
		this.buyIdNormal = buyIdNormal;
		// A null buyIdCrash is stored as -1, so BuyIdCrash never yields null, and callers check
		// for -1 to detect the missing value.
		this.buyIdCrash = buyIdCrash.HasValue ? buyIdCrash.Value : -1;
	}
	
	public int CarId{
		set{this.carId = value;}
		get{return carId;}
	}
	
	public int LevelNormal{
		set{this.levelNormal = value;}
		get{return levelNormal;}
	}
	
	public float Step2MaxSpeed{
		set{step2MaxSpeed = value;}
		get{return step2MaxSpeed;}
	}
	
	public float Step2Accele{
		set{step2Accele = value;}
		get{return step2Accele;}
	}
	
	public float Step2Control{
		set{step2Control = value;}
		get{return step2Control;}
	}
	
	public int Step2Crash{
		set{step2Crash = value;}
		get{return step2Crash;}
	}
	
	public int BuyIdNormal{
		set{buyIdNormal = value;}
		get{return buyIdNormal;}
	}
	
	public int BuyIdCrash{
		set{buyIdCrash = value;}
		get{return buyIdCrash;}
	}
}
