// Stand-in for the NGUI widgets the game's scripts use (global namespace, as in NGUI): widgets hold what is set
// on them, UIEventListener turns OnClick/OnPress messages into its delegates, tweens move their value over time,
// and UICamera is the dispatcher through which the host's clicks and presses reach an object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	Color mColor = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;
	public Material material;
	public UIDrawCall drawCall { get; set; }
	public virtual Color color { get { return mColor; } set { mColor = value; } }
	public float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }
	public UIPanel panel { get { return GetComponentInParent<UIPanel>(); } }
	public Vector2 localSize { get { return new Vector2(width, height); } }
	/// <summary>
	/// This and MarkAsChanged do nothing in this stub, while NGUI resizes the widget to its
	/// content's natural size and marks its geometry for rebuilding.
	/// </summary>
	public virtual void MakePixelPerfect() { }
	public void MarkAsChanged() { }
	public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UIDrawCall : MonoBehaviour { public int renderQueue = 3000; }

public class UILabel : UIWidget
{
	public FontStyle fontStyle;
	public enum Effect { None, Shadow, Outline }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
	string mText = "";
	public int fontSize = 16;
	public int lineWidth;
	public int maxLineCount;
	public bool supportEncoding = true;
	public bool multiLine = true;
	public Effect effectStyle;
	public Color effectColor = Color.black;
	public Overflow overflowMethod;
	public UIFont bitmapFont { get; set; }
	public Font trueTypeFont;
	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UIFont : MonoBehaviour { }

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
		public int width = 32, height = 32;
	}
	/// <summary>The art is not here: every sprite name is a blank sprite of one size.</summary>
	public Sprite GetSprite(string name) { return new Sprite { name = name }; }
	/// <summary>
	/// Always empty here, while NGUI lists the names of the atlas's sprites. GetSprite above also
	/// never gives null, where NGUI gives null for a name the atlas lacks.
	/// </summary>
	public List<string> GetListOfSprites() { return new List<string>(); }
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	public UIAtlas atlas { get; set; }
	public string spriteName = "";	// a serialized string: empty, never null, as Unity loads it
	public Type type;
	public FillDirection fillDirection;
	public float fillAmount = 1f;
	public bool invert;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Shader shader;
	public Rect uvRect = new Rect(0, 0, 1, 1);
}

public class UIPanel : MonoBehaviour
{
	public enum Clipping { None, AlphaClip, SoftClip }
	public float alpha = 1f;
	public int depth;
	public Clipping clipping;
	public Vector4 clipRange;
	public Vector2 clipSoftness;
	public void Refresh() { }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
	/// <summary>
	/// Always manualHeight in this stub. NGUI's value depends on the scaling style and, for
	/// pixel-perfect roots, on the screen height clamped to the minimum and maximum heights.
	/// </summary>
	public int activeHeight { get { return manualHeight; } }
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject draggedObject);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public object parameter;
	public VoidDelegate onSubmit, onClick, onDoubleClick;
	public BoolDelegate onHover, onPress, onSelect;
	public FloatDelegate onScroll;
	public VectorDelegate onDrag;
	public ObjectDelegate onDrop;
	public KeyCodeDelegate onKey;

	void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
	void OnScroll(float delta) { if (onScroll != null) onScroll(gameObject, delta); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
	void OnKey(KeyCode key) { if (onKey != null) onKey(gameObject, key); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = null;
		foreach (UIEventListener l in go.GetComponents<UIEventListener>()) { listener = l; break; }
		return listener ?? go.AddComponent<UIEventListener>();
	}
}

/// <summary>NGUI's time that ignores timeScale.</summary>
public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

/// <summary>NGUI's event dispatcher: sends a touch's messages to the object under it.</summary>
public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject, selectedObject;
	public static Vector2 lastTouchPosition;

	/// <summary>False where the object can't take the touch: inactive, or a disabled button.</summary>
	public static bool CanTouch(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		foreach (UIButton b in go.GetComponents<UIButton>()) if (!b.isEnabled) return false;
		foreach (Collider c in go.GetComponents<Collider>()) if (!c.enabled) return false;
		return true;
	}
	/// <summary>Where a touch on go lands: on go's collider, or where go has none, on the nearest parent's.</summary>
	static GameObject Hit(GameObject go)
	{
		for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
			if (t.GetComponents<Collider>().Length > 0) return t.gameObject;
		return go;
	}
	public static bool Press(GameObject go, bool pressed)
	{
		go = Hit(go);
		if (!CanTouch(go)) return false;
		selectedObject = go;
		go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
		return true;
	}
	public static bool Click(GameObject go)
	{
		go = Hit(go);
		if (!CanTouch(go)) return false;
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		if (go) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}
}

public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget { get; set; }
	public Color defaultColor = Color.white, hover = Color.white, pressed = Color.gray, disabledColor = Color.gray;
	public float duration = 0.2f;
	/// <summary>
	/// An empty body, while NGUI tweens the target toward the normal or disabled colour here.
	/// </summary>
	public void UpdateColor(bool shouldBeEnabled, bool immediate) { }
}

public class UIButton : UIButtonColor
{
	public static UIButton current;
	public bool isEnabled = true;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public void SetState(int state, bool immediate) { }
	void OnClick() { if (isEnabled && enabled) { current = this; EventDelegate.Execute(onClick); current = null; } }
}

/// <summary>NGUI's EventDelegate: a callback that a button's onClick or a toggle's onChange list runs.</summary>
public class EventDelegate
{
	public delegate void Callback();
	readonly Callback callback;
	public EventDelegate(Callback call) { callback = call; }
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate d = new EventDelegate(callback);
		list.Add(d);
		return d;
	}
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) if (d.callback != null) d.callback();
	}
}

/// <summary>
/// Only holds its settings: with no OnHover or OnPress handler the target is never scaled, unlike
/// NGUI, which tweens it to hover or pressed.
/// </summary>
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget { get; set; }
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f), pressed = new Vector3(1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;
}

public class UIPlaySound : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public AudioClip audioClip;
	public Trigger trigger = Trigger.OnClick;
	public float volume = 1f, pitch = 1f;
	/// <summary>
	/// Only the OnClick trigger plays a sound here. NGUI also plays on hover, press and release for
	/// the other triggers.
	/// </summary>
	void OnClick() { if (trigger == Trigger.OnClick) NGUITools.PlaySound(audioClip, volume, pitch); }
}

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;
	public int group;
	public bool startsActive;
	public bool optionCanBeNone;
	bool mValue;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public bool value
	{
		get { return mValue; }
		set
		{
			// as NGUI's UIToggle.Set: before Start the value is only the starting state; Start sends it to onChange
			if (mStarted && mValue == value) return;
			mValue = value;
			if (!mStarted) startsActive = value;
			// one of a group is on at a time, from the start too
			if (value && group != 0)
				foreach (UIToggle t in FindObjectsOfType(typeof(UIToggle)).Cast<UIToggle>())
					if (t != this && t.group == group) t.value = false;
			if (!mStarted) return;
			UIToggle previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
	public bool isChecked { get { return value; } set { this.value = value; } }
	bool mStarted;
	void Start() { mValue = !startsActive; mStarted = true; value = startsActive; }
	void OnClick() { if (enabled) value = optionCanBeNone || group == 0 ? !value : true; }
}

public class UIInput : MonoBehaviour
{
	public UILabel label { get; set; }
	public string defaultText = "";
	public int characterLimit;
	string mValue = "";
	public string value { get { return mValue; } set { mValue = value ?? ""; if (label != null) label.text = mValue; } }
	public string text { get { return value; } set { this.value = value; } }
	public bool selected;
	public static UIInput current;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	/// <summary>As NGUI's: the typed text is handed to onSubmit (the keyboard's Return, or the phone keyboard's done).</summary>
	public void Submit()
	{
		UIInput previous = current;
		current = this;
		EventDelegate.Execute(onSubmit);
		current = previous;
	}
	// a tap gives the input the focus (the one input that has it)
	void OnClick()
	{
		foreach (UIInput i in FindObjectsOfType(typeof(UIInput)).Cast<UIInput>()) i.selected = false;
		selected = true;
	}
	/// <summary>
	/// Only Return is read here, so typed characters never reach value, while NGUI's input adds the
	/// keyboard's text to it.
	/// </summary>
	void Update()
	{
		if (selected && Input.GetKeyDown(KeyCode.Return)) { selected = false; Submit(); }
	}
}

public class UISlider : MonoBehaviour
{
	float mValue;
	/// <summary>
	/// numberOfSteps is ignored here, while NGUI snaps the value to the nearest step when
	/// numberOfSteps is above 1.
	/// </summary>
	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
	public float sliderValue { get { return value; } set { this.value = value; } }
	public int numberOfSteps;
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f, cellHeight = 200f;
	public bool repositionNow;
	/// <summary>
	/// An empty body, and repositionNow is never read, while NGUI lays the children out in cells of
	/// cellWidth by cellHeight here.
	/// </summary>
	public void Reposition() { }
}

public class UIDraggablePanel : MonoBehaviour
{
	public Vector3 scale = new Vector3(1, 0, 0);
	public bool restrictWithinPanel = true;
	public bool mPressed;
	/// <summary>
	/// An empty body, where NGUI moves the panel's contents back to their starting scroll position.
	/// </summary>
	public void ResetPosition() { }
	/// <summary>
	/// Moves only the transform. NGUI's version also shifts the panel's clip range the opposite
	/// way, so the visible area stays put on screen.
	/// </summary>
	public void MoveRelative(Vector3 relative) { transform.localPosition += relative; }
}

/// <summary>The game's modified UICenterOnChild: Recenter moves the draggable panel above it so that a child stands
/// in the middle of the panel's clip: the child the caller named in closestObj (used once), else the active child
/// nearest that middle. The panel moves at once (NGUI springs it there), its clip range following as in NGUI.</summary>
public class UICenterOnChild : MonoBehaviour
{
	public Transform closestObj { get; set; }
	UIDraggablePanel drag;
	public UIDraggablePanel mDrag
	{
		get
		{
			if (drag == null)
			{
				drag = GetComponentInParent<UIDraggablePanel>();
				// as NGUI lays it out, the draggable panel is the object this grid sits in
				if (drag == null && transform.parent != null) drag = transform.parent.gameObject.GetComponent<UIDraggablePanel>();
			}
			return drag;
		}
		set { drag = value; }
	}
	public delegate void OnCenterCallback(GameObject centeredObject);
	public OnCenterCallback onCenter;
	GameObject mCenteredObject;
	public GameObject centeredObject { get { return mCenteredObject; } }
	public void Recenter()
	{
		UIDraggablePanel dragPanel = mDrag;
		if (dragPanel == null) return;
		Transform dt = dragPanel.transform;
		UIPanel panel = dragPanel.GetComponent<UIPanel>();
		Vector4 clip = panel != null ? panel.clipRange : Vector4.zero;
		Vector3 center = new Vector3(clip.x, clip.y, 0f);
		Transform target = closestObj;
		closestObj = null;
		if (target == null)
		{
			float best = float.MaxValue;
			foreach (Transform child in transform)
			{
				if (!child.gameObject.activeSelf) continue;
				float d = (dt.InverseTransformPoint(child.position) - center).sqrMagnitude;
				if (d < best) { best = d; target = child; }
			}
		}
		if (target == null) { mCenteredObject = null; return; }
		mCenteredObject = target.gameObject;
		Vector3 offset = dt.InverseTransformPoint(target.position) - center;
		if (dragPanel.scale.x == 0f) offset.x = 0f;
		if (dragPanel.scale.y == 0f) offset.y = 0f;
		if (dragPanel.scale.z == 0f) offset.z = 0f;
		dt.localPosition -= offset;
		if (panel != null) { clip.x += offset.x; clip.y += offset.y; panel.clipRange = clip; }
		if (onCenter != null) onCenter(mCenteredObject);
	}
}

public class UITweener : MonoBehaviour
{
	/// <summary>
	/// BounceIn and BounceOut fall through Sample as Linear here, unlike NGUI, which applies bounce
	/// curves for them.
	/// </summary>
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }
	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float duration = 1f, delay;
	public bool ignoreTimeScale = true;
	public int tweenGroup;
	public GameObject eventReceiver { get; set; }
	public string callWhenFinished;
	public delegate void OnFinished(UITweener tween);
	public OnFinished onFinished;
	float factor, start = -1f, direction = 1f;
	public float tweenFactor { get { return factor; } set { factor = Mathf.Clamp01(value); Sample(factor, false); } }

	void Update()
	{
		float now = ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
		if (start < 0f) start = now + delay;
		if (now < start) return;
		float step = duration > 0f ? (ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime) / duration : 1f;
		factor += step * direction;
		bool finished = false;
		if (style == Style.Once && (factor >= 1f || factor <= 0f)) { factor = Mathf.Clamp01(factor); finished = true; }
		else if (style == Style.Loop && factor > 1f) factor -= 1f;
		else if (style == Style.PingPong && (factor > 1f || factor < 0f)) { factor = Mathf.Clamp01(factor); direction = -direction; }
		Sample(factor, finished);
		if (finished)
		{
			enabled = false;
			if (onFinished != null) onFinished(this);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void Sample(float f, bool isFinished)
	{
		float v = f;
		if (method == Method.EaseIn) v = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - f));
		else if (method == Method.EaseOut) v = Mathf.Sin(0.5f * Mathf.PI * f);
		else if (method == Method.EaseInOut) v = f - Mathf.Sin(f * 2f * Mathf.PI) / (2f * Mathf.PI);
		OnUpdate(v, isFinished);
	}
	protected virtual void OnUpdate(float factor, bool isFinished) { }

	public void Play(bool forward) { direction = forward ? 1f : -1f; start = -1f; enabled = true; }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }
	public void Toggle() { direction = -direction; enabled = true; }
	public void Reset() { ResetToBeginning(); }
	public void ResetToBeginning() { start = -1f; factor = direction > 0f ? 0f : 1f; Sample(factor, false); }

	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponents<T>().FirstOrDefault() ?? go.AddComponent<T>();
		comp.style = Style.Once; comp.duration = duration; comp.factor = 0f; comp.direction = 1f; comp.start = -1f; comp.enabled = true;
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	public float alpha
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.alpha : 1f; }
		set { foreach (UIWidget w in GetComponents<UIWidget>()) w.alpha = value; foreach (UIPanel p in GetComponents<UIPanel>()) p.alpha = value; }
	}
	protected override void OnUpdate(float f, bool isFinished) { alpha = from + (to - from) * f; }
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha t = Begin<TweenAlpha>(go, duration);
		t.from = t.alpha; t.to = alpha;
		if (duration <= 0f) { t.Sample(1f, true); t.enabled = false; }
		return t;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public Vector3 position { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override void OnUpdate(float f, bool isFinished) { transform.localPosition = from + (to - from) * f; }
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition t = Begin<TweenPosition>(go, duration);
		t.from = t.position; t.to = pos;
		if (duration <= 0f) { t.Sample(1f, true); t.enabled = false; }
		return t;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	public Vector3 scale { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float f, bool isFinished) { transform.localScale = from + (to - from) * f; }
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale t = Begin<TweenScale>(go, duration);
		t.from = t.scale; t.to = scale;
		if (duration <= 0f) { t.Sample(1f, true); t.enabled = false; }
		return t;
	}
}

public class TweenVolume : UITweener
{
	public float from, to = 1f;
	public float volume { get { AudioSource a = GetComponent<AudioSource>(); return a != null ? a.volume : 0f; } set { AudioSource a = GetComponent<AudioSource>(); if (a != null) a.volume = value; } }
	protected override void OnUpdate(float f, bool isFinished) { volume = from + (to - from) * f; }
	public static TweenVolume Begin(GameObject go, float duration, float targetVolume)
	{
		TweenVolume t = Begin<TweenVolume>(go, duration);
		t.from = t.volume; t.to = targetVolume;
		return t;
	}
}

/// <summary>NGUI's list with a public buffer and a size.</summary>
public class BetterList<T> : IEnumerable<T>
{
	public T[] buffer = new T[0];
	public int size;
	public T this[int i] { get { return buffer[i]; } set { buffer[i] = value; } }
	public void Add(T item)
	{
		if (size == buffer.Length) Array.Resize(ref buffer, Math.Max(8, size * 2));
		buffer[size++] = item;
	}
	public void Insert(int index, T item) { Add(item); Array.Copy(buffer, index, buffer, index + 1, size - 1 - index); buffer[index] = item; }
	public bool Contains(T item) { return Array.IndexOf(buffer, item, 0, size) >= 0; }
	public int IndexOf(T item) { return Array.IndexOf(buffer, item, 0, size); }
	public bool Remove(T item) { int i = IndexOf(item); if (i < 0) return false; RemoveAt(i); return true; }
	public void RemoveAt(int index) { Array.Copy(buffer, index + 1, buffer, index, size - index - 1); buffer[--size] = default(T); }
	public T Pop() { T item = buffer[size - 1]; buffer[--size] = default(T); return item; }
	public void Clear() { size = 0; }
	public void Release() { size = 0; buffer = new T[0]; }
	public T[] ToArray() { T[] a = new T[size]; Array.Copy(buffer, a, size); return a; }
	public IEnumerator<T> GetEnumerator() { for (int i = 0; i < size; i++) yield return buffer[i]; }
	IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
}

public static class NGUITools
{
	public static float soundVolume = 1f;
	public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1f, 1f); }
	public static AudioSource PlaySound(AudioClip clip, float volume) { return PlaySound(clip, volume, 1f); }
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (clip == null || soundVolume * volume <= 0.01f) return null;
		// Plays on an AudioSource on Camera.main and gives null when there is none, while NGUI
		// plays on the object holding the AudioListener.
		Camera cam = Camera.main;
		if (cam == null) return null;
		AudioSource source = cam.GetComponent<AudioSource>() ?? cam.gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(clip, volume * soundVolume);
		return source;
	}
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject("GameObject");
		// NGUI's AddChild also resets the child's local position, rotation and scale to zero,
		// identity and one, which this stub does not set.
		if (parent != null) { go.transform.parent = parent.transform; go.layer = parent.layer; }
		return go;
	}
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		T w = AddChild(go).AddComponent<T>();
		w.name = typeof(T).Name;
		return w;
	}
	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UISprite s = AddWidget<UISprite>(go);
		s.atlas = atlas; s.spriteName = spriteName;
		return s;
	}
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
}

public static class NGUIText
{
	/// <summary>Strips NGUI's [color] and [-] symbols out of a text.</summary>
	public static string StripSymbols(string text)
	{
		return text == null ? null : Regex.Replace(text, @"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|[bisu]|/[bisu]|sub|/sub|sup|/sup|c|/c)\]", "");
	}
}
