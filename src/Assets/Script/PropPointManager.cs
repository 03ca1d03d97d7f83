/*
 * At Awake, replaces each PropPointItem marker with an instance of the nitro prefab or the other
 * prefab, raised 0.3 units, and destroys the marker. Eat hides a pickup and stamps its time.
 * Update advances a coarse clock about once a second and reactivates pickups eaten more than
 * refreshTime earlier. Static cumulative probabilities built by SetPropertiesProbilities let
 * QueryRandomProperty pick one of four property indices.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class PropPointItem : ItemBase
{
	public RaceConst.PropItemType type;

	void OnDrawGizmos()
	{
		if (type == RaceConst.PropItemType.NITRO) {
			Gizmos.DrawIcon(transform.position, "btn_n2o_val.png", false);
		} else {
			Gizmos.DrawIcon(transform.position, "icon_racingline.tif", false);
		}
	}
}

public class PropPointManager : MonoBehaviour
{
	public GameObject[] prefabProperties;
	public float refreshTime = 3;

	private static float[] randomProbilities;
	private GameObject[] propItems;
	private float[] eatTimes;
	/// <summary>
	/// Advances only in batches of just over a second, so refresh timing is accurate to about a
	/// second.
	/// </summary>
	private float systemTime;
	private float timeInterval;

	private void Awake()
	{
		Transform t = this.transform;
		PropPointItem[] items = gameObject.GetComponentsInChildren<PropPointItem>();
		int itemCount = items.Length;
		propItems = new GameObject[itemCount];
		eatTimes = new float[itemCount];
		GameObject g;
		Vector3 v;
		for (int i = 0; i < itemCount; ++i) {
			if (items[i] != t) {
				v = items[i].transform.position;
				v.y += 0.3f;
				if (items[i].type == RaceConst.PropItemType.NITRO) {
					g = Instantiate(prefabProperties[0], v, items[i].transform.rotation) as GameObject;
				} else {
					g = Instantiate(prefabProperties[1], v, items[i].transform.rotation) as GameObject;
				}
				
				g.transform.parent = t;
				DestroyImmediate(items[i].gameObject);
				propItems[i] = g;
			}
		}
	}
	
	private void Update()
	{
		timeInterval += Time.deltaTime;
		if (timeInterval > 1.0f) {
			systemTime += timeInterval;
			timeInterval = 0.0f;
			for (int i = 0; i < propItems.Length; ++i) {
				// A stamp of 0 means not eaten. For example, an item eaten at 5 with refreshTime 3
				// returns at the first tick after systemTime passes 8.
				if (eatTimes[i] > 0.0f && systemTime - eatTimes[i] > refreshTime) {
					propItems[i].SetActive(true);
					eatTimes[i] = 0.0f;
				}
			}
		}
	}

	public float[] RandomPropertiesProbilities
	{
		get { return randomProbilities; }
		set { randomProbilities = value; }
	}
	
	public void SetPropertiesProbilities(int propid) {
		PropItemInfo info = PropItemInfoData.datas[propid];
		// Index order is 0 magnet, 1 bomb, 2 N2O, 3 crash. Rates 0.1, 0.2, 0.3, 0.4 accumulate to
		// 0.1, 0.3, 0.6, 1.0.
		float[] p = new float[4];
		p[0] = info.RateMagnet;
		p[2] = info.RateN2O;
		p[1] = info.RateBomb;
		p[3] = info.RateCrash;

		//accumulate the probilities
		for (int i = 1; i < 4; ++i) {
			p[i] += p[i - 1];
		}
		
		RandomPropertiesProbilities = p;
	}

	public static int QueryRandomProperty()
	{
		// With the sums above, r = 0.45 returns 2. A value past the last sum falls back to 0.
		float r = UnityEngine.Random.value;
		for (int i = 0; i < randomProbilities.Length; ++i){
			if (r < randomProbilities[i]){
				return i;
			}
		}
		
		return 0;
	}
	
	public void Eat(GameObject obj)
	{
		if (propItems == null) {
			return;
		}
		
		// Stamps every matching slot; the object is hidden even if it isn't in the list.
		for (int i = 0; i < propItems.Length; ++i) {
			if (obj == propItems[i]) {
				eatTimes[i] = systemTime;
			}
		}
		obj.SetActive(false);
	}
	
	public void Reset()
	{
		if (propItems == null) {
			return;
		}
		
		for (int i = 0; i < propItems.Length; ++i) {
			if (propItems[i] != null) {
				propItems[i].SetActive(true);
			}
			eatTimes[i] = 0.0f;
		}
	}
}
