/*
 * Race camera that follows a target transform, optionally tied to a car, in third- or first-person
 * mode. Each LateUpdate it works out a flat desired heading, turns its stored look direction
 * toward it, and places itself either behind and above the target or at eye height. The heading is
 * the car's travel direction once the car is fast enough, otherwise the target's forward.
 * Smoothing uses real-time exponential factors; Reset and view switches call Follow with factors
 * of 1 to snap into place.
 */
using UnityEngine;

/// <summary>
/// 比赛镜头: 跟随目标(车的镜头点或预览点), 有第三人称和第一人称两种视角。
/// 预览和倒计时的时候游戏时间是停的, 所以跟随按真实时间计算。
/// </summary>
public class CarCamera : MonoBehaviour
{
	private const float THIRD_DISTANCE = 6.5f;		// 第三人称: 在目标后方的距离
	private const float THIRD_HEIGHT = 2.4f;		// 第三人称: 在目标上方的高度
	private const float THIRD_LOOK_HEIGHT = 1f;		// 第三人称: 看向目标上方的高度
	private const float FIRST_HEIGHT = 1.1f;		// 第一人称: 驾驶员眼睛的高度
	/// <summary>
	/// First person: the eye point is moved this far ahead along the look direction.
	/// </summary>
	private const float FIRST_FORWARD = 0.3f;
	private const float POSITION_DAMPING = 8f;
	private const float ROTATION_DAMPING = 3f;
	private const float FOLLOW_VELOCITY_SPEED = 5f;	// 车速超过(m/s)时, 镜头朝向车的行进方向
	private const float WINDY_FOV_ADD = 10f;		// 氮气时视野变宽

	[HideInInspector]
	public Transform myTransform;
	public GameObject blurEffect;					// 背景模糊(显示模式介绍时)

	private Camera cam;
	private GameObject windy;						// 氮气时镜头前的风
	private WMCar car;
	private Transform target;
	private bool thirdView = true;
	private bool tracking = true;
	private float baseFieldOfView;
	private Vector3 lookDirection = Vector3.forward;

	void Awake()
	{
		myTransform = transform;
		cam = GetComponent<Camera>();
		if (cam == null)
		{
			cam = gameObject.AddComponent<Camera>();
		}
		// Captured once so EnableWindy can return to the original field of view.
		baseFieldOfView = cam.fieldOfView;
	}

	public void Setup(RaceResource res)
	{
		cam.farClipPlane = res.cameraFarClipping;
		thirdView = true;
		tracking = true;
		RaceManager mgr = RaceManager.instance;
		if (mgr != null && mgr.particleWindy != null)
		{
			windy = Instantiate(mgr.particleWindy) as GameObject;
			windy.transform.parent = myTransform;
			// The wind effect is a child of the camera, 2 units in front, and stays hidden until
			// EnableWindy.
			windy.transform.localPosition = new Vector3(0f, 0f, 2f);
			windy.transform.localRotation = Quaternion.identity;
			windy.SetActive(false);
		}
		EnableBlurEffect(false);
	}

	/// <summary> 跟随目标: car为null时只跟随target(预览点) </summary>
	public void SetTarget(WMCar car, Transform target)
	{
		this.car = car;
		this.target = target;
		tracking = true;
		if (target != null)
		{
			lookDirection = target.forward;
		}
	}

	public bool IsThirdView
	{
		get { return thirdView; }
	}

	public void SwitchView()
	{
		SetView(!thirdView);
	}

	public void SetView(bool third)
	{
		thirdView = third;
		Reset();
	}

	/// <summary> 氮气的风: 显示风的粒子(氮气或超级的颜色), 视野变宽 </summary>
	public void EnableWindy(bool enable, Color color)
	{
		if (windy != null)
		{
			windy.SetActive(enable);
			if (enable)
			{
				foreach (Renderer r in windy.GetComponentsInChildren<Renderer>(true))
				{
					// Accessing material gives each renderer its own material copy, so tinting
					// does not change the shared asset.
					r.material.color = color;
				}
			}
		}
		cam.fieldOfView = enable ? baseFieldOfView + WINDY_FOV_ADD : baseFieldOfView;
	}

	public void EnableBlurEffect(bool enable)
	{
		if (blurEffect != null)
		{
			blurEffect.SetActive(enable);
		}
	}

	/// <summary> 立刻到达跟随的位置(切换目标或视角后) </summary>
	public void Reset()
	{
		if (target != null)
		{
			lookDirection = DesiredDirection();
			Follow(1f, 1f);
		}
	}

	/// <summary> 比赛结束: 镜头停在原地 </summary>
	public void StopTrack()
	{
		tracking = false;
	}

	void LateUpdate()
	{
		if (!tracking || target == null)
		{
			return;
		}
		float dt = RealTime.deltaTime;
		// Frame-rate independent smoothing. At 60 fps dt is about 0.0167, so the position covers 1
		// - e^(-8*0.0167), about 12.5%, of the remaining distance, and the direction turns about
		// 4.9% of the way.
		Follow(1f - Mathf.Exp(-POSITION_DAMPING * dt), 1f - Mathf.Exp(-ROTATION_DAMPING * dt));
	}

	/// <summary> 车跑起来后看向车的行进方向, 漂移时车身与镜头有夹角 </summary>
	private Vector3 DesiredDirection()
	{
		Vector3 dir = target.forward;
		// At or below 5 m/s the heading stays with the target's forward.
		if (car != null && car.carSpeedM > FOLLOW_VELOCITY_SPEED)
		{
			Vector3 v = car.velocity;
			v.y = 0f;
			if (v.sqrMagnitude > 0.01f)
			{
				dir = v.normalized;
			}
		}
		dir.y = 0f;
		// Flattened to the ground plane; a near-vertical direction falls back to world forward.
		return dir.sqrMagnitude > 0.0001f ? dir.normalized : Vector3.forward;
	}

	private void Follow(float positionFactor, float rotationFactor)
	{
		Vector3 desired = DesiredDirection();
		lookDirection = Vector3.Slerp(lookDirection, desired, rotationFactor);
		// If the blend comes out near zero length, the desired direction is used instead.
		lookDirection = lookDirection.sqrMagnitude > 0.01f ? lookDirection.normalized : desired;
		Vector3 targetPosition = target.position;
		if (thirdView)
		{
			Vector3 wanted = targetPosition - lookDirection * THIRD_DISTANCE + Vector3.up * THIRD_HEIGHT;
			myTransform.position = Vector3.Lerp(myTransform.position, wanted, positionFactor);
			// Aims from the smoothed position, so the view stays on the target even while the
			// position lags.
			myTransform.rotation = Quaternion.LookRotation(targetPosition + Vector3.up * THIRD_LOOK_HEIGHT - myTransform.position);
		}
		else
		{
			// First person has no position smoothing; only the heading is damped.
			myTransform.position = targetPosition + Vector3.up * FIRST_HEIGHT + lookDirection * FIRST_FORWARD;
			myTransform.rotation = Quaternion.LookRotation(lookDirection);
		}
	}
}
