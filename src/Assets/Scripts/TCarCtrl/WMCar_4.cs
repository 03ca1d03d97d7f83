/*
 * Runs the player's car. It turns input into throttle, steering and drift, and adds a steering
 * assist toward the next target point. It also scores drift distance with a multiplier, and on
 * body collisions plays crash sounds and crash fire and handles head-on strikes on traffic cars.
 * Setup builds the sound, effect, prop and camera helpers. Reset and RecoverFromCrashed return the
 * car to a known state: RecoverFromCrashed places it on the road near the back waypoint and starts
 * a ghost flash, during which Flash toggles render layers on a timer. Finishing the race, or
 * calling EnableAutoDrive(true), switches to the base auto-driver and disables this component.
 */
using UnityEngine;

public class WMCar_4 : WMCar {
	public UserControlInput userInput;
    float stopTime;
    float steerFirst;
    bool savedDriftState;
    Vector3 lastPosition;
    float currentDriftScore;
    int currentDriftScoreFactor;
    float savedCrashTime;

	public override void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
        // Uses the vehicle's carId as the id instead of the id argument.
        base.Setup(info.carId, info, raceMgr, autoDrive);
        enableBackwards = true;

		SetupSoundManager();
		SetupSkidmarks();
		SetupCrashFire();
		SetupEatNitro();
		SetupEatCoin();
		SetupMagnentParticle();
		SetupEatRandomProp();
		SetupStockedProps();
		RaceConst.Setup(info);
        SetupCameraPoint ();
		SetupImactFire ();
        // The shield mask is built only in Servival mode, the same mode in which
        // DecreaseShieldLevel is called.
        if (RaceManager.levelConfig.mode == (int)RaceConst.RaceMode.Servival)
        {
            SetupShieldMask();
        }
        SetupHeadBox ();
		// The emitter object is activated so its ParticleEmitters can be collected, then emission
		// is switched off.
		crashEmitter.SetActive(true);
		crashParticleEmitters = crashEmitter.GetComponentsInChildren<ParticleEmitter>();
		IsCrashFireOn = false;
	}

    ParticleEmitter[] crashParticleEmitters;
	/// <summary>
	/// Local crash-fire positions on the body. The side is picked by the sign of the contact
	/// point's local x.
	/// </summary>
	static Vector3 leftPosition = new Vector3(-1.2f, 0.5f, 1f);
	static Vector3 rightPosition = new Vector3(1.2f, 0.5f, 1f);
	GameObject particleImpactFire;
	static Vector3 leftPositionImpact = new Vector3(-0.6f, 0.4f, 2.4f);
	static Vector3 rightPositionImpact = new Vector3(0.6f, 0.4f, 2.4f);
    [HideInInspector]
    public Transform cameraPoint;
	void SetupImactFire()
	{
		GameObject newGameObject = (GameObject)Object.Instantiate(raceMgr.particleImpactFire);
		newGameObject.transform.parent = bodyTransform;
		// Rotated 180° about Y, so the effect points backward relative to the body.
		newGameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		particleImpactFire = newGameObject;
	}

    /// <summary>
    /// The getter reads only the first emitter, so the emitter array must not be empty. The setter
    /// re-activates the emitter object when turning emission on, since Reset deactivates it.
    /// </summary>
    bool IsCrashFireOn{
        get{
            return crashParticleEmitters[0].emit;
        }
        set{
            if (value && !crashEmitter.activeSelf) {
                crashEmitter.SetActive (true);
            }
            for (int i = 0; i < crashParticleEmitters.Length; i++)
            {
                crashParticleEmitters[i].emit = value;
            }
        }
    }

    public override void Reset(Quaternion rotation, Vector3 position)
    {
        base.Reset(rotation, position);
        // Returns control to the player and restarts the grace countdown before NeedReset can
        // report true again.
        EnableAutoDrive(false);
		needResetTime = RaceConst.NEEDRESET_STARTTIME;
        ResetShieldLevel();
        crashEmitter.SetActive(false);
        IsCrashFireOn = false;
        ResetStockedProps();
        StopFlashCar();
        ShowShieldMask(false);
        HideBrakingSmoke();
        StopImpactFire();
    }

    void SetupCameraPoint()
    {
        cameraPoint = new GameObject("cameraPoint").transform;
        cameraPoint.parent = bodyTransform;
        // Places the point ahead of the body center by 30% of the front wheels' local z offset.
        cameraPoint.localPosition = new Vector3(0f, 0f, frontWheelCenter.z * 0.3f);
        cameraPoint.localEulerAngles = Vector3.zero;
    }

    void SetupSoundManager()
    {
        if (raceMgr.sound != null)
        {
            raceMgr.sound.Setup(raceMgr.Resource, this);
            sound = raceMgr.sound;
            // The shared sound object is parented to the car camera at local zero, so it follows
            // the camera.
            raceMgr.sound.transform.parent = raceMgr.carCamera.transform;
            raceMgr.sound.transform.localPosition = Vector3.zero;
        }
    }
	
	void LateUpdate()
    {
        // OnCollisionStay resets this each contact frame. Crash fire therefore stops 0.5 s after
        // body contact ends, or earlier if speed drops below CRASH_SPEED_MIN.
        stopTime += Time.deltaTime;
        if (IsCrashFireOn)
        {
            if (carSpeedKM < RaceConst.CRASH_SPEED_MIN || stopTime > 0.5f)
            {
                IsCrashFireOn = false;
            }
        }

        if (driftState)
        {
            // Distance is added only from the second drifting frame onward. The first frame only
            // records lastPosition, so a stale position from an earlier drift is never counted.
            if (savedDriftState)
            {
                currentDriftScore += Vector3.Magnitude(carTransform.position - lastPosition) * RaceConst.DRIFT_ACHIVEMENT_FACTOR;
                UpdateDriftScoreFactor();
                raceMgr.raceUI.ShowDriftNum((int)(currentDriftScore), currentDriftScoreFactor);
            }
            lastPosition = carTransform.position;
        }
        else
        {
            // Time spent out of a drift, compared with driftRestartTime before a new drift may
            // start.
            driftRestartTimeCounter += Time.deltaTime;
        }
        savedDriftState = driftState;

        UpdateStockedProps();
        // Counts down the coin effect and calls EatACoinEnd once, on the frame it reaches zero.
        if (coinTimeInterval > 0f)
        {
            coinTimeInterval -= Time.deltaTime;
            if (coinTimeInterval <= 0f)
            {
                EatACoinEnd();
            }
        }
    }

    /// <summary>
    /// Multiplier steps: 1 below STEP1, 2 from STEP1, and 3 from STEP2.
    /// </summary>
    protected void UpdateDriftScoreFactor()
    {
        if (currentDriftScore >= RaceConst.DRIFT_ACHIVEMENT_STEP2)
        {
            currentDriftScoreFactor = 3;
        }
        else if (currentDriftScore >= RaceConst.DRIFT_ACHIVEMENT_STEP1)
        {
            currentDriftScoreFactor = 2;
        }
        else
        {
            currentDriftScoreFactor = 1;
        }
    }

    /// <summary>
    /// Callback given to HideDriftNum, which banks the score into the register. The running score
    /// is cleared only if no new drift has begun, because a new drift has already reset it and is
    /// accumulating again.
    /// </summary>
    protected void OnAddDriftScore(GameObject go, float score)
    {
        register.driftDistance += score;
        if (!driftState)
        {
            currentDriftScore = 0f;
        }
    }

    protected override void OnDriftStateChanged()
    {
        if (driftState)
        {
            currentDriftScore = 0f;
            currentDriftScoreFactor = 1;
        }
        else
        {
            // Drifts below the minimum are dropped, with a null callback and a score of 0. The
            // multiplier and the random sound (type 29 or 30) apply only when the drift ended by
            // CONTROL; any other reason banks the raw score.
            if (currentDriftScore >= RaceConst.DRIFT_ACHIVEMENT_MIN)
            {
                if (driftStopReason == (int)RaceConst.VehicleDriftedStopReason.CONTROL)
                {
                    raceMgr.sound.PlayToolSoundSync((SoundController.SoundType)(29 + UnityEngine.Random.Range(0, 2)));
                }
                float score = driftStopReason == (int)RaceConst.VehicleDriftedStopReason.CONTROL? currentDriftScore * currentDriftScoreFactor : currentDriftScore;
                raceMgr.raceUI.HideDriftNum(OnAddDriftScore, driftStopReason, (int)score);
            }
            else
            {
                raceMgr.raceUI.HideDriftNum(null, driftStopReason, 0);
            }
        }
    }
    
	protected float strikeSpeedKM;
    protected Vector3 strikeSpeed;
    protected TCar strikeCar;
    protected float lastStrikeTime;
	/// <summary>
	/// Runs 0.1 s after a head-on hit on a traffic car. It proceeds only if speed dropped by at
	/// least 10 km/h since the hit and 3 s of real time have passed since the last strike. Example:
	/// hit at 120 and now at 105, a drop of 15, so it proceeds.
	/// </summary>
	protected void StrikeATrafficCar()
	{
		if (strikeSpeedKM - carSpeedKM < 10f || (Time.realtimeSinceStartup - lastStrikeTime) < 3f)
		{
			return;
		}
		StrikeCar((WMCar_5)this.strikeCar, Vector3.zero, Vector3.zero);
        if (RaceManager.levelConfig.mode == (int)RaceConst.RaceMode.Servival)
        {
            DecreaseShieldLevel(strikeCar);
        }
        this.strikeCar = null;
        lastStrikeTime = Time.realtimeSinceStartup;
	}

    public override int StrikeCar(WMCar_5 car, Vector3 point, Vector3 forceSum)
    {
        int result = base.StrikeCar(car, point, forceSum);
		// Shows impact fire on the side where the struck car's body lies. CancelInvoke first, so a
		// repeated strike restarts the 0.7 s timer instead of ending early.
		if (result > 0 && crashPower < 3) {
			Vector3 localPosition = carTransform.InverseTransformPoint(car.bodyTransform.position);
			particleImpactFire.transform.localPosition = ((localPosition.x > 0f)? rightPositionImpact : leftPositionImpact);
			CancelInvoke ("StopImpactFire");
			particleImpactFire.SetActive (true);
			Invoke ("StopImpactFire", 0.7f);
		}
        return result;
    }

	protected void StopImpactFire()
	{
		particleImpactFire.SetActive (false);
	}

    void OnCollisionEnter(Collision collInfo)
    {
        // Only the first contact, scanning from the last, whose own collider is named "Collider"
        // is handled; the method returns after it.
        for (int i = collInfo.contacts.Length - 1; i >= 0; i--)
        {
            if (collInfo.contacts[i].thisCollider.name.Equals("Collider"))
            {
                Vector3 localPoint = carTransform.InverseTransformPoint(collInfo.contacts[i].point);
                GameObject go = collInfo.contacts[i].otherCollider.gameObject;
                int layer = go.layer;
                if (layer == RaceConst.LAYER_ROADSIDE || layer == RaceConst.LAYER_TRAFFICCAR || layer == RaceConst.LAYER_CAR)
                {
                    if (driftState)
                    {
                        StopDrift(1f, (int)RaceConst.VehicleDriftedStopReason.OTHER);
                    }
                }
                if (layer != RaceConst.LAYER_ROAD && layer != RaceConst.LAYER_GROUND)
                {
					if (layer == RaceConst.LAYER_Barricade)
					{
                        // The barricade's object name must parse as an integer, otherwise
                        // Convert.ToInt32 throws.
                        BarricadeManager.instance.Strike(System.Convert.ToInt32(go.name));
					}
                    if (sound != null && layer != RaceConst.LAYER_ROADSIDE)
                    {
                        // Volume: relative speed times 0.08, clamped to 1 (full at 12.5), times
                        // the clamped 0.3 + |cosine| between the impact direction and the contact
                        // normal, then mapped to 0.5–1. Example: speed 10 head-on gives 0.8, then
                        // 0.9.
                        float value = Mathf.Clamp01(collInfo.relativeVelocity.magnitude * 0.08f);
                        value *= Mathf.Clamp01(0.3f + Mathf.Abs(Vector3.Dot(collInfo.relativeVelocity.normalized, collInfo.contacts[0].normal)));
                        value = value * 0.5f + 0.5f;
                        sound.PlayCrash(layer, value);
                    }
                    if (go.layer == RaceConst.LAYER_TRAFFICCAR && isHeadStrike)
                    {
                        if (carSpeedKM >= RaceConst.STRIKE_SPEED_MIN)
                        {
							strikeCar = go.transform.parent.parent.GetComponent<TCar>();
                            // Schedules a strike only when the two cars face opposite ways
                            // (forward dot < 0). The speed at impact is stored so
                            // StrikeATrafficCar can measure the drop.
                            if (strikeCar.enabled && Vector3.Dot(carTransform.forward, strikeCar.carTransform.forward) < 0f)
                            {
                                strikeSpeedKM = carSpeedKM;
                                strikeSpeed = velocity;
                                Invoke("StrikeATrafficCar", 0.1f);
                            }
                        }
                        else if(RaceManager.levelConfig.mode == (int)RaceConst.RaceMode.Impact)
                        {
                            raceMgr.raceUI.ShowStatusText(i18n.GetString(240));
                        }
                    }
                    // Crash fire needs the car moving forward in local space and above
                    // CRASH_SPEED_MIN. stopTime is reset so LateUpdate does not switch it off
                    // straight away.
                    if (relativeVelocity.z > 0f && carSpeedKM > RaceConst.CRASH_SPEED_MIN)
                    {
                        crashEmitter.transform.localPosition = (localPoint.x > 0f? rightPosition : leftPosition);
                        IsCrashFireOn = true;
                        stopTime = 0f;
                    }
                }
                return;
            }
        }
    }

    /// <summary>
    /// With 3 lives or fewer, shows the danger warning, flashes the car and clears the warning
    /// after 1 s. Otherwise shows the shield mask and plays the shield-break animation after 1 s.
    /// </summary>
    private void DecreaseShieldLevel(TCar tcar)
    {
        if (register.lifeCount <= 3) {
            ShowDangrous(true);
            FlashCar();
            Invoke ("RecoverFromStrike", 1f);
        } else {
            ShowShieldMask(true);
            Invoke("ShowShieldAnimation", 1f);
            raceMgr.raceUI.ShowStatusText(i18n.GetString(242));
        }
    }

	protected void ShowShieldAnimation()
	{
        sound.PlayToolSound(SoundController.SoundType.AUDIO_SHIELDBREAK);
		((Eq_ShieldPlane)this.eqStandingPlane).PlayAnimation(true);
		this.RecoverFromStrike();
		base.Invoke("StopShieldAnimation", 0.5f);
	}
	protected void StopShieldAnimation()
	{
		((Eq_ShieldPlane)this.eqStandingPlane).PlayAnimation(false);
	}
	protected override void RecoverFromStrike()
	{
		if (!this.IsStrikeToDeath())
		{
			this.ShowDangrous(false);
		}
	}

    public void RecoverFromDeath()
    {
        // Restores normal time scale before respawning, in case time was slowed or stopped.
        Time.timeScale = 1f;
        ShowDangrous(false);
        RecoverFromCrashed();
    }

    protected void ShowDangrous(bool show)
    {
        raceMgr.raceUI.ShowDangrous(show);
    }

    private void ResetShieldLevel()
    {
        raceMgr.raceUI.ShowDangrous(false);
    }

    void OnCollisionStay(Collision collInfo)
    {
		for (int i = collInfo.contacts.Length - 1; i >= 0; i--)
		{
			if (collInfo.contacts[i].thisCollider.name.Equals("Collider"))
			{
				stopTime = 0f;
				return;
			}
		}
    }

    void OnCollisionExit(Collision collInfo)
    {
        for (int i = collInfo.contacts.Length - 1; i >= 0; i--)
        {
            if (collInfo.contacts[i].thisCollider.name.Equals("Collider"))
            {
                if (IsCrashFireOn)
                {
                    IsCrashFireOn = false;
                }
                return;
            }
        }
    }

	public void EnableAutoDrive(bool enable)
	{
		autoDrive = enable;
		// topSpeed is switched both ways. Only the enable path disables this component, sets
		// rigidbody drag to 2, turns gravity off and shows braking smoke.
		topSpeed = (enable? RaceConst.AUTO_DRIVE_SPEED : register.vehicle.engineData.topSpeed);
		if (enable) {
			enabled = false;
			carRigidbody.drag = 2f;
			carRigidbody.useGravity = false;
            ShowBrakingSmoke();
        }
	}

    public override void OnRaceFinished()
    {
        if (driftState)
        {
            StopDrift(0f, 0);
        }
        // Banks any remaining drift score with its multiplier, then clears it so it cannot be
        // counted twice.
        if (currentDriftScore >= RaceConst.DRIFT_ACHIVEMENT_MIN)
        {
            OnAddDriftScore(null, currentDriftScore * currentDriftScoreFactor);
        }
        currentDriftScore = 0f;
        EnableAutoDrive(true);
    }

    protected override void OnBodyDead()
    {
        raceMgr.Finished(RaceConst.RACE_FINISHED_NOLIFE);
    }

	public override void CheckFinish(int dir)
    {
		if (register.finished) {
			return;
		}
		RaceRegister.LapStatus status = register.CheckFinished(dir);
		if (status == RaceRegister.LapStatus.Finished)
		{
			raceMgr.Finished(RaceConst.RACE_FINISHED_SUCCESS);
		} else if(status == RaceRegister.LapStatus.NewLap) {
			raceMgr.NewLap(register.currentLap);
		}
	}

	protected override bool IsCarCrashed()
	{
		// Euler angles are 0–360. A roll or pitch between 70 and 320 counts as tipped: more than
		// 70° one way or more than 40° the other. For example, roll 330 is fine and roll 300 is
		// tipped.
		if ((carTransform.localEulerAngles.z > 70f && carTransform.localEulerAngles.z < 320f) || (carTransform.localEulerAngles.x > 70f && carTransform.localEulerAngles.x < 320f))
		{
			resetTime += Time.deltaTime;
		}
		else
		{
			resetTime = 0f;
		}
		// Triggers a recovery when airborne after the NOCRASH_TIME grace since the last recovery,
		// or after more than 2 s tipped.
		if ((!isGrounded && Time.time > noCrashTime + RaceConst.NOCRASH_TIME) || resetTime > 2f)
		{
			RecoverFromCrashed();
			return true;
		}
		return false;
	}
	
	protected float needResetTime = RaceConst.NEEDRESET_STARTTIME;
	public override bool NeedReset()
	{
		// Once the start countdown runs out, reset is requested when the car is not paused and not
		// auto-driven and is either moving backward or below NEEDRESET_SPEED.
		if (needResetTime > 0f) {
			needResetTime -= Time.deltaTime;
		}
		return (!paused && !autoDrive && (relativeVelocity.z < 0f || carSpeedKM < RaceConst.NEEDRESET_SPEED) && needResetTime <= 0f);
	}

    protected override void DamagedByStrike(WMCar other)
    {
        ShowDangrous(true);
        RecoverFromCrashed();
        Invoke("HideDangrous", 1f);
    }

	protected void HideDangrous()
	{
        ShowDangrous(false);
	}

	public override void RecoverFromCrashed()
	{
		needResetTime = RaceConst.NEEDRESET_STARTTIME;
		// Kept kinematic while it is teleported, then velocities are zeroed once it is released.
		carRigidbody.isKinematic = true;
		// Progress past the back waypoint. Drop points are tried at that distance divided by i (i
		// = 1 to 9), each ray cast from 3 units up and reaching 100 units down onto the road mask.
		// Example: 40 tries 40, 20, 13.3 and so on. If none of them hits the road, the car stays
		// on the waypoint.
		float distanceFromStart = register.currentDistance - way.GetWaypointDistance(backWpItem);
		carTransform.position = backWpItem.t.position;
		for (int i = 1; i < 10; i++)
		{
			Vector3 origin = backWpItem.t.position + backWpItem.t.forward * distanceFromStart / (float)i + Vector3.up * 3f;
            RaycastHit raycastHit;
            if (Physics.Raycast(origin, -Vector3.up, out raycastHit, 100f, RaceConst.LAYER_ROAD_MASK))
            {
                carTransform.position = raycastHit.point;
                break;
            }
        }
		carTransform.rotation = backWpItem.t.rotation;
		resetTime = 0f;
		carRigidbody.maxAngularVelocity = 0f;
		carRigidbody.isKinematic = false;
		carRigidbody.velocity = Vector3.zero;
		carRigidbody.angularVelocity = Vector3.zero;
		// Starts the airborne grace period checked by IsCarCrashed.
		noCrashTime = Time.time;
        FlashCar ();
    }

    public void FlashCar()
	{
        StopRandomProperty();
        ResetStockedProps();
        flashCount = 1;
		EnableVisibleLayer_Ghost (true);
        // Flash runs every 0.3 s after 0.5 s. With flashCount starting at 1 it makes 9 layer
        // toggles before stopping itself.
        base.InvokeRepeating("Flash", 0.5f, 0.3f);
	}

	public void StopFlashCar()
	{
		// Skips ahead to count 9, so one Flash call sets the car layer, reaches 10, cancels the
		// repeat and turns ghost visibility off.
		if (flashCount >= 1 && flashCount < 10) {
			flashCount = 9;
			Flash ();
		}
	}

    /// <summary>
    /// Static, so the count is shared by every WMCar_4 instance.
    /// </summary>
    static int flashCount = 0;
	protected void Flash()
	{
		// Odd counts show the car layer and even counts the ghost layer. MeshRenderers are
		// collected once, on first use.
		int layer = ((flashCount % 2 == 1)? RaceConst.LAYER_CAR : RaceConst.LAYER_GHOST);
		if (renders == null) {
			renders = carObject.GetComponentsInChildren<MeshRenderer>();
		}
		for (int i = 0; i < renders.Length; i++) {
			renders[i].gameObject.layer = layer;
		}
		flashCount++;
        if (flashCount == 10)
        {
            CancelInvoke("Flash");
            EnableVisibleLayer_Ghost(false);
        }
	}

    MeshRenderer[] renders;
	protected override void UpdateCarControl()
    {
        if (autoDrive) {
			base.UpdateCarControl();
			return;
		}
		accelKey = userInput.AccelKey;
		steerFirst = userInput.CarSteer;
		Steer(steerFirst);
		carHandBrake = (carBrake = false);
		if (!driftState)
		{
			// A drift starts only with drift input, speed above DRIFT_ENABLE_SPEED and enough time
			// out of the last drift.
			if (userInput.CarDrift && carSpeedKM > RaceConst.DRIFT_ENABLE_SPEED && driftRestartTimeCounter > this.driftRestartTime)
			{
				StartDrift();
			}
		}
		else
		{
			UpdateDriftNoSteerTime(carSteer);
		}
        // Steering assist: the heading error to the aim point, clamped to ±1 of the steer limit
        // and scaled by steerHelperFactor, is added to the steer left by the player's input.
        if (!register.reverse)
        {
            localTarget = carTransform.InverseTransformPoint(probaleTarget);
            targetAngle = Mathf.Atan2(localTarget.x, localTarget.z) * 57.29578f;
            float steerScale = targetAngle / currentMaxSteerAngle;
            if (steerScale > 1f)
            {
                steerScale = 1f;
            }
            else if (steerScale < -1f)
            {
                steerScale = -1f;
            }
            Steer(carSteer + steerScale * steerHelperFactor);
            if (driftState)
            {
                // The camera forward's x/z ratio in car space, the tangent of the camera's yaw
                // relative to the car, is fed to drift steering timing.
                Vector3 local2 = carTransform.InverseTransformDirection(raceMgr.carCamera.myTransform.forward);
                UpdateDriftSmallSteerTime(local2.x / local2.z);
            }
        }
	}

	protected override void ShowSuperBoost (bool enable)
	{
		raceMgr.raceUI.ShowSuperProp(enable? RaceConst.RandomProperty.POWER : RaceConst.RandomProperty.NONE);
	}
	
	protected override void ShowSuperMagnet (bool enable)
	{
		// While the power boost is active, the magnet does not replace the power display.
		if (superPowerBoost) {
			return;
		}
		raceMgr.raceUI.ShowSuperProp(enable? RaceConst.RandomProperty.MANGENT : RaceConst.RandomProperty.NONE);
	}
	
	protected override void ShowSuperNitro (bool enable)
	{
		raceMgr.raceUI.ShowSuperProp(enable? RaceConst.RandomProperty.NITRO : RaceConst.RandomProperty.NONE);
	}

	float n2oStartDistance;
	public override void FireNitro ()
	{
		// The start point is recorded only when nitro is not already on, so re-firing keeps the
		// original start.
		if (!carNitro) {
			n2oStartDistance = register.leftDistance;
		}
		base.FireNitro ();
	}
	
	public override void StopNitro ()
	{
		base.StopNitro ();
		// Once nitro is off, the leftDistance covered since it started is added. Example: 800 at
		// start and 650 at stop adds 150.
		if (!carNitro) {
			register.n2oDistance += n2oStartDistance - register.leftDistance;
		}
	}
}
