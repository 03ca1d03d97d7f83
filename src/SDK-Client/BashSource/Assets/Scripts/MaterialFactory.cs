/*
 * Assigns body materials to a car as paint, glass and an optional image slot, all loaded through a
 * path-keyed Resources cache. The view path copies every material, so per-car colours never touch
 * cached ones. The race path builds one array per paint Id, copying only the paint slot, and every
 * car with that Id shares it. The ghost array holds one translucent material in all three slots.
 * ReleaseAll drops every cache, so later calls rebuild from Resources.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 车漆材质：按涂装（车漆、玻璃、贴图）装配车身的材质。
/// 展示用的车每次取材质的副本；比赛用的车按涂装共用材质，切换场景时释放。
/// </summary>
public class MaterialFactory {

	private const string PATH_PAINT = "Materials/CarPaint/";
	private const string PATH_GLASS = "Materials/CarGlass/";
	private const string PATH_IMG = "Materials/CarImg/";
	private const string PATH_GHOST = "Materials/Ghost";

	private const string NAME_BODY = "Body";
	private const string MAT_NONE = "None";
	private const string PROP_COLOR2 = "_Color2";

	// 车身的材质槽：车漆、玻璃、贴图
	private const int COUNT_BODY_MATERIAL = 3;
	private const float ALPHA_GHOST = 0.4f;
	private const int RENDER_QUEUE_TRANSPARENT = 3000;

	/// <summary>
	/// Keyed by full resource path. It also caches the Diffuse fallback for a missing path, so the
	/// miss is logged once per path until ReleaseAll.
	/// </summary>
	private static Dictionary<string, Material> loadedMaterials = new Dictionary<string, Material>();
	/// <summary>
	/// Keyed by PaintInfo.Id. Only the first SetupForRace for an Id applies colours; later calls
	/// reuse that array.
	/// </summary>
	private static Dictionary<int, Material[]> raceMaterials = new Dictionary<int, Material[]>();
	private static Material[] ghostMaterials;

	public static void SetupForView(GameObject car, PaintInfo info)
	{
		// Every slot here is a fresh copy, so PaintColor changes only this car's paint.
		Material[] materials = CreateMaterials(info.MatColor, info.MatGlass, info.MatImg, true);
		PaintColor(materials[0], info);
		GetBodyRenderer(car).sharedMaterials = materials;
	}

	public static void SetupForView(GameObject car, string matColor, string matGlass, string matImg)
	{
		// No PaintColor here; the paint keeps the colours stored in the material asset.
		GetBodyRenderer(car).sharedMaterials = CreateMaterials(matColor, matGlass, matImg, true);
	}

	public static void SetupForRace(WMCar car, PaintInfo info)
	{
		Material[] materials;
		// Built on the first call for this Id; later calls reuse the array.
		if (!raceMaterials.TryGetValue(info.Id, out materials))
		{
			materials = CreateMaterials(info.MatColor, info.MatGlass, info.MatImg, false);
			// 共用的车漆材质取副本上色，不改动同名的原材质
			materials[0] = new Material(materials[0]);
			PaintColor(materials[0], info);
			raceMaterials[info.Id] = materials;
		}
		GetBodyRenderer(car.gameObject).sharedMaterials = materials;
	}

	// 幽灵状态：车身的每个材质槽都换成半透明材质
	public static Material[] getGhostMaterials()
	{
		// Built lazily once, and the same array instance is returned to all callers until
		// ReleaseAll.
		if (null == ghostMaterials)
		{
			// Copied so the alpha and queue changes don't alter the cached ghost asset. Alpha
			// becomes 0.4, and queue 3000 is Unity's transparent queue.
			Material ghost = new Material(LoadMaterial(PATH_GHOST));
			Color color = ghost.color;
			color.a = ALPHA_GHOST;
			ghost.color = color;
			ghost.renderQueue = RENDER_QUEUE_TRANSPARENT;
			ghostMaterials = new Material[COUNT_BODY_MATERIAL];
			for (int i = 0; i < COUNT_BODY_MATERIAL; i++)
			{
				// One material instance fills every slot.
				ghostMaterials[i] = ghost;
			}
		}
		return ghostMaterials;
	}

	public static void ReleaseAll()
	{
		// Removes references only; nothing here destroys materials already assigned to renderers.
		loadedMaterials.Clear();
		raceMaterials.Clear();
		ghostMaterials = null;
	}

	private static void PaintColor(Material paint, PaintInfo info)
	{
		paint.color = info.Color1;
		paint.SetColor(PROP_COLOR2, info.Color2);
	}

	// 车漆、玻璃，以及贴图（"None"为无贴图）
	private static Material[] CreateMaterials(string matColor, string matGlass, string matImg, bool isCopy)
	{
		// Null, empty or "None" gives a 2-slot array of paint and glass; any other name gives 3
		// slots.
		bool hasImg = !string.IsNullOrEmpty(matImg) && !MAT_NONE.Equals(matImg);
		Material[] materials = new Material[hasImg ? COUNT_BODY_MATERIAL : COUNT_BODY_MATERIAL - 1];
		materials[0] = LoadMaterial(PATH_PAINT + matColor);
		materials[1] = LoadMaterial(PATH_GLASS + matGlass);
		if (hasImg)
		{
			materials[2] = LoadMaterial(PATH_IMG + matImg);
		}
		if (isCopy)
		{
			for (int i = 0; i < materials.Length; i++)
			{
				materials[i] = new Material(materials[i]);
			}
		}
		return materials;
	}

	private static Material LoadMaterial(string path)
	{
		Material material;
		// A cached entry that now compares equal to null, such as a destroyed material, is
		// reloaded.
		if (!loadedMaterials.TryGetValue(path, out material) || null == material)
		{
			material = Resources.Load(path, typeof(Material)) as Material;
			if (null == material)
			{
				Debug.Log("MaterialFactory can not find:" + path);
				// Falls back to a plain material so the car still renders.
				material = new Material(Shader.Find("Diffuse"));
			}
			loadedMaterials[path] = material;
		}
		return material;
	}

	// 车身：名为Body的子节点的Renderer，否则车上的第一个Renderer；空白的车模（没有美术资源）由车本身承载材质
	private static Renderer GetBodyRenderer(GameObject car)
	{
		Renderer renderer = null;
		// Transform.Find matches a direct child named Body.
		Transform body = car.transform.Find(NAME_BODY);
		if (null != body)
		{
			renderer = body.GetComponent<Renderer>();
		}
		if (null == renderer)
		{
			// GetComponentInChildren also checks the car's own object first.
			renderer = car.GetComponentInChildren<Renderer>();
		}
		if (null == renderer)
		{
			// With no renderer anywhere, one is added to the car root to hold the materials.
			renderer = car.AddComponent<MeshRenderer>();
		}
		return renderer;
	}
}
