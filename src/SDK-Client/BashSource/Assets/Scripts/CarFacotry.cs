/*
 * Loads car prefabs from Resources and spawns them for three uses: view, race and traffic. Prefabs
 * are cached by full resource path in a static dictionary until RelleaseAll clears it. Race and
 * traffic cars are returned wrapped in a new empty parent object.
 */
using System.Collections.Generic;
using UnityEngine;

public class CarFacotry {
	
	private const string PATH_VIEW = "Prefab/Vehicles/";
	private const string PATH_RACE = "Prefab/VehiclesRace/";
	private const string PATH_TRAFFIC = "Prefab/Traffic/";

	private static Dictionary<string,GameObject> loadedCars = new Dictionary<string, GameObject>();

	public static GameObject LoadCar(string name,string path)
	{
		GameObject prefab = null;
		path = path + name;
		// The cache key is folder plus name, for example "Prefab/Traffic/" + name. A cached null,
		// from a failed load or a destroyed prefab, falls through to another Resources.Load, and
		// the result is stored even when it is null.
		if(loadedCars.ContainsKey(path))
		{
			prefab = loadedCars[path];
			if(prefab != null)
			{
				return prefab;
			}
		}
		prefab = Resources.Load(path) as GameObject;
		loadedCars[path] = prefab;
		if(prefab == null){
			Debug.Log("LoadCar can not find:"+name);
		}
		return prefab;
	}
	
	public static GameObject CreateViewCar(string name,Vector3 position,Quaternion rotation)
	{
		GameObject prefab = LoadCar(name, PATH_VIEW);
		if(prefab != null)
		{
			return Object.Instantiate(prefab, position, rotation) as GameObject;
		}
		return null;
	}
	
	public static GameObject CreateRaceCar(string name,Vector3 position,Quaternion rotation)
	{
		GameObject prefab = LoadCar(name, PATH_RACE);
		if(prefab != null)
		{
			return CreateCarImp(prefab, position, rotation,RaceConst.LAYER_CAR);
		}
		return null;
	}
	
	public static void RelleaseAll()
	{
		loadedCars.Clear();
	}
		
	public static GameObject CreateTrafficCar(string name,Vector3 position,Quaternion rotation)
	{
		GameObject prefab = LoadCar(name, PATH_TRAFFIC);
		if(prefab != null)
		{
			return CreateCarImp(prefab, position, rotation,RaceConst.LAYER_TRAFFICCAR);
		}
		return null;
	}
	
	private static GameObject CreateCarImp(GameObject prefab,Vector3 position,Quaternion rotation,int layer){
		//load car
		GameObject car=Object.Instantiate (prefab, 
		                                   position, 
		                                   rotation) as GameObject;

		// The wrapper takes the car's pose and name. Only the wrapper gets the layer, because
		// setting GameObject.layer does not change its children.
		GameObject instance = new GameObject(car.name);
		instance.transform.position = position;
		instance.transform.rotation = rotation;
		car.transform.parent = instance.transform;
		
		instance.layer=layer;
		
		return instance;
	}
}
