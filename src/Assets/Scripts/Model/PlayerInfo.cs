/// <summary>
/// Holds one racer's setup for a level: level id, position, car, display name, head image,
/// intelligent value and driving stats. The full constructor reads the name text for nameId through
/// i18n and builds a new CarInfo from the catalogue entry for carId. It sets that car's current
/// paint from carPaintId, or clears it when none is given, then overwrites its MaxSpeed, Accele,
/// Control and Crash with the values passed in, so the car carries these per-racer stats.
/// UpdateCarPaint swaps in a random paint for the same car id. The stat setters change only the
/// stored fields, never the CarInfo, and the parameterless constructor leaves CarInfo null.
/// </summary>
public class PlayerInfo
{
	private int levelId = 0;
	private int position = 0;
	private int carId = 0;
	private int nameId = 0;
	private string imgHead;
	private float intelligent;
	private float maxSpeed;
	private float accele;
	private float control;
	private int crash;
	
	private string name;
	private CarInfo carInfo = null;
		
	public PlayerInfo()
	{
	}
	
	public PlayerInfo(int levelId, int position, int carId, int nameId
	                  , string imgHead, float intelligent, float maxSpeed
	                  , float accele, float control, int crash, int? carPaintId = null) {
		this.levelId = levelId;
		this.position = position; 
		this.carId = carId;
		this.nameId = nameId;
		this.imgHead = imgHead;
		this.intelligent = intelligent;
		this.maxSpeed = maxSpeed;
		this.accele = accele;
		this.control = control;
		this.crash = crash;
		
		this.name = i18n.GetString(nameId);
		carInfo = new CarInfo(CarInfoModel.GetCarInfo(this.carId));

		// 记录当前车贴
		this.carInfo.PaintCurrent = (carPaintId == null) ? null : PaintInfoModel.GetPaintInfo((int)carPaintId);

		// 覆盖车的属性值
		this.carInfo.MaxSpeed = maxSpeed;
		this.carInfo.Accele = accele;
		this.carInfo.Control = control;
		this.carInfo.Crash = crash;
	}

	public void UpdateCarPaint(){
		this.carInfo.PaintCurrent = PaintInfoModel.GetRandomPaint(this.carId);
	}
	
	public string Name {
		get {
			return this.name;
		}
		set {
			name = value;
		}
	}

	public CarInfo CarInfo {
		get {
			return this.carInfo;
		}
		
		set {
			this.carInfo = value;
		}
	}
	
	public int LevelId {
		get {
			return this.levelId;
		}
		
		set {
			levelId = value;
		}
	}
	
	public int Position {
		get {
			return this.position;
		}
		
		set {
			position = value;
		}
	}
	
	public int CarId {
		get {
			return this.carId;
		}
		
		set {
			carId = value;
		}
	}
	
	public string ImgHead {
		get {
			return this.imgHead;
		}
		
		set {
			imgHead = value;
		}
	}
	
	public float Intelligent {
		get {
			return this.intelligent;
		}
		
		set {
			intelligent = value;
		}
	}
	
	public float MaxSpeed {
		get {
			return this.maxSpeed;
		}
		
		set {
			maxSpeed = value;
		}
	}

	public float Accele {
		get {
			return this.accele;
		}
		
		set {
			accele = value;
		}
	}
	
	public float Control {
		get {
			return this.control;
		}
		
		set {
			control = value;
		}
	}
	
	public int Crash {
		get {
			return this.crash;
		}
		
		set {
			crash = value;
		}
	}	
}
