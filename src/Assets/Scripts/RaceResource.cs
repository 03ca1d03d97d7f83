/*
 * Sets up a race scene from level data. Awake spawns the sound, camera and race-manager prefabs at
 * this object's pose and hands itself and the sound controller to the manager. It then keeps or
 * removes the prop and coin containers according to RaceManager.levelConfig. After that, NewLap
 * and Reset reset whichever containers still exist, and CurrentCoinPointContainer reports the coin
 * container that survived. RaceManager.levelConfig must be filled in before this object wakes.
 */
using UnityEngine;

public class RaceResource : MonoBehaviour {
	public Transform waypointContainer;
	public Transform waypointContainerReverse;
	public float spaceWidth = 160; //标准车道宽度
	public float topOffset = 733; //小地图纹理上边的偏移点的相对宽度为256的纹理的距离
	public float leftOffset = 790; //小地图纹理左边的偏移点的相对高度为256的纹理的距离
	public float rightOffset = 367; //返回周将圈作用大小地图纹理下边的偏移点的相对高度为256的纹理的距离
	public PropPointManager propPointContainer; //道具管理器
	public CoinPointManager coinPointContainer; //金币点管理器
	public CoinPointManager coinPointContainer2; //故障金币点管理器
	public GameObject lapPlane;
	public GameObject lapPlaneReverse;
	public CheckPointManager checkpoints;
	public TrafficManager traffic;
	public Texture mapTexture;
	public GameObject raceManager;
	public GameObject raceCamera;
	public GameObject raceSound;
	
	public float cameraFarClipping = 1000f;

	private AudioClip music;
	private static string[] backgroundMusics = {"Sounds/RACE_BGM"};
	// Use this for initialization
	void Awake () {
		GameObject instance = Instantiate (raceSound, transform.position,
		                                   transform.rotation) as GameObject;
		SoundController sound = instance.GetComponent<SoundController> ();
		
		// backgroundMusics has a single entry, and the int overload of Random.Range excludes its
		// upper bound, so the index is always 0.
		int index = Random.Range(0, backgroundMusics.Length);
		music = Resources.Load (backgroundMusics[index],typeof(AudioClip)) as AudioClip;
		
		instance = Instantiate (raceCamera, transform.position,
		                                   transform.rotation) as GameObject;
		
		instance = Instantiate (raceManager, transform.position,
		                                   transform.rotation) as GameObject;
		RaceManager manager = instance.GetComponent<RaceManager> ();
		// Setup runs before the containers are pruned below, so at that moment both coin
		// containers still exist.
		manager.Setup (this,sound);
		
		if (RaceManager.levelConfig.propId == 0)
		{
			propPointContainer.gameObject.SetActive(false);
		}
		else
		{
			propPointContainer.SetPropertiesProbilities(RaceManager.levelConfig.propId);
		}

		Debug.Log ("RaceManager.levelConfig.coinId:" + RaceManager.levelConfig.coinId)
;
		// At most one coin container survives: coinId 3 keeps coinPointContainer2, coinId 2 keeps
		// coinPointContainer, and any other value destroys both. The fields are nulled so that
		// later checks skip them.
		if (RaceManager.levelConfig.coinId != 3) {
			DestroyImmediate (coinPointContainer2.gameObject);				
			coinPointContainer2 = null;
		} else {
			coinPointContainer2.gameObject.SetActive(true);
		}

		if (RaceManager.levelConfig.coinId != 2) {
			DestroyImmediate (coinPointContainer.gameObject);				
			coinPointContainer = null;
		} else {
			coinPointContainer.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Per-lap refresh that resets only the coin points and barricades; props and checkpoints keep
	/// their state until Reset.
	/// </summary>
	public void NewLap()
	{
		if (coinPointContainer) {
			coinPointContainer.Reset ();
		}
		if (coinPointContainer2) {
			coinPointContainer2.Reset ();
		}		
		if(BarricadeManager.instance != null)
		{
			BarricadeManager.instance.Reset();
		}

	}

	public void Reset()
	{
		if(propPointContainer)
		{
			propPointContainer.Reset();
		}
		if (coinPointContainer) {
			coinPointContainer.Reset();
		}
		if (coinPointContainer2) {
			coinPointContainer2.Reset();
		}
		if(checkpoints != null)
		{
			checkpoints.Reset();
		}
		if(BarricadeManager.instance != null)
		{
			BarricadeManager.instance.Reset();
		}
		ChangeCoinpointColor(Color.white);
	}
	public void ChangeCoinpointColor(Color c)
	{
		if(coinPointContainer != null)
		{
			coinPointContainer.SetMaterialColor(c);
		}
		if(coinPointContainer2 != null)
		{
			coinPointContainer2.SetMaterialColor(c);
		}
	}

	/// <summary>
	/// Puts the coin tint back to white when this object goes away, as Reset does.
	/// </summary>
	void OnDestroy()
	{
		ChangeCoinpointColor(Color.white);
	}

	public AudioClip  BackgroundMusic {
		get {
			return music;
		}
	}
	
	public void ShowPropManager(bool show)
	{
		propPointContainer.gameObject.SetActive(show);
	}

	/// <summary>
	/// 获取当前召唤的金币管理器
	/// </summary>
	/// <returns>金币管理器</returns>
	public CoinPointManager CurrentCoinPointContainer()
	{
		// Returns null when levelConfig.coinId was neither 2 nor 3, because Awake destroyed both
		// containers.
		return coinPointContainer != null ? coinPointContainer : coinPointContainer2;
	}
}
