/*
 * Holds one paint option for a car: an id, the owning car id, three material names, two colors
 * unpacked from integers by Utils.Int2Color, a type id, a purchase id and a lock flag, all exposed
 * through plain get/set properties.
 */
using UnityEngine;
using static GameData;

public class PaintInfo {
	private int _id;
	private int _carId;
	private string _matColor;
	private string _matGlass;
	private string _matImg;
	private Color _color1;
	private Color _color2;
	private int _typeId;
	private bool locked;
	private int _buyId;
	
	public PaintInfo(){
		
	}
	public PaintInfo(int id,int carId,string matColor,string matGlass,string matImg,int color1,int color2,int? typeId=null,bool locked=false,int? buyId=null){
		_id=id;
		_carId=carId;
		_matColor=matColor;
		_matGlass=matGlass;
		_matImg=matImg;
		
		_color1=Utils.Int2Color(color1);
		_color2=Utils.Int2Color(color2);
		
		// A null typeId is stored as -1, so readers test for -1 rather than null; buyId below
		// follows the same rule.
		_typeId=typeId==null?-1:(int)typeId;
		
		this.locked=locked;
		_buyId=buyId==null?-1:(int)buyId;
		
		// Runs after every other field is set because it hands the object itself to GameSettings;
		// its result replaces the locked argument.
		this.locked=GameSettings.GetPaintLocked(this);
	}
		
	public int Id{
		set{
			_id=value;
		}
		get{
			return _id;
		}
	}
	public int CarId{
		set{
			_carId=value;
		}
		get{
			return _carId;
		}
	}
	
	public string MatColor{
		set{
			_matColor=value;
		}
		get{
			return _matColor;
		}
	}
	public string MatGlass{
		set{
			_matGlass=value;
		}
		get{
			return _matGlass;
		}
	}
	
	public string MatImg{
		set{
			_matImg=value;
		}
		get{
			return _matImg;
		}
	}
	
	public Color Color1{
		set{
			_color1=value;
		}
		get{
			return _color1;
		}
	}
	public Color Color2{
		set{
			_color2=value;
		}
		get{
			return _color2;
		}
	}
	
	public int TypeId{
		set{
			_typeId=value;
		}
		get{
			return _typeId;
		}
	}
	
	public bool Locked{
		set{
			locked=value;
		}
		get{
			return locked;
		}
	}
	public int BuyId{
		set{
			_buyId=value;
		}
		get{
			return _buyId;
		}
	}
}
