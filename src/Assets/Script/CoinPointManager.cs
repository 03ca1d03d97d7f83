/*
 * Places rows of collectible coins along the track. CoinPointManager.Awake calls Setup on each
 * CoinPointItem child, which creates count coins spaced length/count apart along the item's
 * forward axis, each wrapped in a CoinItem. Start, which depends on the cachedTransform set in
 * Setup, converts the row's middle into a distance along the road. While racing, Update moves
 * flying coins toward the car. For rows within 200 road units of the racer, it spins the coins,
 * and with the magnet on it starts any coin within 50 units flying. A coin that gets close enough
 * to the car deactivates and credits the racer.
 */
using UnityEngine;

public class CoinPointItem : ItemBase
{
	/// <summary>
	/// With the defaults, 5 coins over 25 units gives a 5-unit step.
	/// </summary>
	public int count = 5;
	public float length = 25f;
	
	public int waypoint;
	public int waypointR;

	private float distance;
	private float stepDistance;

	/// <summary>
	/// Updated on each racing frame; CaculateCoinPointCount reads it.
	/// </summary>
	public bool isVisible;
	public Transform cachedTransform;
	private CoinItem[] coins;
	/// <summary>
	/// Number of coins in flight; Update walks the coins for movement only while this is above
	/// zero.
	/// </summary>
	private int movingCoins;
	
	private const float VISIABLE_DISTANCE = 200.0f;
	private const float ROTATION_ANGLE = 90.0f;
	private const float ROTATION_SPEED = 3.0f;
	private const float MAGNENT_DISTANCE = 50.0f;
	private const float MOVE_TIME = 0.5f;
	
	private void Start()
	{
		int point = RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive ? waypoint : waypointR;
		WayPointItem waypointItem = RaceManager.instance.Way.GetWayPoint(point);
		Vector3 v = waypointItem.t.InverseTransformPoint(cachedTransform.position);
		// For waypoint 0 the local z alone is the road distance; otherwise it is added to the
		// waypoint's distance.
		distance = (point == 0) ? v.z : (waypointItem.distance + v.z);
		stepDistance = length / count;
		// A row that faces against the waypoint's forward axis steps backward along the road.
		if (Vector3.Dot(waypointItem.t.forward, cachedTransform.forward) < 0) {
			stepDistance = -stepDistance;
		}
		// Moves the distance to the middle coin: 5 coins with a 5-unit step shift it by 10 units,
		// to the third coin.
		distance += 0.5f * (count - 1) * stepDistance;
		movingCoins = 0;
	}
	
	public void Setup(CoinPointManager mgr) {
		float newlength = length / count;
		coins = new CoinItem[count];
		cachedTransform = transform;
		Vector3 dVector = cachedTransform.forward * newlength;
		Vector3 pos = cachedTransform.position;
		pos.y += 1;
		Quaternion q = cachedTransform.rotation;
		Vector3 localAngles = new Vector3(0, ROTATION_ANGLE, 0);
		for (int i = 0; i < count; i++) {
			// The angle grows before use, so the coins get 180, 270, 360 and so on: neighbours are
			// a quarter turn apart.
			localAngles.y += ROTATION_ANGLE;
			coins[i] = new CoinItem(Instantiate(mgr.coinPrefab, pos, q) as GameObject, cachedTransform, localAngles);
			pos += dVector;
		}
	}
	
	public void Show(bool show)
	{
		Vector3 localAngles = new Vector3(0, ROTATION_ANGLE, 0);
		for (int i = 0; i < count; i++) {
			localAngles.y += ROTATION_ANGLE;
			coins[i].Reset(localAngles);
		}
		movingCoins = 0;
		// gameObject.active is Unity's older activation property.
		gameObject.active = show;
	}
	
	private void Update()
	{
		if (RaceManager.instance.Status == RaceStatus.Racing) {
			float deltaTime = Time.deltaTime;
			
			if (movingCoins > 0) {
				for (int i = 0; i < count; i++) {
					if (coins[i].IsMoving) {
						Vector3 heroPosition = RaceManager.instance.racer.carTransform.position + RaceManager.instance.racer.carTransform.up; // offset if moving to car top
						coins[i].MoveCoin(this, deltaTime, heroPosition);
					}
				}
			}
			
			bool magnet = RaceManager.instance.racer.magnet;
			float currentDistance = RaceManager.instance.racer.register.currentDistance;
			// Flying coins were already moved above, so this early return for distant rows does
			// not stall them.
			float d = RaceManager.instance.Way.DiffDistance(currentDistance, distance);
			// if the point is far away from the player, hide it 
			if (d > VISIABLE_DISTANCE || d < -VISIABLE_DISTANCE) {
				isVisible = false;
				return;
			}
			isVisible = true;
			
			// Spin rate of 120 degrees per second.
			float rotate = 120.0f * deltaTime;

			for (int i = 0; i < count; i++) {
				if (coins[i].obj.activeSelf) {
					if (magnet) {
						if (!coins[i].IsMoving) {
							// Compares against 50 * 50 = 2500 on squared distance, so no square
							// root is needed.
							if (Vector3.SqrMagnitude(RaceManager.instance.racer.carTransform.position - coins[i].t.position) < MAGNENT_DISTANCE * MAGNENT_DISTANCE) {
								coins[i].BeginMove(this);
							} else {
								coins[i].t.Rotate(0, rotate, 0);
							}
						}
					} else {
						coins[i].t.Rotate(0, rotate, 0);
					}
				}
			}
		}
	}
	
	private void OnDrawGizmos() {
		if (!Application.isPlaying) {
			float length = this.length / count;
			Vector3 dVector = transform.forward * length;
			
			Vector3 pos = transform.position;
			for (int i = 0; i < count; i++) {
				Gizmos.DrawIcon(pos, "ico_coin.png", false);
				pos += dVector;
			}	
		}
	}
	
	public float Distance
	{
		get { return distance; }
	}
	
	private class CoinItem {
		public GameObject obj;
		public BoxCollider collider;
		public Transform t;
		public float moveTime;
		
		public CoinItem(GameObject obj, Transform parent, Vector3 localAngles) {
			this.obj = obj;
			collider = obj.GetComponent<BoxCollider>();
			t = obj.transform.GetChild(0);
			obj.transform.parent = parent;
			t.localEulerAngles = localAngles;
		}
		
		public void Reset(Vector3 localAngles) {
			obj.active = true;
			collider.enabled = true;
			t.localPosition = Vector3.zero;
			t.localEulerAngles = localAngles;
			moveTime = 0.0f;
		}
		
		public void BeginMove(CoinPointItem item) {
			moveTime = MOVE_TIME;
			// The collider stays off for the flight; Reset turns it back on.
			collider.enabled = false;
			item.movingCoins++;
		}
		
		public bool IsMoving {
			get { return moveTime > 0.0f; }
		}
		
		public void MoveCoin(CoinPointItem item, float deltaTime, Vector3 heroPosition) {
			moveTime -= deltaTime;
			// The blend factor is the time elapsed since BeginMove, applied to the current
			// position each frame, so the coin covers a growing share of the remaining gap.
			Vector3 newPosition = Vector3.Lerp(t.position, heroPosition, MOVE_TIME - moveTime);
			// A squared distance under 8 means within about 2.83 units of the target.
			if (Vector3.SqrMagnitude(heroPosition - newPosition) < 8.0f) {
				EndMove();
				item.movingCoins--;
			} else {
				t.position = newPosition;
			}
		}
		
		private void EndMove() {
			moveTime = 0.0f;
			obj.active = false;
			RaceManager.instance.racer.EatACoin();
		}
	}
}

public class CoinPointManager : MonoBehaviour
{
	public GameObject coinPrefab;
	public Material sharedMaterial;
	public int totalCoins;

	private CoinPointItem[] coinPoints;

	private void Awake()
	{
		// Setup must run here in Awake, before each item's Start reads cachedTransform.
		coinPoints = gameObject.GetComponentsInChildren<CoinPointItem>();
		for (int i = 0; i < coinPoints.Length; i++) {
			coinPoints[i].Setup(this);
		}
	}

	public void Reset()
	{
		for (int i = 0; i < coinPoints.Length; i++) {
			coinPoints[i].Show(true);
		}
	}
	
	public void SetMaterialColor(Color c)
	{
		if (sharedMaterial != null) {
			// A shared material changes every renderer that uses it.
			sharedMaterial.color = c;
		}
	}

	public int CaculateCoinPointCount(WMCar watchCar, float distance)
	{
		int count = 0;
		// Counts visible rows whose anchor is in front of the watched car's body, meaning local z
		// above zero.
		for (int i = 0; i < coinPoints.Length; ++i) {
			if (coinPoints[i].isVisible) {
				Vector3 v = watchCar.bodyTransform.InverseTransformPoint(coinPoints[i].cachedTransform.position);
				if (v.z > 0)
				{
					count++;
				}
			}
		}

		return count;
	}
}
