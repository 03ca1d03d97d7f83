/*
 * Holds one car's fixed catalogue figures together with its player-specific state: the lock flag,
 * the paint choice, and the current, next and fully upgraded values of four stats (max speed,
 * acceleration, control and crash). UpdateState loads the paint and upgrade tables and recomputes
 * the current stats from the upgrade levels saved in GameSettings. It must run before the level,
 * next, buy-id and full members, because they all index upgradeArray. A stat at level k equals its
 * base value plus the first k step amounts from the upgrade table. Full values and the base and
 * full performance scores are computed on first read and then cached.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarInfo
{
	private int id;
	private string classType;
	private string propertyType;

	private string imgLogo;
	private string alias;
	private int nameId;

	private float minRPM;
	private float maxRPM;
	private float maxTorque;
	private float torqueRPM;
	private float maxPower;
	private float powerRPM;
	
	private float maxSpeedBase;
	private float acceleBase;
	private float controlBase;
	private int crashBase;
	private float mass;

	private bool locked;
	private int buyId;
	
	/// <summary>
	/// paintArray comes from PaintInfoModel for this id, and paintCurrent is the entry picked by
	/// the saved paint index.
	/// </summary>
	private PaintInfo[] paintArray;
	private PaintInfo paintCurrent;
	/// <summary>
	/// Localisation keys passed to i18n.GetString and indexed by crash level, so only crash levels
	/// 0 to 2 have a label.
	/// </summary>
	public static int[] CRASH_SHOW_ARRAY = new int[]
	{
		291,
		292,
		293
	};

	/// <summary>
	/// Entry i holds the step from level i to level i + 1, for max speed, acceleration, control and
	/// crash alike. Crash steps use the entry's crash amount and crash buy id.
	/// </summary>
	private UpgradeInfo[] upgradeArray;
	
	private float maxSpeed;
	/// <summary>
	/// -1 marks the value as not yet computed. The Full getters recompute for as long as the cached
	/// value is not positive.
	/// </summary>
	private float maxSpeedFull = -1;

	private float accele;
	private float acceleFull = -1;

	private float control;
	private float controlFull = -1;

	private int crash;
	private int crashFull = -1;
	/// <summary>
	/// Set from UpgradeInfoModel.GetCrashLevelCount rather than from the array length, so crash can
	/// have a different number of levels than the other stats.
	/// </summary>
	private int crashLevelCount;

	public static string IMG_PROPERTY_TYPE_PREFIX = "img_carType_";

	/// <summary>
	/// Uses the same -1 sentinel as the Full fields.
	/// </summary>
	private int performanceScoreBase = -1;
	private int performanceScoreFull = -1;
	private int performanceScore;

	/// <summary>
	/// Leaves every field at its default. CarInfoModel uses this for a car that carries only the
	/// four current stat values.
	/// </summary>
	public CarInfo()
	{

	}

	/// <summary>
	/// alias is taken as an object and stored through ToString, so a numeric alias such as 911
	/// becomes "911". Paint, upgrades and current stats stay unset until UpdateState runs.
	/// </summary>
	public CarInfo (int id, string classType, string propertyType, string imgLogo, object alias, int nameId,
		float minRPM, float maxRPM, float maxTorque, float torqueRPM, float maxPower, float powerRPM,
		float maxSpeedBase, float acceleBase, float controlBase, int crashBase, float mass,
		bool locked, int buyId)
	{
		this.id = id;
		this.classType = classType;
		this.propertyType = propertyType;

		this.imgLogo = imgLogo;
		this.alias = alias.ToString();
		this.nameId = nameId;

		this.minRPM = minRPM;
		this.maxRPM = maxRPM;
		this.maxTorque = maxTorque;
		this.torqueRPM = torqueRPM;
		this.maxPower = maxPower;
		this.powerRPM = powerRPM;

		this.maxSpeedBase = maxSpeedBase;
		this.acceleBase = acceleBase;
		this.controlBase = controlBase;
		this.crashBase = crashBase;
		this.mass = mass;

		this.locked = locked;
		this.buyId = buyId;
	}

	/// <summary>
	/// Copies only the catalogue figures. The copy starts unlocked with buyId -1, and its paint,
	/// upgrade table and current stats stay at their defaults.
	/// </summary>
	public CarInfo(CarInfo info)
	{
		this.id = info.Id;
		this.classType = info.ClassType;
		this.propertyType = info.PropertyType;

		this.imgLogo = info.ImgLogo;
		this.alias = info.Alias;
		this.nameId = info.NameId;

		this.minRPM = info.MinRPM;
		this.maxRPM = info.MaxRPM;
		this.maxTorque = info.MaxTorque;
		this.torqueRPM = info.TorqueRPM;
		this.maxPower = info.MaxPower;
		this.powerRPM = info.PowerRPM;

		this.maxSpeedBase = info.MaxSpeedBase;
		this.acceleBase = info.AcceleBase;
		this.controlBase = info.ControlBase;
		this.crashBase = info.CrashBase;
		this.mass = info.Mass;

		this.locked = false;
		this.buyId = -1;
	}

	/// <summary>
	/// With isBase the copy is locked and loads paint and upgrades the same way UpdateState does.
	/// Its current stats are set to the base values, so it shows the car at level 0 whatever
	/// upgrades are saved.
	/// </summary>
	public CarInfo (CarInfo info, bool isBase)
	{
		this.id = info.Id;
		this.classType = info.ClassType;
		this.propertyType = info.PropertyType;
		
		this.imgLogo = info.ImgLogo;
		this.alias = info.Alias;
		this.nameId = info.NameId;
		
		this.minRPM = info.MinRPM;
		this.maxRPM = info.MaxRPM;
		this.maxTorque = info.MaxTorque;
		this.torqueRPM = info.TorqueRPM;
		this.maxPower = info.MaxPower;
		this.powerRPM = info.PowerRPM;
		
		this.maxSpeedBase = info.MaxSpeedBase;
		this.acceleBase = info.AcceleBase;
		this.controlBase = info.ControlBase;
		this.crashBase = info.CrashBase;
		this.mass = info.Mass;
		
		this.locked = false;
		this.buyId = -1;

		if (isBase)
		{
			this.locked = true;
			this.paintArray = PaintInfoModel.GetPaintList(this.id);
			// The saved paint index defaults to 0 and must be a valid position in the paint list.
			this.paintCurrent = this.paintArray[PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(this.id), 0)];
			this.upgradeArray = UpgradeInfoModel.GetUpgradeArray(this.id);
			this.crashLevelCount = UpgradeInfoModel.GetCrashLevelCount(this.upgradeArray);

			this.maxSpeed = maxSpeedBase;
			this.accele = acceleBase;
			this.control = controlBase;
			this.crash = crashBase;
		}
	}

	public void UpdateState()
	{
		// The upgrade table and the crash level count are loaded before the Update calls below,
		// because those calls and the level getters index upgradeArray and read its length.
		this.locked = GameSettings.GetCarLocked(this);
		this.paintArray = PaintInfoModel.GetPaintList(this.id);
		this.paintCurrent = this.paintArray[PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(this.id), 0)];
		this.upgradeArray = UpgradeInfoModel.GetUpgradeArray(this.id);
		this.crashLevelCount = UpgradeInfoModel.GetCrashLevelCount(this.upgradeArray);

		this.UpdateMaxSpeed();
		this.UpdateAccele();
		this.UpdateControl();
		this.UpdateCrash();
	}

	/// <summary>
	/// Builds a new base snapshot on every read. The snapshot does not follow later changes to this
	/// car.
	/// </summary>
	public CarInfo GetBaseCarInfo
	{
		get
		{
			return new CarInfo(this, true);
		}
	}

	public static string GetNameObj2Show(int carId)
	{
		// For example, car id 3 gives "3_SHOW".
		return carId + "_SHOW";
	}
	
	public static string GetNameObj2Play(string nameObj)
	{
		return nameObj;
	}
	
	public PaintInfo[] PaintArray
	{
		get { return paintArray; }
		set { paintArray = value; }
	}

	public PaintInfo PaintCurrent
	{
		get { return paintCurrent; }
		set { paintCurrent = value; }
	}
	
	public void UpdatePaintCurrent(int index)
	{
		// index must be a valid position in paintArray.
		paintCurrent = paintArray[index];
	}
	
	public UpgradeInfo[] UpgradeArray
	{
		get { return upgradeArray; }
	}

	//MaxSpeed
	public float MaxSpeed
	{
		get { return maxSpeed; }
		set { maxSpeed = value; }
	}		

	/// <summary>
	/// Base plus every step. With 5 upgrade entries the level count is 6, so the loop adds steps 0
	/// to 4.
	/// </summary>
	public float MaxSpeedFull
	{
		get
		{
			if (maxSpeedFull > 0)
				return maxSpeedFull;
			maxSpeedFull = this.maxSpeedBase;
			for (int i = 0; i < this.MaxspeedLevelCount - 1; i++)
				maxSpeedFull += upgradeArray[i].Step2MaxSpeed;
			return maxSpeedFull;
		}
	}

	public int MaxSpeedLevel
	{
		get
		{
			// The saved level is clamped to the top level (count - 1), and the clamped value is
			// written back so later reads agree. Values below the top level pass through
			// unchanged.
			int levelMaxSpeed = GameSettings.GetLevelMaxspeed(this.id);
			if (levelMaxSpeed > this.MaxspeedLevelCount - 1)
			{
				levelMaxSpeed = this.MaxspeedLevelCount - 1;
				GameSettings.SetLevelMaxspeed(this.id, levelMaxSpeed);
			}
			return levelMaxSpeed;
		}
	}
	
	public int MaxspeedLevelCount
	{
		// Level 0 is the base with nothing bought, which gives one more level than there are
		// upgrade entries.
		get { return this.upgradeArray.Length + 1; }
	}
	
	public float MaxSpeedNext
	{
		get
		{
			// Returns the value after the next purchase, or -1 at the top level. With 5 entries,
			// level 4 is the last level with a next step (count - 2 = 4), and it returns current +
			// step 4.
			int levelMaxSpeed = this.MaxSpeedLevel;
			if (levelMaxSpeed <= this.MaxspeedLevelCount - 2)
				return maxSpeed + upgradeArray[levelMaxSpeed].Step2MaxSpeed;
			return -1f;
		}
	}
	
	public int MaxSpeedBuyId
	{
		get
		{
			// Buy id of the next step, or -1 when the stat is already at the top level.
			int levelMaxSpeed = this.MaxSpeedLevel;
			if (levelMaxSpeed <= this.MaxspeedLevelCount - 2)
				return upgradeArray[levelMaxSpeed].BuyIdNormal;
			return -1;
		}
	}

	public void UpdateMaxSpeed()
	{
		// Rebuilds from the base so that repeated calls do not stack. For example, level 2 gives
		// base + step 0 + step 1.
		maxSpeed = this.maxSpeedBase;
		for (int i = 0; i < this.MaxSpeedLevel; i++)
			maxSpeed += upgradeArray[i].Step2MaxSpeed;
	}
	
	public bool IsMaxspeedFull
	{
		get { return this.MaxSpeedLevel >= (this.MaxspeedLevelCount - 1); }
	}

	//Accele
	public float Accele
	{
		get { return accele; }		
		set { accele = value; }
	}
	
	/// <summary>
	/// Follows the same pattern as the max speed members, using the Step2Accele amounts.
	/// </summary>
	public float AcceleFull
	{
		get
		{
			if (acceleFull > 0)
				return acceleFull;
			acceleFull = this.acceleBase;
			for (int i = 0; i < this.AcceleLevelCount - 1; i++)
				acceleFull += upgradeArray[i].Step2Accele;
			return acceleFull;
		}
	}

	public int AcceleLevel
	{
		get
		{
			int levelAccele = GameSettings.GetLevelAccele(this.id);
			if (levelAccele > this.AcceleLevelCount - 1)
			{
				levelAccele = this.AcceleLevelCount - 1;
				GameSettings.SetLevelAccele(this.id, levelAccele);
			}
			return levelAccele;
		}
	}
	
	public int AcceleLevelCount
	{
		get { return this.upgradeArray.Length + 1; }
	}

	public float AcceleNext
	{
		get
		{
			int levelAccele = this.AcceleLevel;
			if (levelAccele <= this.AcceleLevelCount - 2)
				return accele + upgradeArray[levelAccele].Step2Accele;
			return -1f;
		}
	}
	
	public int AcceleBuyId
	{
		get
		{
			int levelAccele = this.AcceleLevel;
			if (levelAccele <= this.AcceleLevelCount - 2)
				return upgradeArray[levelAccele].BuyIdNormal;
			return -1;
		}
	}

	public void UpdateAccele()
	{
		accele = this.acceleBase;
		for (int i = 0; i < this.AcceleLevel; i++)
			accele += upgradeArray[i].Step2Accele;
	}
	
	public bool IsAcceleFull
	{
		get { return this.AcceleLevel >= (this.AcceleLevelCount - 1); }
	}

	//Control
	public float Control
	{
		get { return control; }		
		set { control = value; }
	}
	
	/// <summary>
	/// Follows the same pattern as the max speed members, using the Step2Control amounts.
	/// </summary>
	public float ControlFull
	{
		get
		{
			if (controlFull > 0)
				return controlFull;
			controlFull = this.controlBase;
			for (int i = 0; i < this.ControlLevelCount - 1; i++)
				controlFull += upgradeArray[i].Step2Control;
			return controlFull;
		}
	}
	
	public int ControlLevel
	{
		get
		{
			int levelControl = GameSettings.GetLevelControl(this.id);
			if (levelControl > this.ControlLevelCount - 1)
			{
				levelControl = this.ControlLevelCount - 1;
				GameSettings.SetLevelControl(this.id, levelControl);
			}
			return levelControl;
		}
	}
	
	public int ControlLevelCount
	{
		get { return this.upgradeArray.Length + 1; }
	}
	
	public float ControlNext
	{
		get
		{
			int levelControl = this.ControlLevel;
			if (levelControl <= this.ControlLevelCount - 2)
				return control + upgradeArray[levelControl].Step2Control;
			return -1f;
		}
	}
	
	public int ControlBuyId
	{
		get
		{
			int levelControl = this.ControlLevel;
			if (levelControl <= this.ControlLevelCount - 2)
				return upgradeArray[levelControl].BuyIdNormal;
			return -1;
		}
	}
	
	public void UpdateControl()
	{
		control = this.controlBase;
		for (int i = 0; i < this.ControlLevel; i++)
			control += upgradeArray[i].Step2Control;
	}
	
	public bool IsControlFull
	{
		get { return this.ControlLevel >= (this.ControlLevelCount - 1); }
	}	

	//Crash
	public int Crash
	{
		get { return crash; }		
		set { crash = value; }
	}
	
	public string CrashShow
	{
		// Localised label for the current crash level, taken from CRASH_SHOW_ARRAY.
		get { return i18n.GetString(CRASH_SHOW_ARRAY[this.CrashLevel]); }
	}

	public int CrashFull
	{
		get
		{
			if (crashFull > 0)
				return crashFull;
			// Starts from 1 rather than from crashBase, the same starting point UpdateCrash uses,
			// and then adds every crash step.
			crashFull = 1;
			for (int i = 0; i < this.CrashLevelCount - 1; i++)
				crashFull += upgradeArray[i].Step2Crash;
			return crashFull;
		}
	}
	
	public int CrashLevel
	{
		get
		{
			// GetLevelCrash is given the whole car, while SetLevelCrash takes only the id. After
			// clamping, the getter returns a fresh read from GameSettings rather than the local
			// value.
			int crash = GameSettings.GetLevelCrash(this);
			if (crash > this.CrashLevelCount - 1)
			{
				crash = this.CrashLevelCount - 1;
				GameSettings.SetLevelCrash(this.id, crash);
			}
			return GameSettings.GetLevelCrash(this);
		}
	}
	
	public int CrashLevelCount
	{
		get { return this.crashLevelCount; }
	}

	public int CrashNext
	{
		get
		{
			// Current crash plus the next crash step, or -1 at the top level.
			int levelCrash = this.CrashLevel;
			if (levelCrash <= this.CrashLevelCount - 2)
				return crash + upgradeArray[levelCrash].Step2Crash;
			return -1;
		}
	}
	
	public string CrashShowNext
	{
		get
		{
			// Looks one level ahead and returns an empty string when the current level is already
			// the last one.
			int levelCrash = this.CrashLevel + 1;
			if (levelCrash <= this.CrashLevelCount - 1)
				return i18n.GetString(CRASH_SHOW_ARRAY[levelCrash]);
			return string.Empty;
		}
	}
	
	public int CrashBuyId
	{
		get
		{
			// Uses BuyIdCrash, whereas the other stats use BuyIdNormal.
			int levelCrash = this.CrashLevel;
			if (levelCrash <= this.CrashLevelCount - 2)
				return upgradeArray[levelCrash].BuyIdCrash;
			return -1;
		}
	}
	
	public void UpdateCrash()
	{
		// Starts from 1 here, while the isBase constructor sets crash to crashBase.
		crash = 1;
		for (int i = 0; i < this.CrashLevel; i++)
			crash += upgradeArray[i].Step2Crash;
	}
	
	public bool IsCrashFull
	{
		get { return this.CrashLevel >= (this.CrashLevelCount - 1); }
	}
	
	//IsAllFull
	public bool IsAllFull
	{
		get
		{
			// True only when all four stats are at their top level.
			return IsMaxspeedFull && this.IsAcceleFull && this.IsControlFull && this.IsCrashFull;
		}
	}
	
	//RemainUpgradeBuyIdList function
	public List<int> RemainUpgradeBuyIdList
	{
		get
		{
			// Collects the buy ids of every step not yet bought. For example, max speed at level 3
			// of 6 adds entries 3 and 4, and a stat at its top level adds nothing.
			List<int> result = new List<int>();
			
			for (int i = this.MaxSpeedLevel; i < this.MaxspeedLevelCount - 1; i++)
				result.Add(upgradeArray[i].BuyIdNormal);
			
			for (int i = this.AcceleLevel; i < this.AcceleLevelCount - 1; i++)
				result.Add(upgradeArray[i].BuyIdNormal);
			
			for (int i = this.ControlLevel; i < this.ControlLevelCount - 1; i++)
				result.Add(upgradeArray[i].BuyIdNormal);
			
			for (int i = this.CrashLevel; i < this.CrashLevelCount - 1; i++)
				result.Add(upgradeArray[i].BuyIdCrash);
			
			return result;
		}
	}
	
	public BuyInfo RemainUpgradeBuyInfo
	{     
		get
		{
			// Covers the same remaining steps as RemainUpgradeBuyIdList, resolved to BuyInfo
			// records.
			List<BuyInfo> list = new List<BuyInfo>();
			
			for (int i = this.MaxSpeedLevel; i < this.MaxspeedLevelCount - 1; i++)
				list.Add(BuyInfoModel.GetInfo(upgradeArray[i].BuyIdNormal));
			
			for (int i = this.AcceleLevel; i < this.AcceleLevelCount - 1; i++)
				list.Add(BuyInfoModel.GetInfo(upgradeArray[i].BuyIdNormal));
			
			for (int i = this.ControlLevel; i < this.ControlLevelCount - 1; i++)
				list.Add(BuyInfoModel.GetInfo(upgradeArray[i].BuyIdNormal));
			
			for (int i = this.CrashLevel; i < this.CrashLevelCount - 1; i++)
				list.Add(BuyInfoModel.GetInfo(upgradeArray[i].BuyIdCrash));
			
			// Each price goes through BuyInfoModel.ExchangeCurrency with its own currency type
			// before being added. The total comes back as one BuyInfo with id -1 and the DIA
			// currency type, and it is 0 when every stat is full.
			float remainCurrencyValue = 0;
			foreach (BuyInfo buyInfo in list)
				remainCurrencyValue += BuyInfoModel.ExchangeCurrency(buyInfo.TypeCurrency, buyInfo.Currency, 1);
	
			//set some attribute about upgrade items
			return new BuyInfo(-1, "T_UPGRADE_FULL", GameData.CurrencyTypeEnum.DIA.ToString(), remainCurrencyValue,
				GameData.ItemTypeEnum.upgrade.ToString(), null, null, null);
		}
	}
	
	//calculate performance Score
	public int PerformanceScore
	{
        // Recomputed from the current stats on every read.
        get { return GameData.GetCarPerformanceScore(this.MaxSpeed, this.Accele, this.Control, this.Crash); }
	}

	public int PerformanceScoreBase
	{
		get
		{
			// Cached once it is positive, since the base stats do not depend on saved levels.
			if (performanceScoreBase > 0)
				return performanceScoreBase;
			performanceScoreBase = GameData.GetCarPerformanceScore(this.MaxSpeedBase, this.AcceleBase, this.ControlBase, this.CrashBase);
			return performanceScoreBase;
		}
	}

	public int PerformanceScoreFull
	{
		get
		{
			if (performanceScoreFull > 0)
				return performanceScoreFull;
			// Uses the Full values, which need the upgrade table to be loaded.
			performanceScoreFull = GameData.GetCarPerformanceScore(this.MaxSpeedFull, this.AcceleFull, this.ControlFull, this.CrashFull);
			return performanceScoreFull;
		}
	}

	//get resource path
	public string GetResourcePath()
	{
		// For example, alias "AE86" gives "Prefab/Vehicles/AE86".
		return "Prefab/Vehicles/" + this.alias;
	}
	
	public int Id
	{
		get { return id; }
		set { id = value; }
	}
	
	public string ClassType
	{
		get { return classType; }
		set { classType = value; }
	}
	
	public string ImgPropertyType
	{
		// For example, propertyType "SPD" gives "img_carType_SPD".
		get { return IMG_PROPERTY_TYPE_PREFIX + propertyType; }
	}
	
	public string PropertyType
	{
		get { return propertyType; }
		set { propertyType = value; }
	}
	
	public string ImgLogo
	{
		get { return imgLogo; }
		set { imgLogo = value; }
	}
	
	public string Alias
	{
		get { return alias; }
		set { alias = value; }
	}
	
	public int NameId
	{
		get { return nameId; }
		set { nameId = value; }
	}
	
	public float MinRPM
	{
		get { return minRPM; }
		set { minRPM = value; }
	}
	
	public float MaxRPM
	{
		get { return maxRPM; }
		set { maxRPM = value; }
	}
	
	public float MaxTorque
	{
		get { return maxTorque; }
		set { maxTorque = value; }
	}
	
	public float TorqueRPM
	{
		get { return torqueRPM; }
		set { torqueRPM = value; }
	}
	
	public float MaxPower
	{
		get { return maxPower; }
		set { maxPower = value; }
	}
	
	public float PowerRPM
	{
		get { return powerRPM; }
		set { powerRPM = value; }
	}
	
	public float MaxSpeedBase
	{
		get { return maxSpeedBase; }
		set { maxSpeedBase = value; }
	}
	
	public float AcceleBase
	{
		get { return acceleBase; }
		set { acceleBase = value; }
	}
	
	public float ControlBase
	{
		get { return controlBase; }
		set { controlBase = value; }
	}
	
	public int CrashBase
	{
		get { return crashBase; }
		set { crashBase = value; }
	}
	
	public float Mass
	{
		get { return mass; }
		set { mass = value; }
	}
	
	public bool Locked
	{
		// Holds the constructor's catalogue flag until UpdateState replaces it with the value
		// saved in GameSettings.
		get { return locked; }
		set { locked = value; }
	}
	
	public int BuyId
	{
		get { return buyId; }
		set { buyId = value; }
	}
}
