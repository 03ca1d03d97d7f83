/*
 * User identity; the constructor stores an id of zero or below as null.
 */
using UnityEngine;

public class EntityUserInfo  {

	public EntityUserInfo(){}

	public EntityUserInfo(int id, string name, int icon){
		if(id <= 0){
			this.id = null;
		} else {
			this.id = id;
		}
		this.name = name;
		this.icon = icon;
	}

	public int? id{ get; set;}

	public string name{ get; set;}
	
	public int icon{ get; set;}
}
