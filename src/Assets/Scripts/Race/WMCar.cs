/*
 * Drives one race car on top of its base class, adding race bookkeeping, pickups, collision-layer
 * switching, visual effects and timed props. Setup must run before the first Update, because it
 * builds the RaceRegister, the equipment plane and the random props that later calls use, and it
 * saves the starting crash power. Each unpaused, uncrashed Update runs the base update, copies lap
 * and distance data into the register, then advances the four random props. Trigger entries are
 * routed by the other collider's layer to barricade strikes, prop and coin pickups, car strikes
 * and checkpoints. Crash power 3 is a super state that turns on a shield trigger, a higher
 * collider layer, a particle effect and nitro together.
 */
using System;
using UnityEngine;

public class WMCar : WMCar_6
{
	/// <summary>
	/// Slots in visibleLayers. When several slots are enabled, the higher index wins, and slot 0
	/// always holds the normal racing-car layer.
	/// </summary>
	private const int LAYER_POWER4 = 1;
	private const int LAYER_GHOST = 2;
	private const int LAYER_COUNT = 3;

	/// <summary>
	/// Unity layer numbers. They are compared with the layer of a touched collider, and assigned to
	/// the car's own collider, head box and crash box.
	/// </summary>
	private const int LAYER_ID_COLLECTABLE_BOX = 12;
	private const int LAYER_ID_COIN = 13;
	private const int LAYER_ID_RACING_CAR = 14;
	private const int LAYER_ID_HEAD_STRIKE = 16;
	private const int LAYER_ID_POWER4_CAR = 26;
	private const int LAYER_ID_BARRICADE = 27;
	private const int LAYER_ID_RING = 28;
	private const int LAYER_ID_STRIKABLE_BOX = 30;
	private const int LAYER_ID_GHOST = 31;

	/// <summary>
	/// Indexes into randomProps; SetupRandomProp fills the array by these indexes, not in creation
	/// order.
	/// </summary>
	private const int PROP_MAGNET = 0;
	private const int PROP_SHADOW = 1;
	private const int PROP_NITRO = 2;
	private const int PROP_SUPER = 3;
	private const int PROP_COUNT = 4;

	public CarInfo carInfo;
	public int carId;
	public RaceRegister register;
	public Equipment eqStandingPlane;
	
	/// <summary>
	/// magnetLevel is 1 after the first FireMagnet and 2 after a second one while the magnet is
	/// active. EatACoin adds magnetLevel coins per coin while magnet is set.
	/// </summary>
	public bool magnet;
	protected int magnetLevel;
	
	/// <summary>
	/// Set when EnableSuperMode is called while already at crash power 3, so that DisableSuperMode
	/// drops only the boost instead of restoring savedCrashPower.
	/// </summary>
	protected bool superPowerBoost;
	protected int savedCrashPower;
	
	protected ParticleSystem emitterEatCoin;
	protected GameObject particleEatCoin;
	protected GameObject particleMagnent;
	protected GameObject ringsEmiiter;
	protected GameObject particleEatRandomProp;
	protected GameObject particleSmoke;
	protected GameObject prefabShield;
	protected GameObject headBox;
	
	/// <summary>
	/// Slot 0 is fixed to the racing-car layer; slots 1 and 2 hold a layer ID or 0 for off. The
	/// array has four slots, so the downward search in SwitchLayerTo, which starts at index
	/// LAYER_COUNT, stays in range.
	/// </summary>
	protected int[] visibleLayers = new int[] {LAYER_ID_RACING_CAR, 0, 0, 0};
	protected int currentVisibleLayer;
	protected float coinTimeInterval;
	
	protected bool isHeadStrike = false;
	
	private GameObject crashBoxCollider;
	private GameObject particleSuper;
	
	/// <summary>
	/// Set by EatAProp and cleared only by FinishedRandomProperty for the current prop.
	/// </summary>
	public bool inPropProcessing = false;
	private RandomProp[] randomProps;
	public RandomProp currentProperty;
	
	
	public  Prop_Nitro stockNitro;
	public  Prop_Super stockSuper;
	public  Prop_Magnet stockMagnet;
	
	public override void Update ()
	{
		if(!paused)
		{
		    // A crashed car skips the base update, the register refresh and the prop timers, so
		    // prop durations do not run down while crashed.
		    if(IsCarCrashed())
		    {
			    return;
			}
		
		    base.Update ();
		    UpdateRegisterInformation();
		    UpdateRandomPropertyProgress();
		}	
	}
	
	/// <summary>
	/// Battle levels give AI cars a name plane. Otherwise AI cars in mode 0 get a standing plane
	/// and the player in mode 4 gets a shield plane. Every other case leaves eqStandingPlane null,
	/// and UpdateStandingPlane then does nothing.
	/// </summary>
	void CreateEquipment (VehicleInfo info)
	{
		SetupFireNitro();
		
		if(RaceManager.levelConfig.info.IsBattleLevel)
		{
			if (autoDrive)
				eqStandingPlane = new Eq_NamePlane(this, raceMgr);
		}
		else
		{	
			if(autoDrive)
			{
				if(RaceManager.levelConfig.mode == 0)
				     eqStandingPlane = new Eq_StandingPlane(this, raceMgr);
			}
			else 
			{
				if(RaceManager.levelConfig.mode == 4)
				     eqStandingPlane = new Eq_ShieldPlane(this, raceMgr);
			}
		}

	}

	public virtual void Setup (int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
		this.carId = id;
		this.carInfo = info.carInfo;
		this.name = info.namePlayer;
		this.isHero = !autoDrive;
		InitRaceCar (raceMgr, info.engineData, autoDrive);
		
		// Reads way.reachCounter, so way must already be set when this line runs.
		register = new RaceRegister(info, way.reachCounter);
		
		CreateEquipment(info);
		SetupRandomProp();
		// Fills the register once so its distances are valid before the first Update.
		UpdateRegisterInformation();
		SetCrashPower(info.engineData.crashPower);
		// Read after SetCrashPower so it holds the engine's crash power, which DisableSuperMode
		// restores later.
		savedCrashPower = crashPower;
	}
	
	protected void SetupSkidmarks ()
	{
		GameObject obj = (GameObject)GameObject.Instantiate(raceMgr.hSkidMarks);
		skidmarks = obj.GetComponent<Skidmarks>();
		skidSmoke = obj.GetComponentInChildren<ParticleEmitter>();
	}
	
	/// <summary>
	/// Called from OnRaceStart. The smoke follows the body and is removed three seconds later
	/// through Invoke, which finds the method by its name string.
	/// </summary>
	protected void ShowBrakingSmoke()
	{	
		particleSmoke = (GameObject)GameObject.Instantiate(raceMgr.particleSmoke, carTransform.position, carTransform.rotation);
		particleSmoke.transform.parent = bodyTransform;
		Invoke("HideBrakingSmoke", 3f);
	}
	
	protected void HideBrakingSmoke()
	{
		if(particleSmoke != null)
		{
		    GameObject.Destroy(particleSmoke);
		    particleSmoke = null;
		}
	}
	
	protected void SetupCrashFire ()
	{
		GameObject obj = (GameObject)GameObject.Instantiate(raceMgr.crashEmitter);
		obj.transform.parent = bodyTransform;
		obj.transform.localEulerAngles = new Vector3(0, 180, 0);
		crashEmitter = obj;
	}
	

	protected void SetupMagnentParticle ()
	{
		// Spawned 0.2 units above the body along its up axis.
		particleMagnent = (GameObject)GameObject.Instantiate(raceMgr.particleMagnent,  bodyTransform.position + bodyTransform.up * 0.2f,bodyTransform.rotation);
		particleMagnent.transform.parent = bodyTransform;
	}

	public override void Reset (Quaternion rotation, Vector3 position)
	{
		base.Reset(rotation, position);
		
		register.Reset();
		
		ResetRandomProp();
		
		UpdateRegisterInformation ();
		
		// CancelInvoke drops any pending delayed stop or hide. The stop and hide calls after it
		// therefore run directly, so no effect is left showing.
		CancelInvoke();
		StopNitroEatParticle();
		StopPropEatParticle();
		HideBrakingSmoke();
		isHeadStrike = false;
	}

	/// <summary>
	/// Example: with RoadDistance 1000, currentLap 1, reachCounter 0 and currentDistance 250,
	/// passDistance is 1250. With 3 circles, leftDistance is 3000 − 1250 = 1750.
	/// </summary>
	private void UpdateRegisterInformation ()
	{
		register.UpdateCurrentTime ();
		// A negative cosAngle marks the car as driving the wrong way.
		register.reverse = (cosAngle < 0);
		register.currentDistance = currentDistance;
		register.passDistance = way.RoadDistance * (register.currentLap + register.reachCounter) + register.currentDistance;
		register.leftDistance = way.RoadDistance * RaceManager.levelConfig.circles - register.passDistance;
	}

	/// <summary>
	/// Once the register reports finished, later calls are ignored. OnRaceFinished fires only on a
	/// Finished status when the way does not let cars keep racing.
	/// </summary>
	public override void CheckFinish (int dir)
	{
		if (register.finished)
			return;
		
		RaceRegister.LapStatus status = register.CheckFinished(dir);
		if (status == RaceRegister.LapStatus.Finished && !way.continueOnRaceFinished)
			OnRaceFinished ();
	}

	/// <summary>
	/// Virtual hook for subclasses; this version only logs.
	/// </summary>
	public virtual void OnRaceFinished ()
	{
		Debug.Log("I'm finished the race:" + this.name);
	}
		
	public void EnableVisibleLayer_Power4(bool enable)
	{
		SwitchLayerTo(LAYER_POWER4, LAYER_ID_POWER4_CAR, enable);
	}

	public void EnableVisibleLayer_Ghost(bool enable)
	{
		SwitchLayerTo(LAYER_GHOST, LAYER_ID_GHOST, enable);
	}
	
	/// <summary>
	/// Enabling a slot moves the collider to it only when it is higher than the current slot.
	/// Disabling the current slot, or a higher one, searches downward for the highest non-zero
	/// slot; slot 0 is never zero, so the search always ends. Example: with power4 (1) and ghost
	/// (2) on, the collider is on layer 31. Turning ghost off scans 3 and 2, both 0, then stops at
	/// 1, so the layer becomes 26. Turning power4 off while ghost is on changes nothing.
	/// </summary>
	void SwitchLayerTo(int layer, int layerValue, bool on)
	{
		visibleLayers[layer] = on ? layerValue : 0;
		if(on)
		{
		    if(currentVisibleLayer < layer)
			{
			    currentVisibleLayer = layer;
			    carCollider.layer = visibleLayers[layer];
			}
		}
		else
		{
		    if(layer >= currentVisibleLayer)
			{
			    // find next visible layer
			    for(int i = LAYER_COUNT; i >= 0; i--)
				{
				    if(visibleLayers[i] != 0)
					{
					    currentVisibleLayer = i;
						carCollider.layer = visibleLayers[i];
						break;
					}
				}
			}
		}
	}	
	
	/// <summary>
	/// Besides the layer switch, swaps the body to the ghost materials or back to bodyMaterials. It
	/// also moves the head box between the ghost and strikable layers, so other cars' head-strike
	/// checks see it or not.
	/// </summary>
	public void EnableGhost(bool enable)
	{
		EnableVisibleLayer_Ghost(enable);
		if(enable)
		{
			if(sound != null)
			     sound.PlayToolSound( SoundController.SoundType.AUDIO_USEGHOST);
			
			carBody.renderer.sharedMaterials = MaterialFactory.getGhostMaterials();
			if(headBox != null) 
			    headBox.layer = LAYER_ID_GHOST;
		}
		else
		{
			
			carBody.renderer.sharedMaterials = bodyMaterials;
			if(headBox != null)
			    headBox.layer = LAYER_ID_STRIKABLE_BOX;
		}
	}
	
	public void UpdateStandingPlane (Vector3 position)
	{
		if(eqStandingPlane != null)
		{
			// Only AI cars refresh their standing on the plane; every car with a plane updates its
			// position.
			if(autoDrive)	
				eqStandingPlane.UpdateStanding(register.standing);
			eqStandingPlane.UpdatePlanePosition(position);
		}
	}

	public virtual bool NeedReset ()
	{
		return false;
	}
	
	public bool RaceFinished
	{
		get { return register.finished;} 
	}
	
	protected void SetupShieldMask ()
	{
		prefabShield = (GameObject)GameObject.Instantiate(raceMgr.shieldMask);
		prefabShield.transform.parent = bodyTransform;
		// Chained assignment zeroes both the local position and the local rotation.
		prefabShield.transform.localPosition = prefabShield.transform.localEulerAngles = Vector3.zero;
	}
	
	public void ShowShieldMask (bool show)
	{
		if(prefabShield != null)
		    prefabShield.SetActive(show);
	}
	
	public void EatACoin ()
	{
		sound.PlayEatCoin();
		particleEatCoin.SetActive(true);
		coinTimeInterval = 0.5f;
		
		emitterEatCoin.Emit(1);
		// Example: with magnetLevel 2, each coin adds 2 to register.coins; without a magnet, each
		// coin adds 1.
		if(magnet)
		{
		    register.coins += magnetLevel;
		}
		else
		{
		    register.coins ++;
		}
		raceMgr.raceUI.ShowCoinNum(register.coins);
	}

	
	protected void EatACoinEnd ()
	{
		particleEatCoin.SetActive(false);
	}
	
	protected void SetupEatCoin ()
	{
		particleEatCoin = (GameObject)GameObject.Instantiate(raceMgr.particleEatCoin);
		particleEatCoin.transform.parent = bodyTransform;
		particleEatCoin.transform.localEulerAngles = Vector3.zero;
		// Sits half the body length forward along local z.
		particleEatCoin.transform.localPosition = new Vector3(0.0f, 0, bodySize.z * 0.5f);
		particleEatCoin.SetActive(false);
		
		// Only the ParticleSystem of this second instance is kept, so EatACoin can call Emit on
		// it.
		GameObject particle2 = (GameObject)GameObject.Instantiate(raceMgr.particleEatCoin2, particleEatCoin.transform.position, particleEatCoin.transform.rotation);
		particle2.transform.parent = bodyTransform;
		emitterEatCoin = particle2.GetComponentInChildren<ParticleSystem>();
	}
	
	void OnTriggerEnter (Collider other)
	{	
		// No pickups, strikes or checkpoints are handled after this car has finished.
		if(register.finished)
			return;
		
		int layer = other.gameObject.layer;
		switch (layer)
		{
		case LAYER_ID_BARRICADE: // hit barrier
			// The barricade's object name must be an integer string, because Convert.ToInt32
			// throws on any other text.
			BarricadeManager.instance.Strike(Convert.ToInt32(other.name));
			break;			
		case LAYER_ID_COLLECTABLE_BOX: 
			// Any random prop still running is reset before the new pickup takes effect.
			if(inPropProcessing)
			{
				StopRandomProperty();
			}
			if (other.CompareTag ("PropNitro")) 
			{
				if(sound)
				    sound.PlayToolSound(SoundController.SoundType.AUDIO_EATN2O);
				PlayNitroEatParticle(other.transform);
				EatAProp (RaceConst.PropItemType.NITRO);
			} 
			else 
			{
				if(sound)
				    sound.PlayToolSound(SoundController.SoundType.AUDIO_EATBOX);
				PlayPropEatParticle(other.transform);
				EatAProp (RaceConst.PropItemType.RANDOM);
			}
			raceMgr.Resource.propPointContainer.Eat(other.gameObject);
			break;
		case LAYER_ID_COIN:  // Coin
			// Only the player collects coins; AI cars drive through them.
			if(!autoDrive) 
			{
				EatACoin();
			    other.gameObject.SetActive(false); // remove this coin			
			}
			break;
		case LAYER_ID_HEAD_STRIKE:
			isHeadStrike = true;

			// The target car is found two parents above the head-strike collider.
			TCar target = other.transform.parent.parent.GetComponent<TCar>();			
			// A non-negative dot product means both cars face within 90 degrees of each other. The
			// strike therefore needs super power, or a same-direction hit at 100 km/h or more.
			if(crashPower == 3 || (Vector3.Dot(carTransform.forward, target.carTransform.forward) >= 0 && carSpeedKM >= 100 ))
			StrikeCar(target, Vector3.zero, RaceConst.VERY_BIG_SPEED);
			break;
		case LAYER_ID_RACING_CAR:
		case LAYER_ID_POWER4_CAR:
			if(other.transform.parent != null)
			    StrikeCar(other.transform.parent.parent.GetComponent<WMCar>(), Vector3.zero, RaceConst.VERY_BIG_SPEED);
			break;
		case LAYER_ID_RING: // 打到光圈
			// Only the player advances checkpoints.
			if(!autoDrive)
               raceMgr.NextCheckPoint(false);
			break;
		}
	}

	void OnTriggerExit (Collider other)
	{
		int layer = other.gameObject.layer;
		// Only leaving a head-strike collider clears the flag.
		if(layer == LAYER_ID_HEAD_STRIKE)
		{
			isHeadStrike = false;
		}	
	}
	
	protected void SetupFireNitro ()
	{
		GameObject emitter = null;
		// Only the player keeps nitro materials, one per nitro transform index, taken from the
		// renderer of each emitter's first child.
		if(!autoDrive)
		{
		if(nitroMaterials == null)
		    nitroMaterials = new Material[2];
		}
		for(int i = 0, imax = nitroTransforms.Length; i < imax; ++i)
		{
			// Null nitro transforms are skipped, so their emitter slots are not filled.
			if(nitroTransforms[i] != null)
			{
			    emitter = (GameObject)GameObject.Instantiate(raceMgr.nitroParticle,  nitroTransforms[i].position, nitroTransforms[i].rotation);
			    emitter.transform.parent = nitroTransforms[i];
				if(!autoDrive)
				    nitroMaterials[i] = emitter.transform.GetChild(0).gameObject.renderer.material;
			    nitroEmitters[i] = emitter;
			}
		}
	
	}
	
	protected void SetupHeadBox()
	{
		headBox = new GameObject("HeadBox");
		headBox.layer = LAYER_ID_STRIKABLE_BOX;
		headBox.transform.parent = bodyTransform;
		// Each row of headBoxPositions for carId gives the x scale (column 0), the local y (column
		// 1) and the local z (column 2).
		headBox.transform.localPosition = new Vector3(0, RaceConst.headBoxPositions[carId, 1], RaceConst.headBoxPositions[carId, 2]);
		
		headBox.transform.localScale = new Vector3(RaceConst.headBoxPositions[carId, 0], 1, 1);
		headBox.transform.localEulerAngles = Vector3.zero;
		BoxCollider bc = headBox.AddComponent<BoxCollider>();
		// A trigger, so it reports overlaps without pushing cars apart.
		bc.isTrigger = true;
	}
	
	protected void SetupEatNitro ()
	{
		ringsEmiiter = (GameObject)GameObject.Instantiate(raceMgr.nitroRings);
		ringsEmiiter.transform.parent = bodyTransform;
		ringsEmiiter.SetActive(false);
	}

	public void PlayNitroEatParticle (Transform t)
	{
		if(ringsEmiiter != null)
		{
    		Vector3 pos = t.position;
    		// Both pickup effects appear 0.7 units above the picked-up object and hide after 0.5
    		// s.
    		pos.y += 0.7f;
    		ringsEmiiter.transform.position = pos;
    		ringsEmiiter.SetActive(true);
    		Invoke("StopNitroEatParticle", 0.5f);
		}
	}

	public void StopNitroEatParticle ()
	{
		if(ringsEmiiter != null)
		    ringsEmiiter.SetActive(false);
	}
	
	protected void SetupEatRandomProp ()
	{
		particleEatRandomProp = (GameObject)GameObject.Instantiate(raceMgr.eatRandomProp);
		particleEatRandomProp.transform.parent = bodyTransform;
		particleEatRandomProp.SetActive(false);
	}

	public void PlayPropEatParticle (Transform t)
	{
		if(particleEatRandomProp != null)
		{
		    Vector3 pos = t.position;
		    pos.y += 0.7f;
		    particleEatRandomProp.transform.position = pos;
		    particleEatRandomProp.SetActive(true);
		    Invoke("StopPropEatParticle", 0.5f);
		}
	}

	public void StopPropEatParticle ()
	{
		if(particleEatRandomProp != null)
		    particleEatRandomProp.SetActive(false);
	}
	
	/// <summary>
	/// Player only. A second fire while the magnet is active upgrades it to level 2, tints the coin
	/// points orange and shows the super-magnet visual. Otherwise it starts level 1 with white coin
	/// points.
	/// </summary>
	public void FireMagnet ()
	{
		if(autoDrive)
			return;
			
		if(sound)
      		sound.PlayToolSound( SoundController.SoundType.AUDIO_USEMAGNET);
		if(magnet)
		{
			magnetLevel = 2;
			raceMgr.Resource.ChangeCoinpointColor(new Color(185 / 255.0f, 97 / 255.0f, 0.0f, 1.0f));
			ShowSuperMagnet(true);
		}
		else
		{
			magnet = true;
			magnetLevel = 1;
			raceMgr.Resource.ChangeCoinpointColor(Color.white);
			particleMagnent.SetActive(true);
		}
	}
	
	
	protected virtual void ShowSuperMagnet(bool enable)
	{ }
	
	/// <summary>
	/// Steps the magnet down one level per call: 2 goes to 1, and 1 turns it off. After a double
	/// fire, two stops are needed to clear it.
	/// </summary>
	public void StopMagnet ()
	{
		if(autoDrive)
			return;
				
		if(magnet)
		{
			if(magnetLevel > 1)
			{
				magnetLevel = 1;
				raceMgr.Resource.ChangeCoinpointColor(Color.white);
				ShowSuperMagnet(false);
			}
			else
			{
			    magnet = false;
				magnetLevel = 0;
			    particleMagnent.SetActive(false);
			}
		}
	}
		
	
	/// <summary>
	/// Only an attacker with crash power 3 has any effect, and a defender at 3 is immune. Returns 1
	/// for a hit that counts. Example in mode 4 with lifeCount 1: the count drops to 0 and the body
	/// dies, so DamagedByStrike is skipped but 1 is still returned.
	/// </summary>
	public override int StrikeByOther (WMCar other, Vector3 pos, Vector3 force)
	{
		int ret = 0;
		switch (other.crashPower)
		{
		    case 0:
		    case 1:
		    case 2:
			    break;
		    case 3:
			    if(crashPower != 3)
			    {
			        if(!IsStrikeToDeath())
			        {
				        DamagedByStrike(other);
			        }
   			        ret = 1;
			    }
			    break;				
		}
		return ret;
	}
	
	protected override void RecoverFromStrike ()
	{
		// Resets spin limits, re-enables this component and puts the collider back on the plain
		// racing-car layer.
		carRigidbody.maxAngularVelocity = 0.0f;
		carRigidbody.angularDrag = 1.0f;
		RecoverFromCrashed();
		
		this.enabled = true;
		carCollider.layer = LAYER_ID_RACING_CAR;
	}
	
	/// <summary>
	/// The crash box is made once, as a 10×2×15 trigger centred one unit above the body origin, and
	/// is only toggled after that.
	/// </summary>
	protected void EnableCrashShield (bool enable)
	{
		if(enable)
		{
			if(crashBoxCollider == null)
			{
			    crashBoxCollider = new GameObject();
			    crashBoxCollider.name = "CrashBox";
   			    crashBoxCollider.layer = LAYER_ID_STRIKABLE_BOX;
				
				Transform t = crashBoxCollider.transform;
				t.parent = bodyTransform;
				t.localPosition = Vector3.zero;
				t.localScale = Vector3.one;
				t.localEulerAngles = Vector3.zero;
			    
			    BoxCollider c = crashBoxCollider.AddComponent<BoxCollider>();
			    c.center = new Vector3(0.0f, 1.0f, 0.0f);
			    c.size = new Vector3(10, 2, 15);
			    c.isTrigger = true;
			}
			crashBoxCollider.SetActive(true);
		}
		else
		{
			if(crashBoxCollider != null)
			    crashBoxCollider.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Only moves into or out of level 3 have side effects: leaving 3 removes the shield, layer,
	/// effect and nitro, and entering 3 adds them. The early return stops a repeated level from
	/// running the setup twice.
	/// </summary>
	public void SetCrashPower (int level)
	{
		if(crashPower == level)
			return;
		
		int oldPower = crashPower;
		crashPower = level;
		switch(oldPower)
		{
		case 3:
		{
			EnableCrashShield(false);
			EnableVisibleLayer_Power4(false);
			PlaySuperEffect(false);
			StopNitro();
			break;
		}
		}
		switch(crashPower)
		{
		case 3:
		{
			EnableCrashShield(true);
			EnableVisibleLayer_Power4(true);
			PlaySuperEffect(true);
			FireNitro();
			break;
		}
		}
	}
	
	public void EnableSuperMode()
	{
		if(sound!=null)
		     sound.PlayToolSound( SoundController.SoundType.AUDIO_USEDASH);
		// Below 3 this enters super mode. At 3 it boosts instead, doubling the crash box, which
		// SetCrashPower created on entering level 3, and firing extra nitro.
		if(crashPower < 3)
		{
		    SetCrashPower(3);
			superPowerBoost = false;
		}
		else
		{
			superPowerBoost = true;
			crashBoxCollider.transform.localScale = new Vector3(2, 2, 2);
		    FireNitro();
			ShowSuperBoost(true);
		}
	}
	
	protected virtual void ShowSuperBoost(bool enable)
	{}
	
	public void DisableSuperMode()
	{
		// disable superpower only if the power is really super.
		if(crashPower == 3)
		{
			// The first call after a boost removes only the boost; a later call restores
			// savedCrashPower. If savedCrashPower is 3, SetCrashPower returns early and the car
			// stays super.
			if(superPowerBoost)
			{
				superPowerBoost = false;
				crashBoxCollider.transform.localScale = Vector3.one;
				StopNitro();
				ShowSuperBoost(false);
			}
			else
			{
				SetCrashPower(savedCrashPower);
			}
		}
	}
	
	public virtual int StrikeCar(WMCar_5 car, Vector3 point, Vector3 forceSum)
	{
		// Only AI-driven targets can be struck. Counts are added to destoryCars and shown on the
		// UI only for the player.
		if(car!=null && car.IsAutoDrive)
		{
			int ret = car.StrikeByOther(this, point, forceSum);	
			if(ret > 0)
			{
			    if(sound!=null)
		              sound.PlayToolSound( SoundController.SoundType.AUDIO_CRASHIMPACT);
				register.destoryCars += ret;
				if(!autoDrive)
					raceMgr.raceUI.ShowCrashNum(register.destoryCars);
			}
			else if (RaceManager.levelConfig.mode == 2 && !autoDrive && car is TCar)
			{
				raceMgr.raceUI.ShowStatusText(i18n.GetString(241));
			}
			return ret;
	
		}
		return 0;
	}
	
	protected virtual void OnBodyDead()
	{
		carObject.SetActive(false);
	}
	
	public bool IsStrikeToDeath()
	{
		// Outside mode 4 a strike never kills. In mode 4 each call uses up one life.
		if(RaceManager.levelConfig.mode == 4)
		{
			if(--register.lifeCount <= 0)
			{
				OnBodyDead();
				return true;
			}
		}
		return false;
	}
	
	public void PlaySuperEffect (bool show)
	{
		if(show)
		{
			// Created on first use at local (0, 1, 1), then only toggled.
			if(particleSuper == null)
			{
	    		particleSuper = (GameObject)GameObject.Instantiate(raceMgr.particleSuper, Vector3.zero, bodyTransform.rotation);
	    		particleSuper.transform.parent = bodyTransform;
			    particleSuper.transform.localPosition = new Vector3(0, 1, 1);
			}
			else 
			{
				particleSuper.SetActive(true);
			}	
		}
		else
		{
			if(particleSuper != null)
			    particleSuper.SetActive(false);
		}
	}
	
	
	

	private void SetupRandomProp()
	{
		randomProps = new RandomProp[PROP_COUNT];
		// Random props start with count 0, and their final argument is false, while the stocked
		// props use true.
		randomProps[PROP_MAGNET] = new Prop_Magnet(this, GetPropTimeMagnent(true), 0, false);
		randomProps[PROP_NITRO] = new Prop_Nitro(this, GetPropTimeNitro(true), 0, false);
		randomProps[PROP_SUPER] = new Prop_Super(this, GetPropTimeSuper(true), 0, false);
		randomProps[PROP_SHADOW] = new Prop_Shadow(this, GetPropTimeShadow(true), 0, false);
	}

	private void ResetRandomProp()
	{
		for(int i = 0; i < PROP_COUNT; i ++)
		{
			randomProps[i].Reset();
		}
		
		currentProperty = null;
	}
	
	void UpdateRandomPropertyProgress()
	{
		float dt = Time.deltaTime;
		
		randomProps[PROP_MAGNET].UpdateStatus(dt);
		randomProps[PROP_NITRO].UpdateStatus(dt);
		randomProps[PROP_SUPER].UpdateStatus(dt);
		randomProps[PROP_SHADOW].UpdateStatus(dt);
	}
	
	/// <summary>
	/// A nitro box fires nitro at once. Any other box hands over to the race UI, which must be a
	/// RaceUI_NGUI or the cast throws.
	/// </summary>
	public virtual void EatAProp(RaceConst.PropItemType type)
	{
		inPropProcessing = true;
		if(type == RaceConst.PropItemType.NITRO)
		{
			// Fixup N2O to my car
			FixupARandomProperty(PROP_NITRO);
		}
		else
		{
			// show a random prop 
			((RaceUI_NGUI)raceMgr.raceUI).EatARandomProp();
		}		
	}
	
	public void FixupARandomProperty(int index)
	{
		currentProperty = randomProps[index];
		// Refreshes the prop with a count of 1 before firing it.
		currentProperty.Refresh(1);
		FireRandomProperty();
	}
	
	public void FireRandomProperty ()
	{
		if (currentProperty != null)
		{
		    currentProperty.FireProp();
		}
	}

	public void StopRandomProperty ()
	{
		if (currentProperty != null)
		{
		    currentProperty.Reset();
		}
	}

	public void FinishedRandomProperty (RandomProp prop)
	{
		// A prop that finishes after it was replaced does not clear the newer prop's state.
		if (prop == currentProperty)
		{
		    currentProperty = null;
			inPropProcessing = false;
		}
	}
	
	float GetPropTimeNitro(bool random)
	{
		// Random pickups by the player use fixed durations. AI cars and stocked props use the buy
		// duration plus the current assistant's bonus.
		if(random && !autoDrive)
		{
			return RaceConst.PROP_TIME_NITRO;
		}
		else
		{
		    return RaceConst.PROP_TIME_NITRO_BUY + AssistantInfoModel.CurrentAssistantInfo.AdditionN2O;
		}
	}
	
	float GetPropTimeSuper(bool random)
	{
		if(random && !autoDrive)
		{
		    return RaceConst.PROP_TIME_SUPER;
		}
		else
		{
		    return RaceConst.PROP_TIME_SUPER_BUY + AssistantInfoModel.CurrentAssistantInfo.AdditionDash;
		}
	}
	
	float GetPropTimeMagnent (bool random)
	{
		if(random && !autoDrive)
		{
			return RaceConst.PROP_TIME_MAGNET;
		}
		else
		{
		    return RaceConst.PROP_TIME_MAGNET_BUY + AssistantInfoModel.CurrentAssistantInfo.AdditionMagnet;
		}
	}

	float GetPropTimeShadow(bool random)
	{
		if(random && !autoDrive)
		{
		   return RaceConst.PROP_TIME_SHADOW;
		}
		else
		{
		   // The shadow buy duration is a base of 5 seconds plus the assistant's cross bonus.
		   return 5.0f + AssistantInfoModel.CurrentAssistantInfo.AdditionCross;	
		}
	}
	
	
	
	protected void SetupStockedProps()
	{
		// Guide levels hand out a fixed count; otherwise counts come from GameSettings.
		stockNitro = new Prop_Nitro(this, GetPropTimeNitro(false), RaceConst.IsNewGuideLevel ?RaceConst.NEWER_GUIDE_PROP_COUNT:GameSettings.CountN2O, true);
		stockSuper = new Prop_Super(this, GetPropTimeSuper(false), RaceConst.IsNewGuideLevel ?RaceConst.NEWER_GUIDE_PROP_COUNT:GameSettings.CountDash, true);
		stockMagnet = new Prop_Magnet(this, GetPropTimeMagnent(false), RaceConst.IsNewGuideLevel ?RaceConst.NEWER_GUIDE_PROP_COUNT:GameSettings.CountMagnet , true);
	}
	
	protected void UpdateStockedProps()
	{
		float dt = Time.deltaTime;
		stockNitro.UpdateStatus(dt);
		stockSuper.UpdateStatus(dt);
		stockMagnet.UpdateStatus(dt);
	}
	
	protected void ResetStockedProps()
	{
		stockNitro.Reset();
		stockMagnet.Reset();
		stockSuper.Reset();
		
		// Guide levels refill every stocked prop after the reset.
		if(RaceConst.IsNewGuideLevel)
		{
			stockNitro.Refresh(RaceConst.NEWER_GUIDE_PROP_COUNT);
			stockMagnet.Refresh(RaceConst.NEWER_GUIDE_PROP_COUNT);
			stockSuper.Refresh(RaceConst.NEWER_GUIDE_PROP_COUNT);
		}
	}
	
	public int StockNitroCount
	{
		get
		{
			return stockNitro.count;
		}
		set
		{
			// Chained assignment writes the new count to both the prop and GameSettings, so the
			// saved count follows each change.
			GameSettings.CountN2O = stockNitro.count = value;
		}
	}
	
	public int StockSuperCount
	{
		get
		{
			return stockSuper.count;
		}
		set
		{
			GameSettings.CountDash = stockSuper.count = value;
		}
	}
	
	
	public int StockMagnentCount
	{
		get
		{
			return stockMagnet.count;
		}
		set
		{
			GameSettings.CountMagnet = stockMagnet.count = value; 
		}
	}
	
	
	/// <summary>
	/// Returns the same value as SavedCrashPower.
	/// </summary>
	public int GetOriginalCrashPower()
	{
		return savedCrashPower;
	}
	
	public virtual void OnRaceStart ()
	{
		// Smoke shows at the start and hides after three seconds.
		ShowBrakingSmoke();
	}
	
	public int SavedCrashPower
	{
		get { return savedCrashPower; }
	}
}
