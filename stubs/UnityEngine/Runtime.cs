// Stand-in for Unity's runtime services: Time at a fixed step, Input that the host sets, PlayerPrefs kept in a
// file, Application over the host's scene registry, Resources giving blank prefabs, Debug, Screen, WWW and the
// yield instructions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>One frame of the host.</summary>
		public const float FrameStep = 1f / 30f;
		static float scale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// The time step is fixed, not measured: each Advance adds FrameStep to real time, whereas
		/// Unity measures the wall clock.
		/// </summary>
		public static float unscaledDeltaTime { get { return FrameStep; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeSinceLevelLoad { get { return time; } }
		public static float unscaledTime { get { return realtimeSinceStartup; } }
		public static float fixedDeltaTime = 0.02f;
		/// <summary>
		/// This equals time, whereas Unity advances it in steps of fixedDeltaTime.
		/// </summary>
		public static float fixedTime { get { return time; } }
		public static int frameCount { get { return (int)Engine.FrameCount; } }
		public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }
		internal static void Advance() { deltaTime = FrameStep * scale; time += deltaTime; realtimeSinceStartup += FrameStep; }
		internal static void Reset() { time = 0f; deltaTime = 0f; realtimeSinceStartup = 0f; scale = 1f; }
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, Menu, Home, LeftArrow, RightArrow, UpArrow, DownArrow,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, LeftShift, LeftControl, Mouse0
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled = true;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }
		public static bool anyKey { get { return held.Count > 0; } }
		public static bool anyKeyDown { get { return down.Count > 0; } }

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		/// <summary>
		/// Names are parsed as KeyCode enum names, so Unity names such as "left shift" give None
		/// and read false, whereas Unity throws on an unknown key name.
		/// </summary>
		public static bool GetKey(string k) { return GetKey(Parse(k)); }
		public static bool GetKeyDown(string k) { return GetKeyDown(Parse(k)); }
		public static bool GetKeyUp(string k) { return GetKeyUp(Parse(k)); }
		public static bool GetButton(string b) { return GetAxis(b) != 0f; }
		/// <summary>
		/// True on every frame the axis is non-zero, whereas Unity's is true only on the frame the
		/// button goes down.
		/// </summary>
		public static bool GetButtonDown(string b) { return GetAxis(b) != 0f; }
		/// <summary>
		/// An axis that was never set reads 0 with no smoothing, whereas Unity smooths GetAxis and
		/// throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
		public static float GetAxisRaw(string name) { return GetAxis(name); }
		public static bool GetMouseButton(int b) { return mouseHeld[b]; }
		public static bool GetMouseButtonDown(int b) { return mouseDown[b]; }
		public static bool GetMouseButtonUp(int b) { return mouseUp[b]; }
		static KeyCode Parse(string k) { return Enum.TryParse(k, true, out KeyCode c) ? c : KeyCode.None; }

		/// <summary>The host's keyboard: a key goes down or up; GetKeyDown/Up hold for the next frame.</summary>
		public static void SetKey(KeyCode k, bool isDown)
		{
			if (isDown) { if (held.Add(k)) down.Add(k); }
			else if (held.Remove(k)) up.Add(k);
			// The arrow keys set the axes to -1, 0 or 1 at once: holding both LeftArrow and
			// RightArrow gives 1 - 1 = 0.
			axes["Horizontal"] = (held.Contains(KeyCode.RightArrow) ? 1f : 0f) - (held.Contains(KeyCode.LeftArrow) ? 1f : 0f);
			axes["Vertical"] = (held.Contains(KeyCode.UpArrow) ? 1f : 0f) - (held.Contains(KeyCode.DownArrow) ? 1f : 0f);
		}
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetMouseButton(int b, bool isDown)
		{
			if (isDown && !mouseHeld[b]) mouseDown[b] = true;
			if (!isDown && mouseHeld[b]) mouseUp[b] = true;
			mouseHeld[b] = isDown;
		}
		internal static void EndFrame() { down.Clear(); up.Clear(); Array.Clear(mouseDown, 0, 3); Array.Clear(mouseUp, 0, 3); }
		internal static void Reset() { held.Clear(); EndFrame(); axes.Clear(); acceleration = Vector3.zero; touches = new Touch[0]; Array.Clear(mouseHeld, 0, 3); }
	}

	/// <summary>PlayerPrefs kept in a file, prefs.json, in the folder that UNITY_PLAYERPREFS_DIR names
	/// (the current folder's PlayerPrefs/ when unset).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static bool dirty;
		public static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS_DIR");
				return string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs") : dir;
			}
		}
		static string FilePath { get { return Path.Combine(Folder, "prefs.json"); } }
		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
						: new Dictionary<string, JsonElement>();
				}
				return values;
			}
		}
		internal static void Reload() { values = null; dirty = false; }
		static void Set<T>(string key, T value) { Values[key] = JsonSerializer.SerializeToElement(value); dirty = true; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			if (!Values.TryGetValue(key, out JsonElement e)) return defaultValue;
			return e.ValueKind == JsonValueKind.Number ? (e.TryGetInt32(out int i) ? i : (int)e.GetDouble()) : 0;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			if (!Values.TryGetValue(key, out JsonElement e)) return defaultValue;
			return e.ValueKind == JsonValueKind.Number ? (float)e.GetDouble() : 0f;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			if (!Values.TryGetValue(key, out JsonElement e)) return defaultValue;
			return e.ValueKind == JsonValueKind.String ? e.GetString() : "";
		}
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) dirty = true; }
		public static void DeleteAll() { Values.Clear(); dirty = true; }
		public static void Save() { dirty = true; Flush(); }
		internal static void Flush()
		{
			if (!dirty) return;
			Directory.CreateDirectory(Folder);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
			dirty = false;
		}
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// These are fixed values, whereas Unity reports the real platform and whether the editor
		/// is running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int targetFrameRate = 30;
		public static bool runInBackground;
		public static string version = "1.0";
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static string loadedLevelName { get { return Engine.LoadedScene; } }
		/// <summary>
		/// This is the prefs folder, whereas Unity returns a per-platform user data folder.
		/// </summary>
		public static string persistentDataPath { get { return PlayerPrefs.Folder; } }
		public static string dataPath { get { return Directory.GetCurrentDirectory(); } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { sceneName = name };
			Engine.RequestLoad(name, op);
			return op;
		}
		/// <summary>Ends the host once the frame is over.</summary>
		public static void Quit() { PlayerPrefs.Flush(); Engine.QuitRequested = true; }
		/// <summary>Prints the address: the host has no browser.</summary>
		public static void OpenURL(string url) { Engine.Log("OpenURL " + url); }
	}

	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
		internal sealed class Until { internal readonly float time; internal Until(float t) { time = t; } }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string sceneName;
		internal float progressValue;
		internal bool done;
		public bool allowSceneActivation = true;
		public float progress { get { return progressValue; } }
		public bool isDone { get { return done; } }
		public int priority;
	}

	/// <summary>A real HTTP request, done when the coroutine that yields it resumes.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<HttpResponseMessage> request;
		byte[] body;
		string failure;
		public string url { get; private set; }
		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form.data) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			var message = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if (postData != null) message.Content = new ByteArrayContent(postData);
			if (headers != null) foreach (var h in headers) message.Headers.TryAddWithoutValidation(h.Key, h.Value);
			request = client.SendAsync(message);
		}
		internal void Wait()
		{
			if (body != null || failure != null) return;
			try
			{
				HttpResponseMessage r = request.GetAwaiter().GetResult();
				body = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { failure = e.GetBaseException().Message; body = new byte[0]; }
		}
		public bool isDone { get { return request.IsCompleted; } }
		/// <summary>
		/// Progress jumps from 0 to 1, whereas Unity reports values in between while the download
		/// runs.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		/// <summary>
		/// Reading error, text or bytes blocks until the response arrives.
		/// </summary>
		public string error { get { Wait(); return failure; } }
		public string text { get { Wait(); return Encoding.UTF8.GetString(body ?? new byte[0]); } }
		public byte[] bytes { get { Wait(); return body; } }
		public void Dispose() { }
	}

	public class WWWForm
	{
		readonly List<string> fields = new List<string>();
		public void AddField(string name, string value) { fields.Add(Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value)); }
		public void AddField(string name, int value) { AddField(name, value.ToString()); }
		public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", fields)); } }
	}

	public static class Resources
	{
		/// <summary>A blank prefab named after the path's last part: the game's art is not here.</summary>
		public static Object Load(string path) { return Engine.BlankPrefab(path.Substring(path.LastIndexOf('/') + 1)); }
		public static Object Load(string path, Type type)
		{
			if (type == typeof(GameObject) || type == typeof(Object)) return Load(path);
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = path.Substring(path.LastIndexOf('/') + 1);
			return o;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		/// <summary>
		/// Nothing is unloaded, and the operation comes back already done.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true, progressValue = 1f }; }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Engine.Log(message?.ToString()); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Engine.Log("warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Engine.Log("error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Engine.Log("exception: " + e); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
		/// <summary>
		/// This does nothing, whereas Unity pauses the editor.
		/// </summary>
		public static void Break() { }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static float dpi = 160f;
		public static int sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class QualitySettings
	{
		public static int currentLevel;
		public static void SetQualityLevel(int level) { currentLevel = level; }
		public static void SetQualityLevel(int level, bool applyExpensiveChanges) { currentLevel = level; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawIcon(Vector3 center, string name) { }
		public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
		public static void DrawLine(Vector3 a, Vector3 b) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tip) { } }
}
