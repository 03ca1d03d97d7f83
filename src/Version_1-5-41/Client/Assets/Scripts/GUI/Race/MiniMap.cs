/*
 * Draws the track map and moves one marker per racer each frame. Setup must run first. It reads
 * the map offsets, picks a scale, destroys any old rival clones and builds markers and cars as
 * index-matched lists. The hero reuses spriteHero and each rival gets a clone of the hidden
 * template. Update then maps every active car's world position onto the map.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 小地图: 赛道的地图纹理, 上面标出主角和其他车手的位置。
/// 世界坐标按RaceResource的偏移换算到地图上: 地图左边在 x = -leftOffset, 上边在 z = topOffset,
/// 地图宽 MAP_SIZE 对应的世界宽度为 leftOffset + rightOffset。
/// </summary>
public class MiniMap : MonoBehaviour
{
	private const float MAP_SIZE = 256f;
	private const string SPRITE_HERO = "map_hero";
	private const string SPRITE_RIVAL = "map_rival";

	public UITexture texMap;				// 地图纹理
	public UISprite spriteHero;				// 主角的标记
	public UISprite spriteRival;			// 其他车手的标记(模板)

	private RaceManager raceMgr;
	private float leftOffset;
	private float topOffset;
	private float mapScale = 1f;
	private List<UISprite> markers = new List<UISprite>();
	private List<WMCar> cars = new List<WMCar>();

	public void Setup(RaceResource res, RaceManager mgr)
	{
		raceMgr = mgr;
		texMap.mainTexture = res.mapTexture;
		leftOffset = res.leftOffset;
		topOffset = res.topOffset;
		float width = res.leftOffset + res.rightOffset;
		// leftOffset 100 plus rightOffset 156 gives width 256 and scale 1. A width of zero or less
		// falls back to 1.
		mapScale = width > 0f ? MAP_SIZE / width : 1f;

		for (int i = 0; i < markers.Count; i++)
		{
			// The hero sprite is reused rather than cloned, so it must survive.
			if (markers[i] != spriteHero)
			{
				Destroy(markers[i].gameObject);
			}
		}
		markers.Clear();
		cars.Clear();

		spriteHero.spriteName = SPRITE_HERO;
		spriteRival.spriteName = SPRITE_RIVAL;
		// The template stays hidden; only its clones are shown.
		spriteRival.cachedGameObject.SetActive(false);
		for (int i = 0; i < mgr.PlayerCount; i++)
		{
			WMCar car = mgr.cars[i];
			UISprite marker;
			if (car == mgr.racer)
			{
				marker = spriteHero;
			}
			else
			{
				GameObject go = Instantiate(spriteRival.gameObject) as GameObject;
				go.name = "MapRival" + i;
				// Same parent and scale as the template, so all markers share one coordinate
				// space.
				go.transform.parent = spriteRival.cachedTransform.parent;
				go.transform.localScale = spriteRival.cachedTransform.localScale;
				go.SetActive(true);
				marker = go.GetComponent<UISprite>();
				marker.spriteName = SPRITE_RIVAL;
			}
			// markers[i] always belongs to cars[i].
			markers.Add(marker);
			cars.Add(car);
		}
		UpdateMarkers();
	}

	void Update()
	{
		// Does nothing until Setup has run.
		if (raceMgr != null)
		{
			UpdateMarkers();
		}
	}

	private void UpdateMarkers()
	{
		for (int i = 0; i < cars.Count; i++)
		{
			WMCar car = cars[i];
			// A null or inactive car hides its marker. SetActive is called only when visibility
			// changes.
			bool visible = car != null && car.carObject.activeSelf;
			if (markers[i].cachedGameObject.activeSelf != visible)
			{
				markers[i].cachedGameObject.SetActive(visible);
			}
			if (visible)
			{
				markers[i].cachedTransform.localPosition = MapPosition(car.carTransform.position);
			}
		}
		// 主角的标记在最上面
		spriteHero.depth = spriteRival.depth + 1;
	}

	/// <summary> 世界坐标 → 地图上的位置(地图中心为原点) </summary>
	public Vector3 MapPosition(Vector3 world)
	{
		// With leftOffset 100, topOffset 50 and scale 1, world (-100, y, 50) maps to (-128, 128),
		// the map's top-left corner. Larger z moves a marker up.
		return new Vector3((world.x + leftOffset) * mapScale - MAP_SIZE * 0.5f,
		                   (world.z - topOffset) * mapScale + MAP_SIZE * 0.5f, 0f);
	}
}
