/*
 * Turns throttle, brake and steering inputs into a car's velocity and heading on a road, with no
 * wheels and with gravity off. Awake finds the model's parts under the first child, or builds the
 * missing ones: collider, body, lights, nitro nozzles, view point and shadow. Each unpaused frame,
 * Update reads the rigidbody velocity and snaps the car onto the road below. It then applies
 * throttle, lateral grip and steering, writes the velocity back, and refreshes the brake lights
 * and skid marks. Drift and nitro are flags that change grip, turn rate and top speed, and nitro
 * stacks in levels through FireNitro and StopNitro. A pause stores the velocity and makes the body
 * kinematic until resume.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 车辆模型: 油门、刹车和方向盘按引擎数据(极速、加速、抓地)变成车速和朝向。
/// 车在路面(LAYER_ROAD)上行驶, 用刚体的速度移动; 没有车轮和重力, 车保持在路面的平面上。
/// </summary>
public class WMCar_2 : MonoBehaviour {
	/// <summary>
	/// Raised with true when the first nitro level begins and with false when the last level ends.
	/// </summary>
	public delegate void NitroNotify(bool enable);

	private const float GRAVITY = 9.81f;
	/// <summary>
	/// At standstill with accelerationRatio 1, the car accelerates at 3 + 9 = 12 m/s².
	/// </summary>
	private const float ENGINE_ACCEL_BASE = 3f;			// 加速度(m/s2) = BASE + FACTOR * accelerationRatio
	private const float ENGINE_ACCEL_FACTOR = 9f;
	private const float BRAKE_DECEL = 10f;				// 刹车减速度
	private const float HANDBRAKE_DECEL = 14f;			// 手刹减速度
	private const float ROLL_DECEL = 1.5f;				// 不踩油门时的滑行减速度
	/// <summary>
	/// With tyreGrip 1 at 60 fps, lateral speed is multiplied by 1 - 12/60 = 0.8 each frame.
	/// </summary>
	private const float LATERAL_GRIP = 12f;				// 侧滑速度每秒衰减的比例(乘以tyreGrip)
	private const float LATERAL_GRIP_DRIFT = 1.2f;		// 漂移时侧滑衰减
	private const float DRIFT_TURN_FACTOR = 0.025f;		// 漂移时转向加成 = 1 + driftPower * FACTOR
	private const float GROUND_PROBE_HEIGHT = 1f;		// 路面检测射线的起点高度
	private const float GROUND_PROBE_DISTANCE = 5f;		// 路面检测射线的长度
	private const float SKID_SPEED_MIN = 5f;			// 留下刹车印的最小速度(m/s)
	/// <summary>
	/// Used for a collider that gets created here, and as bodySize when the collider has no
	/// BoxCollider.
	/// </summary>
	private static readonly Vector3 DEFAULT_BODY_SIZE = new Vector3(1.9f, 1.4f, 4.4f);

	#region parts of the car
	[HideInInspector] public Transform carTransform;		// 车辆根节点
	[HideInInspector] public Rigidbody carRigidbody;
	[HideInInspector] public GameObject carObject;			// 车辆模型
	[HideInInspector] public Transform bodyTransform;		// 车身, 特效挂在这里
	[HideInInspector] public GameObject carBody;			// 车身的网格(材质)
	[HideInInspector] public GameObject carCollider;		// 车身的碰撞体
	[HideInInspector] public Transform viewPoint;			// 车顶上方的显示点(名次、名字)
	[HideInInspector] public Transform[] nitroTransforms;	// 氮气喷口
	[HideInInspector] public GameObject[] nitroEmitters;
	[HideInInspector] public Material[] nitroMaterials;
	[HideInInspector] public GameObject crashEmitter;
	[HideInInspector] public SoundController sound;
	[HideInInspector] public Skidmarks skidmarks;
	[HideInInspector] public ParticleEmitter skidSmoke;
	/// <summary>
	/// Captured in Start from the body's shared materials, unless already set.
	/// </summary>
	protected Material[] bodyMaterials;
	protected Vector3 bodySize;
	/// <summary>
	/// In body-local space; its x is forced to 0 after it is found.
	/// </summary>
	protected Vector3 frontWheelCenter;
	/// <summary>
	/// Only its z is used, as the rear axle line where skid marks are laid.
	/// </summary>
	protected Vector3 rearWheelCenter;
	/// <summary>
	/// Filled by HandleLightBack; UpdateBrakeLights switches the layers of these lights.
	/// </summary>
	private List<GameObject> backLights = new List<GameObject>();
	#endregion

	#region engine and controls
	[HideInInspector] public bool paused;
	protected bool autoDrive;
	public bool accelKey;
	public bool carBrake;
	public bool carHandBrake;
	/// <summary>
	/// Clamped to 0..1 in ApplyThrottle, so negative values act as no throttle.
	/// </summary>
	public float carThrottle;
	public float throttleInput;
	public bool lostPower;
	/// <summary>
	/// Kept in -1..1 by Steer. The sign picks the turn direction, and the size also scales the turn
	/// rate.
	/// </summary>
	public float carSteer;
	/// <summary>
	/// In km/h; divided by 3.6 wherever m/s is needed.
	/// </summary>
	public float topSpeed = 200f;							// km/h
	public float tyreGrip = 1f;
	public float maximumTurn = 15f;
	public float minimumTurn = 10f;
	/// <summary>
	/// Recomputed at the start of every Update from forward speed. Dividing it by 10 gives the
	/// turn-rate cap in rad/s.
	/// </summary>
	public float currentMaxSteerAngle = 15f;
	protected float steerHelperFactor = RaceConst.STEER_HELP_FACTOR_NORMAL;
	protected float accelerationRatio = 1f;
	protected float nitroSpeed = RaceConst.DEFAULT_NITRO_SPEED;
	protected float nitroPower = RaceConst.DEFAULT_NITRO_POWER;
	protected float driftPower = 20f;
	/// <summary>
	/// Equal to CRASH_POWER_LEVEL4, this keeps the nitro flame in the super colour.
	/// </summary>
	public int crashPower;
	protected float noCrashTime;
	#endregion

	#region state
	/// <summary>
	/// Both are derived in Update from the full velocity, including sideways motion.
	/// </summary>
	public float carSpeedKM;
	public float carSpeedM;
	public Vector3 velocity;
	public Vector3 relativeVelocity;
	public bool isGrounded;
	/// <summary>
	/// Restored by OnResumeGame.
	/// </summary>
	private Vector3 pausedVelocity;
	/// <summary>
	/// -1 makes Skidmarks start a new strip. Otherwise this holds the index returned last frame, so
	/// the strip continues.
	/// </summary>
	private int lastSkidLeft = -1;
	private int lastSkidRight = -1;
	#endregion

	#region drift
	public bool driftState;
	public float driftAngle;
	protected float driftRestartTime;
	protected float driftRestartTimeCounter;
	protected int driftStopReason;
	private float driftNoSteerTime;
	private float driftSmallSteerTime;
	#endregion

	#region nitro
	public bool carNitro;
	public NitroNotify NitroShowNotify;
	/// <summary>
	/// Counts FireNitro calls not yet matched by StopNitro: 1 is normal nitro, 2 is super.
	/// </summary>
	private int nitroLevel;
	#endregion

	/// <summary>
	/// Gravity is off because UpdateGround sets the height directly from the road below.
	/// </summary>
	protected virtual void Awake() {
		carTransform = transform;
		carRigidbody = GetComponent<Rigidbody>();
		if (carRigidbody == null) {
			carRigidbody = gameObject.AddComponent<Rigidbody>();
		}
		carRigidbody.useGravity = false;
		SetupParts();
	}

	/// <summary>
	/// Runs after Awake, so nitroEmitters already exists when EnableNitroEmitters loops over it.
	/// </summary>
	void Start() {
		// 车身原来的材质(涂装之后), 隐身结束时恢复
		if (bodyMaterials == null && carBody != null) {
			bodyMaterials = carBody.renderer.sharedMaterials;
		}
		EnableNitroEmitters(carNitro);
		// 比赛中途出现的交通车以巡航速度进入路面
		if (!paused && autoDrive && carRigidbody.velocity.sqrMagnitude < 0.01f) {
			// At topSpeed 200 km/h, the car enters at 200 / 3.6 ≈ 55.6 m/s.
			carRigidbody.velocity = carTransform.forward * (topSpeed / 3.6f);
		}
	}

	#region Setup of the parts
	/// <summary>
	/// 找到模型里的各个部件(模型是车辆根节点的第一个子节点), 缺少的部件按车身大小补上。
	/// </summary>
	private void SetupParts() {
		// The model is the root's first child; a root with no children gets an empty model object
		// instead.
		if (carTransform.childCount > 0) {
			carObject = carTransform.GetChild(0).gameObject;
		} else {
			carObject = new GameObject(name + "_Model");
			carObject.transform.parent = carTransform;
			carObject.transform.localPosition = Vector3.zero;
			carObject.transform.localRotation = Quaternion.identity;
		}
		carObject.layer = gameObject.layer;
		bodyTransform = carObject.transform;

		// FindPart searches the whole subtree, including inactive objects.
		Transform t = FindPart(bodyTransform, "Collider");
		if (t == null) {
			t = CreatePart("Collider", bodyTransform, Vector3.zero);
			BoxCollider box = t.gameObject.AddComponent<BoxCollider>();
			box.size = DEFAULT_BODY_SIZE;
			// 碰撞体的底部略高于路面, 不与路面一直接触
			box.center = new Vector3(0f, DEFAULT_BODY_SIZE.y * 0.5f + 0.1f, 0f);
		}
		carCollider = t.gameObject;
		carCollider.layer = gameObject.layer;
		BoxCollider bodyBox = carCollider.GetComponent<BoxCollider>();
		// The collider's scale is applied, so size z 4 at scale z 1.1 gives a body length of 4.4.
		bodySize = bodyBox != null ? Vector3.Scale(bodyBox.size, carCollider.transform.localScale) : DEFAULT_BODY_SIZE;

		t = FindPart(bodyTransform, "Body");
		if (t == null) {
			// With no part named Body, the first MeshRenderer in the model is used instead.
			MeshRenderer mr = bodyTransform.GetComponentInChildren<MeshRenderer>();
			t = mr != null ? mr.transform : CreatePart("Body", bodyTransform, Vector3.zero);
		}
		carBody = t.gameObject;
		if (carBody.renderer == null) {
			carBody.AddComponent<MeshRenderer>();
		}

		Transform wheel = FindPart(bodyTransform, "WheelFL");
		// The fallback sits 32% of the body length ahead, so bodySize.z 4.4 gives z ≈ 1.41.
		frontWheelCenter = wheel != null ? bodyTransform.InverseTransformPoint(wheel.position) : new Vector3(-bodySize.x * 0.4f, 0.35f, bodySize.z * 0.32f);
		frontWheelCenter.x = 0f;
		wheel = FindPart(bodyTransform, "WheelRL");
		// The rear fallback mirrors the front one behind the center; only its z is read later.
		rearWheelCenter = wheel != null ? bodyTransform.InverseTransformPoint(wheel.position) : new Vector3(-bodySize.x * 0.4f, 0.35f, -bodySize.z * 0.32f);

		viewPoint = FindPart(bodyTransform, "ViewPoint");
		if (viewPoint == null) {
			// Placed 1.2 m above the top of the body.
			viewPoint = CreatePart("ViewPoint", bodyTransform, new Vector3(0f, bodySize.y + 1.2f, 0f));
		}

		if (FindPart(bodyTransform, "Shadow") == null) {
			CreatePart("Shadow", bodyTransform, Vector3.zero).gameObject.AddComponent<BlobShadowController>();
		}

		List<Transform> nitros = new List<Transform>();
		Transform n = FindPart(bodyTransform, "NitroL");
		// Missing nozzles go on the rear face, 0.4 m either side of center.
		nitros.Add(n != null ? n : CreatePart("NitroL", bodyTransform, new Vector3(-0.4f, 0.4f, -bodySize.z * 0.5f)));
		n = FindPart(bodyTransform, "NitroR");
		nitros.Add(n != null ? n : CreatePart("NitroR", bodyTransform, new Vector3(0.4f, 0.4f, -bodySize.z * 0.5f)));
		nitroTransforms = nitros.ToArray();
		for (int i = 0; i < nitroTransforms.Length; i++) {
			// Turned 180° around Y so the nozzles point backward.
			nitroTransforms[i].localEulerAngles = new Vector3(0f, 180f, 0f);
		}
		// Entries start null, and EnableNitroEmitters skips null entries.
		nitroEmitters = new GameObject[nitroTransforms.Length];

		SetupLights();
	}

	private void SetupLights() {
		List<GameObject> fronts = new List<GameObject>();
		List<GameObject> backs = new List<GameObject>();
		// Matches by name prefix, so LightFront1 and LightFront2 both count.
		foreach (Transform c in bodyTransform.GetComponentsInChildren<Transform>(true)) {
			if (c.name.StartsWith("LightFront")) {
				fronts.Add(c.gameObject);
			} else if (c.name.StartsWith("LightBack")) {
				backs.Add(c.gameObject);
			}
		}
		if (fronts.Count == 0) {
			fronts.Add(CreatePart("LightFront", bodyTransform, new Vector3(0f, 0.6f, bodySize.z * 0.5f)).gameObject);
		}
		if (backs.Count == 0) {
			backs.Add(CreatePart("LightBack", bodyTransform, new Vector3(0f, 0.7f, -bodySize.z * 0.5f)).gameObject);
		}
		foreach (GameObject g in fronts) {
			HandleLightFront(g);
		}
		foreach (GameObject g in backs) {
			HandleLightBack(g);
		}
	}

	/// <summary>
	/// Returns the first match in GetComponentsInChildren order, never the root itself.
	/// </summary>
	private static Transform FindPart(Transform root, string partName) {
		foreach (Transform c in root.GetComponentsInChildren<Transform>(true)) {
			if (c != root && c.name == partName) {
				return c;
			}
		}
		return null;
	}

	/// <summary>
	/// Each created part takes the car's layer.
	/// </summary>
	private Transform CreatePart(string partName, Transform parent, Vector3 localPosition) {
		GameObject go = new GameObject(partName);
		go.layer = gameObject.layer;
		Transform t = go.transform;
		t.parent = parent;
		t.localPosition = localPosition;
		t.localRotation = Quaternion.identity;
		return t;
	}

	/// <summary> 车头灯: 一直亮着 </summary>
	public virtual void HandleLightFront(GameObject w) {
		// Front lights stay on the car-light layer permanently.
		w.layer = RaceConst.LAYER_CARLIGHT;
	}

	/// <summary> 刹车灯: 刹车时亮 </summary>
	public virtual void HandleLightBack(GameObject w) {
		// Back lights start on the ghost layer, so they appear unlit until braking.
		w.layer = RaceConst.LAYER_GHOST;
		backLights.Add(w);
	}

	/// <summary>
	/// Runs every frame, and writes a layer only when it differs from the current one.
	/// </summary>
	private void UpdateBrakeLights(bool braking) {
		int layer = braking ? RaceConst.LAYER_CARLIGHT : RaceConst.LAYER_GHOST;
		for (int i = 0; i < backLights.Count; i++) {
			if (backLights[i] != null && backLights[i].layer != layer) {
				backLights[i].layer = layer;
			}
		}
	}
	#endregion

	/// <summary>
	/// Applies a full engine profile at once. currentMaxSteerAngle is reset to the standstill
	/// value, which is maximumTurn when topSpeed &gt; 0.
	/// </summary>
	public void SetEngineData(WMCar_EngineData data) {
		topSpeed = data.topSpeed;
		tyreGrip = data.tyreGrip;
		maximumTurn = data.maximumTurn;
		minimumTurn = data.minimumTurn;
		accelerationRatio = data.accelerationRatio;
		nitroSpeed = data.nitroSpeed;
		nitroPower = data.nitroPower;
		driftPower = data.driftPower;
		carRigidbody.mass = data.mass;
		currentMaxSteerAngle = EvaluateSpeedToTurn(0f);
	}

	public bool IsAutoDrive {
		get { return autoDrive; }
	}

	/// <summary>
	/// A second call does nothing. Kinematic mode makes Update return early.
	/// </summary>
	public virtual void OnPauseGame() {
		if (paused) {
			return;
		}
		paused = true;
		pausedVelocity = carRigidbody.velocity;
		carRigidbody.velocity = Vector3.zero;
		carRigidbody.isKinematic = true;
	}

	/// <summary>
	/// Non-kinematic mode is restored first, so the stored velocity can then be set on the
	/// rigidbody.
	/// </summary>
	public virtual void OnResumeGame() {
		if (!paused) {
			return;
		}
		paused = false;
		carRigidbody.isKinematic = false;
		carRigidbody.velocity = pausedVelocity;
	}

	/// <summary>
	/// Clears motion and inputs, and ends an active drift through OnDriftStateChanged so the skid
	/// sound stops. Nitro level is left as it is.
	/// </summary>
	public virtual void Reset(Quaternion rotation, Vector3 position) {
		carTransform.position = position;
		carTransform.rotation = rotation;
		pausedVelocity = Vector3.zero;
		carRigidbody.velocity = Vector3.zero;
		carRigidbody.angularVelocity = Vector3.zero;
		carRigidbody.drag = 0f;
		velocity = relativeVelocity = Vector3.zero;
		carSpeedKM = carSpeedM = 0f;
		carThrottle = throttleInput = 0f;
		carSteer = 0f;
		accelKey = carBrake = carHandBrake = false;
		lostPower = false;
		if (driftState) {
			driftState = false;
			OnDriftStateChanged();
		}
		driftAngle = 0f;
		driftRestartTime = driftRestartTimeCounter = 0f;
		steerHelperFactor = RaceConst.STEER_HELP_FACTOR_NORMAL;
		lastSkidLeft = lastSkidRight = -1;
		carObject.SetActive(true);
	}

	/// <summary>
	/// 一帧的行驶: 读取刚体速度, 按油门/刹车算出新车速, 按方向盘转动车身, 车保持在路面上。
	/// </summary>
	public virtual void Update() {
		float dt = Time.deltaTime;
		// Skips a frame that is paused, zero-length or kinematic.
		if (paused || dt <= 0f || carRigidbody.isKinematic) {
			return;
		}

		velocity = carRigidbody.velocity;
		// In car-local space: z is forward speed and x is sideways slip.
		relativeVelocity = carTransform.InverseTransformDirection(velocity);
		UpdateGround();

		float speed = relativeVelocity.z;
		float lateral = relativeVelocity.x;
		currentMaxSteerAngle = EvaluateSpeedToTurn(Mathf.Abs(speed));

		// In the air, the rigidbody keeps its velocity untouched.
		if (isGrounded) {
			speed = ApplyThrottle(speed, dt);
			lateral = ApplyGrip(lateral, dt);
			// 速度沿转向前的车身方向, 车身转过去后由抓地力把侧滑拉回(漂移时抓地力小, 车身和行进方向有夹角)
			velocity = carTransform.forward * speed + carTransform.right * lateral;
			// Rotating after building the velocity leaves sideways slip in the new frame, and grip
			// decays that slip over the next frames.
			ApplySteer(speed, dt);
			carRigidbody.velocity = velocity;
			if (driftState) {
				// Lateral 5 at speed 20 gives atan2(5, 20.01) ≈ 14°. The 0.01 avoids 0/0 at rest.
				driftAngle = Mathf.Atan2(lateral, Mathf.Abs(speed) + 0.01f) * Mathf.Rad2Deg;
			}
		}

		// Recomputed against the possibly rotated transform.
		relativeVelocity = carTransform.InverseTransformDirection(velocity);
		carSpeedM = velocity.magnitude;
		carSpeedKM = carSpeedM * 3.6f;

		UpdateBrakeLights(carBrake || carHandBrake);
		// Receives the lateral speed after grip, or the raw lateral speed when airborne.
		UpdateSkid(lateral);
	}

	/// <summary> 路面检测: 找到车下方的路面, 车贴在路面上并保持水平 </summary>
	private void UpdateGround() {
		Vector3 pos = carTransform.position;
		RaycastHit hit;
		// The ray starts 1 m up and reaches 5 m, so road found anywhere from 1 m above to 4 m
		// below the origin counts.
		if (Physics.Raycast(pos + Vector3.up * GROUND_PROBE_HEIGHT, -Vector3.up, out hit, GROUND_PROBE_DISTANCE, RaceConst.LAYER_ROAD_MASK)) {
			isGrounded = true;
			pos.y = hit.point.y;
			carTransform.position = pos;
			relativeVelocity.y = 0f;
			Vector3 euler = carTransform.eulerAngles;
			if (euler.x != 0f || euler.z != 0f) {
				// Pitch and roll are cleared, so the car always sits level.
				carTransform.rotation = Quaternion.Euler(0f, euler.y, 0f);
				carRigidbody.angularVelocity = Vector3.zero;
			}
		} else {
			isGrounded = false;
		}
	}

	private float ApplyThrottle(float speed, float dt) {
		// topSpeed 200 with nitroSpeed 40 gives 240 / 3.6 ≈ 66.7 m/s.
		float maxSpeed = (topSpeed + (carNitro ? nitroSpeed : 0f)) / 3.6f;
		float throttle = lostPower ? 0f : Mathf.Clamp01(carThrottle);
		if (throttle > 0f && speed < maxSpeed) {
			float ratio = Mathf.Clamp01(speed / maxSpeed);
			// Acceleration fades quadratically: at half of maxSpeed with accelerationRatio 1, it
			// is 12 × 0.75 = 9.
			float accel = (ENGINE_ACCEL_BASE + ENGINE_ACCEL_FACTOR * accelerationRatio) * (1f - ratio * ratio);
			if (carNitro) {
				accel += nitroPower;
			}
			// 抓地力限制加速
			accel = Mathf.Min(accel, GRAVITY * Mathf.Max(tyreGrip, 0.1f) * 1.5f);
			speed = Mathf.Min(speed + accel * throttle * dt, maxSpeed);
		} else if (speed > maxSpeed) {
			// 超过极速(极速降低或氮气结束)时慢慢降下来
			speed = Mathf.MoveTowards(speed, maxSpeed, BRAKE_DECEL * dt);
		} else {
			// Coasting pulls any speed, including reverse, toward 0 at 1.5 m/s².
			speed = Mathf.MoveTowards(speed, 0f, ROLL_DECEL * dt);
		}
		// Brakes run after throttle, and the handbrake takes precedence over the normal brake.
		if (carHandBrake) {
			speed = Mathf.MoveTowards(speed, 0f, HANDBRAKE_DECEL * dt);
		} else if (carBrake) {
			speed = Mathf.MoveTowards(speed, 0f, BRAKE_DECEL * dt);
		}
		return speed;
	}

	private float ApplyGrip(float lateral, float dt) {
		float grip = (driftState ? LATERAL_GRIP_DRIFT : LATERAL_GRIP) * Mathf.Max(tyreGrip, 0.1f);
		// Clamped at 0, so a long frame can never flip the slip direction.
		return lateral * Mathf.Max(0f, 1f - grip * dt);
	}

	/// <summary> 转向: 转弯半径由方向盘决定, 转向速度按车速限制在 minimumTurn~maximumTurn 之间 </summary>
	private void ApplySteer(float speed, float dt) {
		if (carSteer == 0f) {
			return;
		}
		// carSteer 0 gives radius 3, and carSteer 1 gives 3 / sin 60° ≈ 3.46.
		float turnRadius = 3.0f / Mathf.Sin((90f - Mathf.Abs(carSteer) * 30f) * Mathf.Deg2Rad);
		float maxTurn = currentMaxSteerAngle / 10f;
		// At speed 20 with radius 3.46, the rate is 5.78 rad/s, capped to 1.5 when
		// currentMaxSteerAngle is 15.
		float turnSpeed = Mathf.Clamp(speed / turnRadius, -maxTurn, maxTurn);
		if (driftState) {
			// driftPower 20 multiplies the turn rate by 1.5.
			turnSpeed *= 1f + driftPower * DRIFT_TURN_FACTOR;
		}
		// Reverse speed gives a negative rate, so steering inverts when backing up.
		carTransform.Rotate(0f, turnSpeed * Mathf.Rad2Deg * dt * carSteer, 0f);
	}

	/// <summary> 速度越快, 转向越慢: 超过一半极速时为 minimumTurn </summary>
	protected float EvaluateSpeedToTurn(float speedM) {
		// topSpeed 200 gives a threshold of about 27.8 m/s.
		float half = topSpeed / 3.6f * 0.5f;
		if (half <= 0f || speedM > half) {
			return minimumTurn;
		}
		// At 13.9 m/s, the index is 0.5, giving 10 + 0.5 × 5 = 12.5 with the defaults.
		float speedIndex = 1f - speedM / half;
		return minimumTurn + speedIndex * (maximumTurn - minimumTurn);
	}

	public void Steer(float steer) {
		carSteer = Mathf.Clamp(steer, -1f, 1f);
	}

	/// <summary> 漂移或手刹时在后轮留下刹车印, 冒烟, 播放轮胎声 </summary>
	private void UpdateSkid(float lateral) {
		// Skidding needs ground, more than 5 m/s, and either a drift or the handbrake.
		bool skidding = isGrounded && carSpeedM > SKID_SPEED_MIN && (driftState || carHandBrake);
		if (skidSmoke != null) {
			skidSmoke.emit = skidding;
		}
		if (sound != null) {
			// Volume grows with slip: lateral 5 gives 0.5.
			sound.PlaySkid(skidding, Mathf.Clamp01(Mathf.Abs(lateral) * 0.1f));
		}
		if (skidmarks == null) {
			return;
		}
		if (skidding) {
			// Slip of 3.5 m/s or more gives full intensity. Any skid shows at least 0.3.
			float intensity = Mathf.Clamp01(Mathf.Abs(lateral) * 0.2f + 0.3f);
			// Marks are laid at 40% of the body width either side, on the rear axle line.
			Vector3 left = bodyTransform.TransformPoint(new Vector3(-bodySize.x * 0.4f, 0f, rearWheelCenter.z));
			Vector3 right = bodyTransform.TransformPoint(new Vector3(bodySize.x * 0.4f, 0f, rearWheelCenter.z));
			lastSkidLeft = skidmarks.AddSkidMark(left, carTransform.up, intensity, lastSkidLeft);
			lastSkidRight = skidmarks.AddSkidMark(right, carTransform.up, intensity, lastSkidRight);
		} else {
			// Clearing the indices makes the next skid begin a separate strip.
			lastSkidLeft = lastSkidRight = -1;
		}
	}

	#region Drift
	protected void StartDrift() {
		if (driftState) {
			return;
		}
		driftState = true;
		driftNoSteerTime = 0f;
		driftSmallSteerTime = 0f;
		steerHelperFactor = RaceConst.STEER_HELP_FACTOR_DRIFT;
		// 漂移开始时车尾甩出
		Vector3 v = carRigidbody.velocity;
		// The tail is kicked sideways by 20% of the speed × steer: at 20 m/s with full steer, 4
		// m/s.
		carRigidbody.velocity = v - carTransform.right * (carSteer * v.magnitude * 0.2f);
		OnDriftStateChanged();
	}

	/// <summary>
	/// Stores why and when the drift ended, and restarts the counter for the restart delay.
	/// </summary>
	protected void StopDrift(float restartTime, int reason) {
		if (!driftState) {
			return;
		}
		driftState = false;
		driftAngle = 0f;
		driftStopReason = reason;
		driftRestartTime = restartTime;
		driftRestartTimeCounter = 0f;
		steerHelperFactor = RaceConst.STEER_HELP_FACTOR_NORMAL;
		OnDriftStateChanged();
	}

	/// <summary> 漂移时方向盘回正(小于 DRIFT_STOP_STEER)超过一定时间, 漂移结束 </summary>
	protected void UpdateDriftNoSteerTime(float steer) {
		// Time accumulates only while steering stays below the threshold; any larger input resets
		// it.
		if (Mathf.Abs(steer) < RaceConst.DRIFT_STOP_STEER) {
			driftNoSteerTime += Time.deltaTime;
			if (driftNoSteerTime > RaceConst.DRIFT_STOP_NOSTEERTIME) {
				StopDrift(RaceConst.DRIFT_RESTART_TIME_ONTIMEUP, (int)RaceConst.VehicleDriftedStopReason.CONTROL);
			}
		} else {
			driftNoSteerTime = 0f;
		}
	}

	/// <summary> 漂移时车身与行进方向的夹角太小超过一定时间, 漂移结束 </summary>
	protected void UpdateDriftSmallSteerTime(float steer) {
		// Same timing rule as the no-steer check, but with its own threshold and time limit.
		if (Mathf.Abs(steer) < RaceConst.DRIFT_STOP_SMALL_STEER_VALUE) {
			driftSmallSteerTime += Time.deltaTime;
			if (driftSmallSteerTime > RaceConst.DRIFT_STOP_SMALL_STEER_TIME) {
				StopDrift(RaceConst.DRIFT_RESTART_TIME_ONTIMEUP, (int)RaceConst.VehicleDriftedStopReason.CONTROL);
			}
		} else {
			driftSmallSteerTime = 0f;
		}
	}

	/// <summary> 漂移开始/结束: 轮胎声 </summary>
	protected virtual void OnDriftStateChanged() {
		if (sound != null) {
			sound.PlaySkid(driftState, 0.5f);
		}
	}
	#endregion

	#region Nitro
	/// <summary> 喷氮气: 极速和加速度提高; 已在喷时再喷为超级氮气 </summary>
	public virtual void FireNitro() {
		// Every call raises the level. Only the first two levels change the effects.
		nitroLevel++;
		carNitro = true;
		if (nitroLevel == 1) {
			EnableNitroEmitters(true);
			if (sound != null) {
				sound.PlayToolSound(SoundController.SoundType.AUDIO_USEN2O);
			}
			if (NitroShowNotify != null) {
				NitroShowNotify(true);
			}
		} else if (nitroLevel == 2) {
			ShowSuperNitro(true);
		}
	}

	/// <summary>
	/// Each call undoes one FireNitro call, and the level never goes below 0.
	/// </summary>
	public virtual void StopNitro() {
		if (nitroLevel <= 0) {
			return;
		}
		nitroLevel--;
		if (nitroLevel == 1) {
			ShowSuperNitro(false);
		} else if (nitroLevel == 0) {
			carNitro = false;
			EnableNitroEmitters(false);
			if (NitroShowNotify != null) {
				NitroShowNotify(false);
			}
		}
	}

	/// <summary> 超级氮气: 喷口火焰变为超级颜色 </summary>
	protected virtual void ShowSuperNitro(bool enable) {
		// Turning super off keeps the super colour while crashPower is at level 4.
		SetNitroColor(enable || crashPower == RaceConst.CRASH_POWER_LEVEL4 ? RaceConst.colorSuper : RaceConst.colorNitro);
	}

	private void EnableNitroEmitters(bool enable) {
		if (enable) {
			// The colour is set before the emitters are activated.
			SetNitroColor(crashPower == RaceConst.CRASH_POWER_LEVEL4 ? RaceConst.colorSuper : RaceConst.colorNitro);
		}
		for (int i = 0; i < nitroEmitters.Length; i++) {
			if (nitroEmitters[i] != null) {
				nitroEmitters[i].SetActive(enable);
			}
		}
	}

	private void SetNitroColor(Color c) {
		// With no nitro materials, colour changes are skipped.
		if (nitroMaterials == null) {
			return;
		}
		for (int i = 0; i < nitroMaterials.Length; i++) {
			if (nitroMaterials[i] != null) {
				nitroMaterials[i].color = c;
			}
		}
	}
	#endregion
}
