/*
 * Holds a single text content value.
 */
using UnityEngine;

public class EntityMessage  {

	public EntityMessage(){}

	public string content{ get; set;}
}
