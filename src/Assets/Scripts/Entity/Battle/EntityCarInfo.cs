/*
 * Car stats held as plain integers. The CarInfo constructor rounds MaxSpeed, Accele and Control to
 * the nearest int and copies Crash, Alias and ClassType as they are.
 */
using UnityEngine;

public class EntityCarInfo  {

	public EntityCarInfo(){}

	public EntityCarInfo(CarInfo carInfo){
		this.id = carInfo.Alias;
		this.type = carInfo.ClassType;
		this.speed = Mathf.RoundToInt(carInfo.MaxSpeed);
		this.accel = Mathf.RoundToInt(carInfo.Accele);
		this.power = carInfo.Crash;
		this.control = Mathf.RoundToInt(carInfo.Control);
	}

	public string id{ get; set;}
	
	public string type{ get; set;}
	
	public int speed{ get; set;}
	
	public int accel{ get; set;}
	
	public int power{ get; set;}
	
	public int control{ get; set;}
}
