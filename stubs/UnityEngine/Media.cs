// Stand-in for Unity's audio, renderers, materials, textures, particles, cameras, lights and animations: plain
// holders of the values set on them (an AudioSource records whether it plays). Also the device SDK bridge
// (AndroidJavaClass: calls do nothing and return the default value) and the immediate-mode GUI.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { public float length = 1f; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time, minDistance = 1f, maxDistance = 500f, panLevel, dopplerLevel;
		public bool loop, mute, playOnAwake = true, ignoreListenerVolume;
		public int priority = 128;
		public bool isPlaying { get; private set; }
		/// <summary>The clips that PlayOneShot played, for whoever checks what sounded.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		/// <summary>
		/// The delay argument is ignored and the source starts at once, whereas Unity waits for the
		/// delay before it plays.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { oneShots.Add(c); }
		public void PlayOneShot(AudioClip c, float volumeScale) { oneShots.Add(c); }
		/// <summary>
		/// This does nothing, whereas Unity creates a temporary object that plays the clip at the
		/// point and then removes itself.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here, whereas Unity returns null when no shader has that
		/// name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object { public int width = 1, height = 1; public TextureWrapMode wrapMode; }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum TextureFormat { ARGB32, RGB24, RGBA32 }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int w, int h) { width = w; height = h; }
		public Texture2D(int w, int h, TextureFormat f, bool mipmap) { width = w; height = h; }
		public void SetPixel(int x, int y, Color c) { }
		/// <summary>
		/// Every pixel reads as white and SetPixel stores nothing, whereas Unity returns the colour
		/// that was set.
		/// </summary>
		public Color GetPixel(int x, int y) { return Color.white; }
		public void Apply() { }
	}
	public class RenderTexture : Texture { }

	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; name = source.name; foreach (var v in source.values) values[v.Key] = v.Value; }
		internal Material() { }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return Get("_MainTex_ST", Vector2.zero); } set { values["_MainTex_ST"] = value; } }
		public Vector2 mainTextureScale { get { return Get("_MainTex_Scale", Vector2.one); } set { values["_MainTex_Scale"] = value; } }
		public int renderQueue = 2000;
		T Get<T>(string key, T d) { return values.TryGetValue(key, out object v) && v is T t ? t : d; }
		/// <summary>
		/// True only for a property set on this material, whereas Unity reports whether the shader
		/// declares it.
		/// </summary>
		public bool HasProperty(string name) { return values.ContainsKey(name); }
		public Color GetColor(string name) { return Get(name, Color.white); }
		public void SetColor(string name, Color c) { values[name] = c; }
		public float GetFloat(string name) { return Get(name, 0f); }
		public void SetFloat(string name, float f) { values[name] = f; }
		public Texture GetTexture(string name) { return Get<Texture>(name, null); }
		public void SetTexture(string name, Texture t) { values[name] = t; }
		public void SetTextureOffset(string name, Vector2 o) { values[name + "_ST"] = o; }
		public Vector2 GetTextureOffset(string name) { return Get(name + "_ST", Vector2.zero); }
		public void CopyPropertiesFromMaterial(Material m) { foreach (var v in m.values) values[v.Key] = v.Value; }
	}

	public class Renderer : Component
	{
		Material[] mats = { new Material() };
		public bool enabled = true, castShadows, receiveShadows;
		public int lightmapIndex = -1;
		public Vector4 lightmapScaleOffset;
		/// <summary>
		/// This follows enabled, whereas Unity reports whether any camera currently sees the
		/// renderer.
		/// </summary>
		public bool isVisible { get { return enabled; } }
		/// <summary>
		/// The same material is returned and shared, whereas Unity's material getter gives the
		/// renderer its own copy.
		/// </summary>
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return mats; } set { mats = value; } }
		public Material[] sharedMaterials { get { return mats; } set { mats = value; } }
		/// <summary>
		/// The bounds are built from the transform's position and scale, whereas Unity uses the
		/// mesh's bounds.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }
	public class TrailRenderer : Renderer { public float time, startWidth, endWidth; }
	public class LineRenderer : Renderer
	{
		public void SetVertexCount(int count) { }
		public void SetPosition(int index, Vector3 p) { }
		public void SetWidth(float a, float b) { }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
		public Vector4[] tangents = new Vector4[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
		public Bounds bounds;
		/// <summary>
		/// Only vertices and triangles are reset, whereas Unity also clears normals, uvs, colours
		/// and tangents.
		/// </summary>
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; }
		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
	}
	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh(), sharedMesh;
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, orthographicSize = 5f, aspect = 16f / 9f;
		public bool orthographic;
		public int cullingMask = -1;
		public Color backgroundColor;
		public CameraClearFlags clearFlags;
		public Rect rect = new Rect(0, 0, 1, 1);
		public static Camera main { get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g != null ? g.GetComponent<Camera>() : null; } }
		/// <summary>
		/// This always gives the main camera, whereas Unity gives the camera that is rendering and
		/// null outside rendering.
		/// </summary>
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return Array.ConvertAll(Object.FindObjectsOfType(typeof(Camera)), o => (Camera)o); } }
		/// <summary>
		/// There is no projection: the point's camera-local x and y are offset from the screen
		/// centre in world units. For example, a point 2 units right of the camera maps to x = 640
		/// + 2 = 642 on the 1280-wide screen, whereas Unity applies the perspective or orthographic
		/// projection.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p) { Vector3 l = transform.InverseTransformPoint(p); return new Vector3(Screen.width / 2f + l.x, Screen.height / 2f + l.y, l.z); }
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.TransformPoint(new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, p.z)); }
		public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z)); }
		/// <summary>
		/// Every ray points along the camera's forward direction, whereas Unity's perspective rays
		/// spread out from the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), transform.forward); }
	}

	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f, range = 10f, spotAngle = 30f;
		public LightType type = LightType.Point;
	}

	public class LightmapData { public Texture2D lightmapFar, lightmapNear; }
	public static class LightmapSettings { public static LightmapData[] lightmaps = new LightmapData[0]; }
	public static class RenderSettings { public static bool fog; public static Color fogColor, ambientLight; public static float fogDensity; }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool loop = true, playOnAwake = true, enableEmission = true;
		public float startSize = 1f, startSpeed = 1f, startLifetime = 1f, emissionRate = 10f, duration = 1f, playbackSpeed = 1f;
		public Color startColor = Color.white;
		/// <summary>
		/// The count is always 0, and Emit adds no particles.
		/// </summary>
		public int particleCount { get { return 0; } }
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Stop(bool withChildren) { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void Clear() { }
		public void Emit(int count) { }
		public void Simulate(float t) { }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true, enabled = true, useWorldSpace;
		public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 3f, maxEnergy = 3f, minEmission = 50f, maxEmission = 50f;
		public Vector3 localVelocity, worldVelocity, rndVelocity;
		public int particleCount { get { return 0; } }
		public void Emit() { }
		public void Emit(int count) { }
		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color) { }
		public void ClearParticles() { }
	}
	public class ParticleRenderer : Renderer { }
	public class ParticleAnimator : Component { public bool autodestruct; }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object { public float length = 1f; public WrapMode wrapMode; }
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, time, normalizedTime, weight, length = 1f;
		public bool enabled;
		public WrapMode wrapMode;
	}

	/// <summary>Plays nothing: it records which clip was asked for, and whether one plays.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public string playing { get; private set; }
		public bool isPlaying { get { return playing != null; } }
		public AnimationState this[string name]
		{
			get
			{
				// An unknown name creates a state, whereas Unity returns null.
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
				return s;
			}
		}
		/// <summary>
		/// With no clip, this still returns true and isPlaying turns true, whereas Unity returns
		/// false.
		/// </summary>
		public bool Play() { playing = clip != null ? clip.name : ""; return true; }
		public bool Play(string name) { playing = name; this[name].enabled = true; return true; }
		public bool Play(string name, PlayMode mode) { return Play(name); }
		public bool Play(PlayMode mode) { return Play(); }
		/// <summary>
		/// The fade is skipped and the clip plays at once.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fade) { Play(name); }
		public void Stop() { playing = null; }
		public void Stop(string name) { if (playing == name) playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
		public void Sample() { }
		public void AddClip(AnimationClip c, string name) { this[name].clip = c; }
		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}

	public class Font : Object { }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public class TextAsset : Object { public string text = ""; public byte[] bytes = new byte[0]; }

	/// <summary>The device's Java classes: calls do nothing but log what was asked ("device: class.method(args)") and
	/// return the default value (a blank text for a string).</summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		static T Blank<T>() { return typeof(T) == typeof(string) ? (T)(object)"" : default(T); }
		void Asked(string method, object[] args) { Debug.Log("device: " + className + "." + method + "(" + string.Join(", ", args) + ")"); }
		public void Call(string method, params object[] args) { Asked(method, args); }
		public T Call<T>(string method, params object[] args) { Asked(method, args); return Blank<T>(); }
		public void CallStatic(string method, params object[] args) { Asked(method, args); }
		public T CallStatic<T>(string method, params object[] args) { Asked(method, args); return Blank<T>(); }
		public T GetStatic<T>(string field) { return Blank<T>(); }
		public T Get<T>(string field) { return Blank<T>(); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }

	public class GUIContent { public string text; public GUIContent(string text) { this.text = text; } }
	/// <summary>The clipboard.</summary>
	public static class GUIUtility { public static string systemCopyBuffer = ""; }
	/// <summary>Copies its content's text to the clipboard.</summary>
	public class TextEditor
	{
		public GUIContent content = new GUIContent("");
		public void OnFocus() { }
		public void Copy() { GUIUtility.systemCopyBuffer = content.text; }
	}
	public static class GUI
	{
		/// <summary>
		/// Never true, whereas Unity returns true on the frame the button is clicked.
		/// </summary>
		public static bool Button(Rect r, string text) { return false; }
		public static void Label(Rect r, string text) { }
		public static Color color = Color.white;
	}
}
