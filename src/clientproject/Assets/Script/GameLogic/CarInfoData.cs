/// <summary>
/// Static catalogue of twelve cars, built with the 19-argument CarInfo constructor and grouped into
/// four sub-arrays by class letter in the order C, B, A, S. CarInfoModel looks cars up in this
/// array and stores their changing state on these same instances.
/// </summary>
public class CarInfoData
{
	/// <summary>
	/// Ids run from 0 to 11 without gaps. CarInfoModel.GetCarInfoListByItemId treats each id as a
	/// bit position, so bit 0 selects this car.
	/// </summary>
	public const int CAR_WRANGLER            = 0; //Classe "C"
	public const int CAR_AE86                = 1; //Classe "C"
	public const int CAR_CAMARO              = 2; //Classe "C"
	
	public const int CAR_X6                  = 3; //Classe "B"
	/// <summary>
	/// The 911 entry passes its alias as the integer 911, which the constructor turns into the
	/// string "911".
	/// </summary>
	public const int CAR_911                 = 4; //Classe "B"
	public const int CAR_F458                = 5; //Classe "B"
	public const int CAR_LP570               = 6; //Classe "B"
	
	public const int CAR_HX                  = 7; //Classe "A"
	public const int CAR_MUSTANG             = 8; //Classe "A"
	public const int CAR_VENENO              = 9; //Classe "A"
	
	public const int CAR_VEYRON              = 10; //Classe "S"
	public const int CAR_AGERA               = 11; //Classe "S"
	
	/// <summary>
	/// One past the highest id, which equals the number of cars.
	/// </summary>
	public const int _ID_MAX                 = 12;
    
	//CarInfo ::  id, classType, propertyType, imgLogo, alias, nameId, minRPM, maxRPM, maxTorque, torqueRPM, maxPower, powerRPM,
	//			  maxspeed , accele , control , crash, mass, locked , buyId
	public static readonly CarInfo[][] datas = new CarInfo[][]{new CarInfo[]{new CarInfo(CarInfoData.CAR_WRANGLER, "C", "IMP", "logo_jeep", "WRANGLER",  
		299, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		220f, 17f, 55f, 2, 1000f, false, 4), 
		new CarInfo(CarInfoData.CAR_AE86, "C", "CTR", "logo_toyota", "AE86", 
		300, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		250f, 20f, 80f, 1, 1000f, true, 5), 
		new CarInfo(CarInfoData.CAR_CAMARO, "C", "SPD", "logo_chevrolet", "CAMARO", 
		301, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		270f, 22f, 70f, 1, 1000f, true, 6)}, 
		new CarInfo[]{new CarInfo(CarInfoData.CAR_X6, "B", "IMP", "logo_bmw", "X6", 
		302, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		280f, 23f, 55f, 2, 1000f, true, 7), 
		new CarInfo(CarInfoData.CAR_911, "B", "CTR", "logo_porsche", 911, 
		303, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		300f, 25f, 80f, 1, 1000f, true, 8), 
		new CarInfo(CarInfoData.CAR_F458, "B", "SPD", "logo_ferrari", "F458", 
		304, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		320f, 26f, 70f, 1, 1000f, true, 9),
		new CarInfo(CarInfoData.CAR_LP570, "B", "SPD", "logo_lamborghini", "LP570", 
		305, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		325f, 27f, 70f, 1, 1000f, true, 10)},
		new CarInfo[]{new CarInfo(CarInfoData.CAR_HX, "A", "IMP", "logo_hummer", "HX", 
		306, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		330f, 28f, 55f, 2, 1000f, true, 11), 
		new CarInfo(CarInfoData.CAR_MUSTANG, "A", "CTR", "logo_ford", "MUSTANG", 
		307, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		350f, 30f, 80f, 1, 1000f, true, 12), 
		new CarInfo(CarInfoData.CAR_VENENO, "A", "SPD", "logo_lamborghini", "VENENO", 
		308, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		370f, 32f, 70f, 1, 1000f, true, 13)},
		new CarInfo[]{new CarInfo(CarInfoData.CAR_VEYRON, "S", "SPD", "logo_bugatti", "VEYRON", 
		309, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		410f, 36f, 70f, 1, 1000f, true, 14), 
		new CarInfo(CarInfoData.CAR_AGERA, "S", "SPD", "logo_koenigsegg", "AGERA", 
		310, 800f, 7000f, 1250f, 5000f, 750f, 6000f,
		415f, 37f, 70f, 1, 1000f, true, 15)},
		
		};
}
