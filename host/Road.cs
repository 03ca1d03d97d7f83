// A race road laid out in code, as RaceResource expects it (the Unity road scenes are not here): a plain loop,
// its waypoints both ways with their spawn points, the road's surface, the prop and coin points, the lap planes,
// the checkpoints (inactive), the traffic, and RaceResource's prefabs: the race manager, the camera, the sound.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
/// <summary>
/// Builds a race road in code as a circle centred on the origin. Build first sets the shared
/// radius, and every position after that comes from WaypointPose, so the road boxes, both waypoint
/// chains, the lap planes and the prop, coin, checkpoint and traffic points all lie on the same
/// loop. Each group sits under its own child of a new Road root. The managers placed on those
/// groups, and blank prefabs for the race manager, UI, camera and sound, are then handed to one
/// RaceResource made last. The radius is static, so it keeps the value set by the most recent
/// Build.
/// </summary>
public static class Road
{
	/// <summary>
	/// Default loop radius: a lap of about 2π·150 ≈ 942 m.
	/// </summary>
	public const float R = 150f;
	/// <summary>
	/// Waypoints per direction, 15° apart; road segments, prop rows, checkpoints and coin points
	/// are all picked by these indices.
	/// </summary>
	public const int WP = 24;
	/// <summary>S06's radius: a lap of about 3500 m.</summary>
	public const float R6 = 550f;
	/// <summary>The loop's radius of the road being built (S06, the guide race's road, is longer: see Scenes).</summary>
	static float radius = R;

	/// <summary>
	/// Position and rotation are world values, set after parenting.
	/// </summary>
	static GameObject Child(string name, Transform parent, Vector3 pos, Quaternion rot, int layer = 0)
	{
		GameObject go = new GameObject(name);
		go.layer = layer;
		go.transform.parent = parent;
		go.transform.position = pos;
		go.transform.rotation = rot;
		return go;
	}

	/// <summary>Waypoint i of the loop, facing the driving direction.</summary>
	static void WaypointPose(int i, bool reverse, out Vector3 pos, out Quaternion rot)
	{
		// Forward waypoints run counterclockwise seen from above, starting at (0, 0, -radius). The
		// tangent is the derivative of pos, negated in reverse because the angle then decreases.
		// Example: i = 6 forward gives a = π/2, pos (radius, 0, 0), facing +z.
		float a = (reverse ? -i : i) * 2f * Mathf.PI / WP;
		pos = new Vector3(radius * Mathf.Sin(a), 0f, -radius * Mathf.Cos(a));
		Vector3 tangent = new Vector3(Mathf.Cos(a), 0f, Mathf.Sin(a));
		if (reverse) tangent = -tangent;
		rot = Quaternion.LookRotation(tangent);
	}

	static Transform Waypoints(string name, bool reverse, Transform root)
	{
		GameObject c = Child(name, root, Vector3.zero, Quaternion.identity);
		// The container is made inactive before its waypoints and managers are placed under it.
		c.SetActive(false);
		for (int i = 0; i < WP; i++)
		{
			WaypointPose(i, reverse, out Vector3 p, out Quaternion q);
			GameObject w = Child(i.ToString(), c.transform, p, q);
			// Each waypoint is 8 wide to either side, so the road is 16 m across.
			Engine.Place<WayPointItem>(w, item => { item.LeftWide = 8f; item.RightWide = 8f; item.t = w.transform; });
		}
		WaypointPose(0, reverse, out Vector3 p0, out Quaternion q0);
		GameObject sp = Child("SpawnPoints", c.transform, p0, q0);
		var points = new List<Transform>();
		for (int i = 0; i < RaceConst.MAX_PLAYERS; i++)
		{
			// Two columns 6 m apart, with rows 8 m apart behind waypoint 0, rotated into its
			// facing. Example: i = 0 → (-3, 0, -8), i = 1 → (3, 0, -8), i = 2 → (-3, 0, -16).
			Vector3 back = q0 * new Vector3((i % 2 == 0 ? -3f : 3f), 0f, -8f - 8f * (i / 2));
			points.Add(Child("Spawn" + i, sp.transform, p0 + back, q0).transform);
		}
		SpawPointManager spm = Engine.Place<SpawPointManager>(sp, s => s.points = points.ToArray());
		Engine.Place<WayPointManager>(c, m => { m.loop = true; m.spawpoints = spm; });
		return c.transform;
	}

	static GameObject Prefab(string name, int layer = 0, bool trigger = false, string tag = null)
	{
		GameObject p = Engine.BlankPrefab(name);
		p.layer = layer;
		if (tag != null) p.tag = tag;
		// Trigger prefabs get a 3×2×3 box; callers can resize it, as the coin does.
		if (trigger) { BoxCollider b = p.AddComponent<BoxCollider>(); b.isTrigger = true; b.size = new Vector3(3, 2, 3); }
		return p;
	}

	static GameObject PrefabChild(GameObject prefab, string name)
	{
		GameObject c = new GameObject(name);
		// Passing false keeps the child at the prefab's local origin.
		c.transform.SetParent(prefab.transform, false);
		return c;
	}

	public static void Build() { Build(R); }

	/// <summary>A loop of radius r.</summary>
	public static void Build(float r)
	{
		// This must come first, since every WaypointPose below reads radius.
		radius = r;
		GameObject root = new GameObject("Road");
		// the road: one flat box on the ROAD layer, its top at y = 0
		for (int i = 0; i < WP; i++)
		{
			WaypointPose(i, false, out Vector3 a, out Quaternion qa);
			WaypointPose(i + 1, false, out Vector3 b, out Quaternion qb);
			// The centre is lowered by half the box height, so the top is at y = 0.
			GameObject seg = Child("Road" + i, root.transform, (a + b) * 0.5f - new Vector3(0, 0.5f, 0), Quaternion.identity, RaceConst.LAYER_ROAD);
			// i + 1 = 24 wraps to the angle of waypoint 0, which closes the loop. The box is
			// axis-aligned, so it covers the chord's x/z extent plus 18 m (16 m of road and a
			// margin).
			seg.AddComponent<BoxCollider>().size = new Vector3(Mathf.Abs(b.x - a.x) + 18, 1, Mathf.Abs(b.z - a.z) + 18);
		}

		Transform wp = Waypoints("Waypoints", false, root.transform);
		Transform wpr = Waypoints("WaypointsReverse", true, root.transform);
		// Each direction's lap plane sits on its own waypoint 0.
		GameObject lap = Child("LapPlane", root.transform, wp.GetChild(0).position, wp.GetChild(0).rotation);
		GameObject lapR = Child("LapPlaneReverse", root.transform, wpr.GetChild(0).position, wpr.GetChild(0).rotation);

		// props: at each of 4 points a row of boxes across the road
		GameObject props = Child("Props", root.transform, Vector3.zero, Quaternion.identity);
		for (int i = 0; i < 4; i++)
		{
			// Rows at waypoints 2, 7, 12 and 17, each three points 5 m apart across the road. Rows
			// 0 and 2 (waypoints 2 and 12) are nitro; the others are random.
			WaypointPose(2 + i * 5, false, out Vector3 p, out Quaternion q);
			for (int j = -1; j <= 1; j++)
			{
				GameObject it = Child("Prop" + i + "_" + (j + 1), props.transform, p + q * new Vector3(5f * j, 0f, 0f), q);
				Engine.Place<PropPointItem>(it, x => x.type = i % 2 == 0 ? RaceConst.PropItemType.NITRO : RaceConst.PropItemType.RANDOM);
			}
		}
		GameObject nitroProp = Prefab("PropN2O", RaceConst.LAYER_PROP, true, RaceConst.TAG_PROPNITRO);
		GameObject randomProp = Prefab("PropRandom", RaceConst.LAYER_PROP, true, RaceConst.TAG_PROPRANDOM);
		// The prefab order, nitro then random.
		PropPointManager propMgr = Engine.Place<PropPointManager>(props, m => m.prefabProperties = new[] { nitroProp, randomProp });

		// coins: a few (Coins, the COIN_FEW levels': 30 a lap) or many (Coins2, COIN_MUCH's: a row of 25 at each
		// waypoint, 600 a lap, so that a coin level's gold of 400 can be won)
		CoinPointManager Coins(string name, int every, int count)
		{
			GameObject coins = Child(name, root.transform, Vector3.zero, Quaternion.identity);
			coins.SetActive(false);
			// every = 4 gives points at 1, 5, 9, 13, 17 and 21; every = 1 gives points at 1
			// through 23.
			for (int i = 1; i < WP; i += every)
			{
				WaypointPose(i, false, out Vector3 p, out Quaternion q);
				GameObject it = Child("CoinPoint" + i, coins.transform, p, q);
				// waypointR is the same spot counted in the reverse chain: reverse j has angle
				// -j·15°, which equals i·15° when j = 24 - i (for example, i = 5 → 19).
				Engine.Place<CoinPointItem>(it, x => { x.waypoint = i; x.waypointR = WP - i; x.count = count; });
			}
			GameObject coin = Prefab("Coin", RaceConst.LAYER_COIN, true);
			coin.GetComponent<BoxCollider>().size = new Vector3(2, 2, 2);
			PrefabChild(coin, "Mesh");
			return Engine.Place<CoinPointManager>(coins, m => { m.coinPrefab = coin; });
		}
		CoinPointManager coins1 = Coins("Coins", 4, 5), coins2 = Coins("Coins2", 1, 25);

		// checkpoints (time mode)
		GameObject cps = Child("CheckPoints", root.transform, Vector3.zero, Quaternion.identity);
		cps.SetActive(false);
		for (int i = 0; i < 3; i++)
		{
			// Checkpoints at waypoints 6, 12 and 18: thin triggers 20 m wide laid across the road.
			WaypointPose(6 + i * 6, false, out Vector3 p, out Quaternion q);
			GameObject c = Child(i.ToString(), cps.transform, p, q, RaceConst.LAYER_CHECKPOINT);
			BoxCollider b = c.AddComponent<BoxCollider>(); b.isTrigger = true; b.size = new Vector3(20, 4, 2);
		}
		GameObject ring = Prefab("CheckPointFrame"); PrefabChild(ring, "Frame");
		CheckPointManager cpm = Engine.Place<CheckPointManager>(cps, m => m.prefabCheckpoint = ring);

		// traffic
		GameObject traffic = Child("Traffic", root.transform, Vector3.zero, Quaternion.identity);
		traffic.SetActive(false);
		WaypointPose(8, false, out Vector3 tp, out Quaternion tq);
		// One traffic point, at forward waypoint 8 (reverse 16).
		Engine.Place<TrafficPoint>(Child("TrafficPoint0", traffic.transform, tp, tq), x => { x.waypoint = 8; x.waypointR = WP - 8; x.length = 200; });
		TrafficManager tm = Engine.Place<TrafficManager>(traffic, m => { });

		// prefabs of the race
		GameObject raceManager = Prefab("RaceManager");
		GameObject ui = Prefab("RaceUI");
		Engine.Place<RaceUI_NGUI>(ui, null);

		GameObject skid = Prefab("SkidMarks"); skid.AddComponent<MeshFilter>(); PrefabChild(skid, "Smoke").AddComponent<ParticleEmitter>();
		GameObject crash = Prefab("CrashEmitter"); PrefabChild(crash, "Fire").AddComponent<ParticleEmitter>();
		GameObject nitro = Prefab("NitroParticle"); PrefabChild(nitro, "Flame").AddComponent<MeshRenderer>();
		GameObject coin2 = Prefab("EatCoin2"); PrefabChild(coin2, "Sparks").AddComponent<ParticleSystem>();
		GameObject standing = Prefab("RacerStanding"); PrefabChild(standing, "label").AddComponent<UILabel>();
		GameObject name = Prefab("NamePlane"); PrefabChild(name, "label").AddComponent<UILabel>();
		GameObject shield = Prefab("ShieldPlane"); PrefabChild(shield, "sprite").AddComponent<UISprite>(); PrefabChild(shield, "particle").AddComponent<ParticleEmitter>();
		GameObject status = Prefab("StatusPlane"); PrefabChild(status, "item");
		Engine.Place<RaceManager>(raceManager, m =>
		{
			m.prefabRaceUI = ui; m.hSkidMarks = skid; m.crashEmitter = crash; m.nitroParticle = nitro; m.particleEatCoin2 = coin2;
			m.racerStanding = standing; m.namePlane = name; m.shieldPlane = shield; m.statusPlane = status;
		});
		GameObject camera = Prefab("RaceCamera", 0, false, "MainCamera");
		GameObject sound = Prefab("RaceSound");
		Engine.Place<SoundController>(sound, s =>
		{
			s.raceSounds = new AudioClip[(int)SoundController.SoundType.AUDIO_COUNT];
			// One clip per SoundType value, loaded from Sounds/ by the enum member's name, in enum
			// order.
			for (int i = 0; i < s.raceSounds.Length; i++) s.raceSounds[i] = Resources.Load<AudioClip>("Sounds/" + (SoundController.SoundType)i);
		});

		GameObject resObj = new GameObject("RaceResource");
		// Made last, so that every container and prefab it is given already exists.
		Engine.Place<RaceResource>(resObj, r =>
		{
			r.waypointContainer = wp; r.waypointContainerReverse = wpr; r.lapPlane = lap; r.lapPlaneReverse = lapR;
			r.propPointContainer = propMgr; r.coinPointContainer = coins1; r.coinPointContainer2 = coins2;
			r.checkpoints = cpm; r.traffic = tm; r.raceManager = raceManager; r.raceCamera = camera; r.raceSound = sound;
		});
	}
}
}
