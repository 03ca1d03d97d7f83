/*
 * Holds an award entry: a position number and a name.
 */
using UnityEngine;

public class EntityAward  {

	public EntityAward(){}

	public int pos{ get; set;}

	public string name{ get; set;}
}
