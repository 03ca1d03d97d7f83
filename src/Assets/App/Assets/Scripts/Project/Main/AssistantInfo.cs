/// <summary>
/// Holds one assistant level's bonuses: time added to the n2o, dash, magnet and cross items, a coin
/// fraction, and the purchase for the level. One constructor builds table rows and the other builds
/// bonus differences. Upgrade copies bonuses from another instance into this one.
/// </summary>
public class AssistantInfo
{
	private int level;
	private float additionN2O;
	private float additionDash;
	private float additionMagnet;
	private float additionCross;
	private float additionCoin;
	private int buyId;
	private BuyInfo buyInfo;

	/// <summary>
	/// Table-row constructor. Cross is always 0 here, and a null buy id is stored as -1 before
	/// BuyInfoModel.GetInfo resolves BuyInfo from it.
	/// </summary>
	public AssistantInfo(int level, float additionN2O, float additionDash, float additionMagnet, float additionCoin, int? buyId)
	{
		this.level = level;
		this.additionN2O = additionN2O;
		this.additionDash = additionDash;
		this.additionMagnet = additionMagnet;
		this.additionCross = .0f;
		this.additionCoin = additionCoin;
		this.buyId = buyId != null ? (int) buyId : -1;
		this.buyInfo = BuyInfoModel.GetInfo(this.buyId);
	}

	/// <summary>
	/// Level and BuyId stay 0 and BuyInfo stays null, so only the five bonuses carry meaning.
	/// </summary>
	public AssistantInfo(float additionN2O, float additionDash, float additionMagnet, float additionCross, float additionCoin)
	{
		this.additionN2O = additionN2O;
		this.additionDash = additionDash;
		this.additionMagnet = additionMagnet;
		this.additionCross = additionCross;
		this.additionCoin = additionCoin;
	}

	/// <summary>
	/// Copies only the five bonuses; Level, BuyId and BuyInfo keep their old values.
	/// </summary>
	public void Upgrade(AssistantInfo info)
	{
		this.additionN2O = info.AdditionN2O;
		this.additionDash = info.AdditionDash;
		this.additionMagnet = info.AdditionMagnet;
		this.additionCross = info.AdditionCross;
		this.additionCoin = info.AdditionCoin;
	}

	public BuyInfo BuyInfo{
		get{return buyInfo;}
	}

	public int Level{
		get{return level;}
		set{level = value;}
	}
	
	public float AdditionN2O{
		get{return additionN2O;}
		set{additionN2O = value;}
	}
	
	public float AdditionDash{
		get{return additionDash;}
		set{additionDash = value;}
	}
	
	public float AdditionMagnet{
		get{return additionMagnet;}
		set{additionMagnet = value;}
	}
	
	public float AdditionCross{
		get{return additionCross;}
		set{additionCross = value;}
	}
	
	public float AdditionCoin{
		get{return additionCoin;}
		set{additionCoin = value;}
	}
	
	public int BuyId{
		get{return buyId;}
		set{buyId = value;}
	}
}
