/*
 * Keeps Resources paths to particle prefabs, plus static helpers that each create one instance of
 * a prefab under a given parent. Each helper loads the prefab with Resources.Load, instantiates
 * it, reparents it, and then overwrites its local position, rotation and scale, so placement is
 * relative to the parent. Most helpers then give the supplied UIWidget (the depth source, per the
 * comments) to each SZUIRenderQueueToWidget on the instance. Where they take one, they give
 * adaptParent to each ParticleWidget. Some helpers return the instance so the caller can keep or
 * destroy it; the others return nothing.
 */
using UnityEngine;

public class ParticleConstant : MonoBehaviour {
	#region 成功宝箱界面， 中军界面背光
	/// <summary>
	/// Each path is relative to a Resources folder and has no extension, as Resources.Load expects.
	/// A wrong path makes Load return null, and the Instantiate call that follows then fails.
	/// </summary>
	public const string RES_EFFECT_WIN = "Prefab/Particle/EffectWin";
	
	// 成功界面宝箱特效
	public const string RES_EFFECT_BOX = "Prefab/Particle/EffectBox";
	
	// 成功界面开宝箱特效
	public const string RES_EFFECT_OPEN_BOX = "Prefab/Particle/EffectOpenBox";
	
	// 中军界面等级界面中的gang上面的特效
	public const string RES_EFFECT_PROP_BG_01 = "Prefab/Particle/EffectProp01";
	
	// 中军界面改良界面中的物品背景光特效
	public const string RES_EFFECT_PROP_BG_02 = "Prefab/Particle/EffectProp02";
	
	// 中军界面技能改良界面中的Gang背后的特效
	public const string RES_EFFECT_PROP_BG_03 = "Prefab/Particle/EffectProp03";
	
	// 扫码
	public const string RES_EFFECT_BTN_SCAN = "Prefab/Particle/EffectBtnScan";
	#endregion
	#region 各种各样的光晕， 放在场景内的
	// 出警大球 打造界面球上面的动效背光的那个图片
	public const string RES_EFFECT_HALO_NEW = "Prefab/Particle/EffectHaloNew";
	#endregion
	
	#region 各种各样的动效
	/// <summary>
	/// These paths are loaded by ShowEffectUpgradeAssistant, ShowEffectFocus, ShowEffectLine and
	/// the two ShowEffectUpgradePerformance helpers, in that order.
	/// </summary>
	public const string RES_EFFECT_UPGRADE_ASSISTANT = "Prefab/Particle/EffectUpgradeAssistant";
	public const string RES_EFFECT_FOCUS = "Prefab/Particle/EffectFocus";
	public const string RES_EFFECT_LINE = "Prefab/Particle/EffectLine";
	public const string RES_EFFECT_UPGRADE_PERFORMANCE01 = "Prefab/Particle/EffectUpgradePerformance01";
	public const string RES_EFFECT_UPGRADE_PERFORMANCE02 = "Prefab/Particle/EffectUpgradePerformance02";
	#endregion
	// 背光的sprite对象
	#region sprite 对象
	// 物品背光
	public const string RES_EFFECT_ITEM_LIGHT = "Prefab/Particle/EffectItemLight";
	#endregion
	
	#region 静态方法
	/**
	 * 胜利动画
	 * parent 父亲孩子
	 * objRef 参考点
	 */
	public static float[] ShowEffectWin(GameObject parent, GameObject objRef) {
		// Instantiate returns a plain Object, so the cast is needed. The prefab's root must be a
		// GameObject or the cast throws.
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(ParticleConstant.RES_EFFECT_WIN));
		// Assigning transform.parent keeps the world position, so the three local assignments
		// after it are what actually place the effect at the parent's origin.
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, 0, 0);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);

		// The returned array is the same five values on every call, and the caller gets no
		// reference to the created instance.
		return new float[] {
			1, 1.5f, 1.8f, 2.3f, 3
		};
	}

	/**
	 * 宝箱特效
	 * parent 父亲孩子
	 * widget {depth}
	 */
	public static GameObject ShowEffectBox(GameObject parent, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(ParticleConstant.RES_EFFECT_BOX));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, 0, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);

		// GetComponentsInChildren also searches the root object, but skips inactive children by
		// default. Every component it finds is pointed at the same widget.
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		return go;
	}

	/**
	 * 开宝箱宝箱特效
	 * parent 父亲孩子
	 * widget {depth}
	 */
	public static void ShowEffectOpenBox(GameObject parent, UIWidget widget) {
		// Same setup as ShowEffectBox with the open-box prefab, except that no reference is
		// returned.
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(ParticleConstant.RES_EFFECT_OPEN_BOX));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, 0, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
	}
	
	/**
	 * 等级界面中的gang上面的特效
	 * parent 父亲孩子
	 * objRef 参考对象（一些挂接特效）
	 * widget {depth}
	 */
	public static void ShowEffectPropBG01(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(ParticleConstant.RES_EFFECT_PROP_BG_01));
		go.transform.parent = parent.transform;
		// objRef's local x and y are measured in objRef's own parent space but applied here in
		// parent's space. They match up only when both share the same frame. z is always forced to
		// -1.
		go.transform.localPosition = new Vector3(objRef.transform.localPosition.x, objRef.transform.localPosition.y, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		// adaptParent goes only to the ParticleWidget components; the transform parent is still
		// the parent argument set above.
		ParticleWidget[] paw = go.GetComponentsInChildren<ParticleWidget>();
		foreach (ParticleWidget p in paw){
			p.parent = adaptParent;
		}
		
	}
	
	/**
	 * 物品背光 效果一
	 * 改良界面中摔物品的发亮的特效
	 * parent 父亲孩子
	 * objRef 参考对象（一些挂接特效）
	 * widget {depth}
	 */
	public static void ShowEffectPropBG02(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(ParticleConstant.RES_EFFECT_PROP_BG_02));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(objRef.transform.localPosition.x, objRef.transform.localPosition.y, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		// Unlike PropBG01, only the root object's components are set here. The prefab's root must
		// carry both components, or these assignments fail.
		go.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
		go.GetComponent<ParticleWidget>().parent = adaptParent;
	}
	
	/**
	 * 改良界面中摔物品的发亮的特效
	 * parent 父亲孩子
	 * objRef 参考对象（一些挂接特效）
	 * widget {depth}
	 */
	public static void ShowEffectPropBG03(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget) {
		// Same steps as ShowEffectPropBG02, but with the PROP_BG_03 prefab.
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(ParticleConstant.RES_EFFECT_PROP_BG_03));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(objRef.transform.localPosition.x, objRef.transform.localPosition.y, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		go.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
		go.GetComponent<ParticleWidget>().parent = adaptParent;
	}
	
	/**
	 * 物品背光 效果一
	 * parent 父亲孩子
	 * objRef 参考对象（一些挂接特效）
	 * widget {depth}
	 * resEffect 资源
	 * scale 尺寸调整
	 */
	public static GameObject ShowEffectPropBG(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget, string resEffect, float scale) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(resEffect));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(objRef.transform.localPosition.x, objRef.transform.localPosition.y, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		go.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
		go.GetComponent<ParticleWidget>().parent = adaptParent;
		
		// The sizes of each legacy emitter on this instance are multiplied, so every call starts
		// again from the prefab's values. For example, scale 0.5 turns a 2–4 size range into 1–2,
		// and scale 1 leaves it unchanged.
		ParticleEmitter[] particles = go.GetComponentsInChildren<ParticleEmitter>();
		foreach (ParticleEmitter partecle in particles) {
			partecle.minSize *= scale;
			partecle.maxSize *= scale;
		}
		return go;
	}
	
	/**
	 * 二维码扫描线特效
	 * parent 父亲孩子
	 * objRef 参考对象（一些挂接特效）
	 * widget {depth}
	 * 
	 * startSize
	 * startSpeed
	 * startLifetime
	 */
	public static GameObject ShowEffectBtnScan(GameObject parent, GameObject objRef, UIWidget widget, float startSize
	                                           , float startSpeed, float startLifetime, Vector3 offset) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_BTN_SCAN));
		go.transform.parent = parent.transform;
		// Placed at a fixed local x of -115 and z of -1 in parent's space.
		go.transform.localPosition = new Vector3(-115, 0, -1);
		// Unlike the other helpers, local rotation is not reset here, so the instance keeps the
		// world rotation it had when it was instantiated.
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}

	    return go;
	}
	
	
	/**
	 * 出警大球 打造界面球上面的动效背光的那个图片
	 * 放在装饰中的
	 * parent 父亲孩子
	 * objRef 参考对象（一些挂接特效）
	 * widget {depth}
	 */
	public static void ShowEffectHaloNew(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_HALO_NEW));
		go.transform.parent = parent.transform;
		// A null objRef falls back to (0, 0, -1). The PropBG helpers, by contrast, read objRef
		// without this check.
		go.transform.localPosition = null == objRef ? new Vector3(0, 0, -1) : new Vector3(objRef.transform.localPosition.x, objRef.transform.localPosition.y, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		go.GetComponent<SZUIRenderQueueToWidget>().widget = widget;//depth调整
		go.GetComponent<ParticleWidget>().parent = adaptParent;
	}
	
	/**
	 * 打造界面上面的动效
	 * 
	 * parent 父亲孩子
	 */
	public static GameObject ShowEffectUpgradeAssistant(GameObject parent, Transform adaptParent, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_ASSISTANT));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, 0, -1);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		ParticleWidget[] paw = go.GetComponentsInChildren<ParticleWidget>();
		foreach (ParticleWidget p in paw){
			p.parent = adaptParent;
		}
		return go;
	}
	
	/**
	 * 打造页面升级成功后的动效
	 * 
	 * parent 父亲孩子
	 */
	public static GameObject ShowEffectUpgradePerformance01(GameObject parent, Transform adaptParent, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_PERFORMANCE01));
		go.transform.parent = parent.transform;
		// A fixed offset of (320, 20) from the parent's origin, at z 0 rather than the -1 used by
		// several other helpers.
		go.transform.localPosition = new Vector3(320, 20, 0);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		ParticleWidget[] paw = go.GetComponentsInChildren<ParticleWidget>();
		foreach (ParticleWidget p in paw){
			p.parent = adaptParent;
		}
		return go;
	}
	
	/**
	 * 打造页面升级成功后的动效
	 * 
	 * parent 父亲孩子
	 */
	public static GameObject ShowEffectUpgradePerformance02(GameObject parent, Transform adaptParent, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_PERFORMANCE02));
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, 0, 0);
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		ParticleWidget[] paw = go.GetComponentsInChildren<ParticleWidget>();
		foreach (ParticleWidget p in paw){
			p.parent = adaptParent;
		}
		
		return go;
	}
	
	/**
	 * 装饰出警大球 打造界面球上面的动效背光的那个图片
	 * 
	 * parent 父亲孩子
	 * widget {depth}
	 * pos 位置
	 */
	public static GameObject ShowEffectFocus(GameObject parent, Transform adaptParent, UIWidget widget, Vector3? pos) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_FOCUS));
		go.transform.parent = parent.transform;
		// A null pos means the parent's origin; otherwise the nullable value is unwrapped.
		go.transform.localPosition = pos == null ? new Vector3(0, 0, 0) : (Vector3)pos;
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		ParticleWidget[] paw = go.GetComponentsInChildren<ParticleWidget>();
		foreach (ParticleWidget p in paw){
			p.parent = adaptParent;
		}
		
		return go;
	}
	
	/**
	 * 画出责任线的特效
	 * 放在装饰中的
	 * parent 父亲孩子
	 * widget {depth}
	 */
	public static GameObject ShowEffectLine(GameObject parent, Transform adaptParent, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_LINE));
		// Placement lives in the public ResetEffectLine, so the same placement can be applied
		// again to an instance that already exists.
		ResetEffectLine(parent, go);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		ParticleWidget[] paw = go.GetComponentsInChildren<ParticleWidget>();
		foreach (ParticleWidget p in paw){
			p.parent = adaptParent;
		}
		
		ParticleEmitter[] particleEmitters = go.GetComponentsInChildren<ParticleEmitter>();
		foreach (ParticleEmitter particleEmitter in particleEmitters){
			// Emission is switched on for every emitter found, whatever emit value the prefab had.
			particleEmitter.emit =true;
		}
        return go;
	}
	
	/**
	 * 重设位置
	 */
	public static void ResetEffectLine(GameObject parent, GameObject effect) {
		// GetComponentInChildren checks the object itself first, so inTrans is the effect's own
		// Transform, not a child's.
		Transform inTrans = effect.GetComponentInChildren<Transform>();
		effect.transform.parent = parent.transform;
		// x is read after reparenting, so it is the effect's local x under parent. With ratioWidth
		// 0.95 and x 200, the result is 200 × 0.05 = 10. Any ratioWidth of 0.9 or less gives 0,
		// and a value above 1 flips the sign (1.2 gives -40).
		effect.transform.localPosition = new Vector3(Constant.ratioWidth > 0.9f ? inTrans.localPosition.x * (1 - Constant.ratioWidth) : 0, 0, 0);
		effect.transform.localEulerAngles = new Vector3(0, 0, 0);
		effect.transform.localScale = new Vector3(1, 1, 1);
	}
	
	/**
	 * 物品发亮光效果（有晃动的效果）
	 * 
	 * parent 父亲孩子
	 */
	public static GameObject ShowEffectItemLight(GameObject parent, UIWidget widget) {
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_ITEM_LIGHT));
		go.transform.parent = parent.transform;
		// The widget's local position is applied in parent's space, and the same widget is handed
		// to every SZUIRenderQueueToWidget, so widget must not be null.
		go.transform.localPosition = widget.transform.localPosition;
		go.transform.localEulerAngles = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] rqttws = go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach (SZUIRenderQueueToWidget rqttw in rqttws){
			rqttw.widget = widget;
		}
		return go;
	}
	#endregion
}
