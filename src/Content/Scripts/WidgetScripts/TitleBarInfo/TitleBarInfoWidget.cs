/*
 * Title bar that shows the hero name, medal, diamond, coin and gas counts from GameSettings, with
 * buttons that open option or store views through the parent controller. Create instantiates the
 * prefab and Init stores the controllers that every button handler uses. Awake reflows the layout
 * and fills the labels, then Start wires the back and setting buttons, credits gas recovered while
 * away and starts a once-per-second RecoverGas countdown. The gas timestamp is stored in
 * GameSettings.GasRecoverTime as a string of seconds counted from DateTime tick zero.
 */
using UnityEngine;

public class TitleBarInfoWidget : AbstractWidget
{
	/// <summary>
	/// Earned and total medals, each padded to two digits, with the earned count wrapped in a color
	/// tag; 7 of 30 gives "[ffcc00]07[-] / 30".
	/// </summary>
	private const string FORMAT_MEDAL = "[ffcc00]{0:D2}[-] / {1:D2}";
	
	/// <summary>
	/// Set only through Init or SetNeededController, which must run before any button handler
	/// fires.
	/// </summary>
	private AbstractController parentController;
	private CommonController commonController;

	//====
	/*
	 * Left
	 * */
	//button back
	public ImageButtonWidget btnBack;
	public ImageButtonWidget btnStore;
		
	//====
	/*
	 * Left Center
	 * */
	//gameobject hero
	public GameObject panHero;
	//button hero
	public ImageButtonWidget btnHero;
	//sprite hero
	public UISprite imgHeroHead;
	//lablel name of hero
	public UILabel labelHeroName;
	//icon medal
	public UISprite imgMedal;
	//label medal
	public UILabel labelMedal;
	
	//gameobject diamond
	public GameObject panDiamond;
	//button diamond
	public ImageButtonWidget btnDiamond;
	//background diamond
	public UISprite imgBGDiamond;
	//icon diamond
	public GameObject imgDiamond;
	//label count diamond
	public UILabel labelCountDiamond;
	
	//gameobject coin
	public GameObject panCoin;
	//button coin
	public ImageButtonWidget btnCoin;
	//background coin
	public UISprite imgBGCoin;
	//icon coin
	public GameObject imgCoin;
	//label count coin
	public UILabel labelCountCoin;
	

	//====
	/*
	 * Left Right
	 * gas
	 * */
	//button add gas
	public ImageButtonWidget btnGas;
	//label count gas
	public UILabel labelCountGas;
	//label recover gas
	public UILabel labelTime;
	
	public ImageButtonWidget btnSetting;

	/// <summary>
	/// Seconds left until the next gas unit; RecoverGas counts it down, and InitGasRecoverTime
	/// overwrites it only when gas is below max after catch-up.
	/// </summary>
	private int gasRecoverTime = 100;

	
	private void Awake (){
		//adapt the portrait
		btnGas.transform.parent.gameObject.SetActive(false);
		
		// The panel moves right while its children move left by the same amount, so the icons keep
		// their place as the background widens to 250.
		panHero.transform.localPosition += new Vector3 (25, 0, 0);
		btnHero.imgBG.width = 250;
		imgHeroHead.transform.localPosition -= new Vector3 (25, 0, 0);
		labelHeroName.transform.localPosition -= new Vector3 (25, 0, 0);
		imgMedal.transform.localPosition -= new Vector3 (25, 0, 0);
		labelMedal.transform.localPosition -= new Vector3 (25, 0, 0);
		
		panDiamond.transform.localPosition += new Vector3 (80, 0, 0);
		imgBGDiamond.width = 250;
		imgDiamond.transform.localPosition -= new Vector3 (30, 0, 0);
		labelCountDiamond.transform.localPosition -= new Vector3 (30, 0, 0);
		labelCountDiamond.width += 60;
		btnDiamond.transform.localPosition += new Vector3 (30, 0, 0);
		
		panCoin.transform.localPosition += new Vector3 (140, 0, 0);
		imgBGCoin.width = 250;
		imgCoin.transform.localPosition -= new Vector3 (30, 0, 0);
		labelCountCoin.transform.localPosition -= new Vector3 (30, 0, 0);
		labelCountCoin.width += 60;
		btnCoin.transform.localPosition += new Vector3 (30, 0, 0);
		
		labelMedal.color = Color.white;
		
		//init hero info
		InitHeroInfo();
		//init diamond
		InitDiamond();
		//init coin
		InitCoin();
		//init gas
		InitGas();
		
	}
	
	public override void Start ()
	{
		base.Start();
		
		btnBack.SetDelegate(GoBack);
		btnSetting.SetDelegate(ShowOption);
		
		InitGasRecoverTime();
		//effect icon light diamond
		ParticleConstant.ShowEffectItemLight(panDiamond, imgDiamond.GetComponent<UIWidget>());
		//effect icon light coin
		ParticleConstant.ShowEffectItemLight(panCoin, imgCoin.GetComponent<UIWidget>());
	}
	
	
	/// <summary>
	/// Inits the hero info.
	/// </summary>
	private void InitHeroInfo(){
		btnHero.SetDelegate(ShowPersonalInfo);
		// UpdateHeroInfo ignores its argument, so null is acceptable here.
		UpdateHeroInfo(null);
		labelMedal.text = string.Format(FORMAT_MEDAL, GameSettings.CountMedal, LevelInfoModel.CountMedalTotal);
	}
	
	/// <summary>
	/// Inits the diamond.
	/// </summary>
	private void InitDiamond(){
		btnDiamond.SetDelegate(ShowStoreDiamond);
		labelCountDiamond.text = GameSettings.CountDiamond.ToString();
	}
	
	/// <summary>
	/// Inits the coin.
	/// </summary>
	private void InitCoin(){
		btnCoin.SetDelegate(ShowStoreCoin);
		labelCountCoin.text = GameSettings.CountCoin.ToString();
	}
	
	/// <summary>
	/// Inits the gas.
	/// </summary>
	private void InitGas(){
		// The gas button opens the coin store tab, the same as btnCoin.
		btnGas.SetDelegate(ShowStoreCoin);
		labelCountGas.text = GameSettings.CountGas.ToString();
		
		// Hidden at start; RecoverGas shows it on its first tick if gas is below max.
		labelTime.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Inits the gas recover time.
	/// </summary>
	private void InitGasRecoverTime(){
		// Seconds since DateTime tick zero in local time, the same scale as the stored
		// GasRecoverTime.
		double elapsedTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
	
		// At or above max nothing is credited and the stored timestamp is left unchanged.
		if (GameSettings.CountGas < GameData.VAL_COUNT_GAS_MAX){
			//recover gas after quit
			double gasRecoverSecond = System.Convert.ToDouble(GameSettings.GasRecoverTime);
		
			// Recovery periods elapsed, with a fraction; with a 300 s period and 950 s passed this
			// is about 3.17.
			double subSecond = (elapsedTime - gasRecoverSecond)/GameData.VAL_TIME_GAS_RECOVER;
			
			// Compares elapsed periods with the max count itself, so a long absence fills gas no
			// matter how much was missing.
			if (subSecond > GameData.VAL_COUNT_GAS_MAX){
				GameSettings.CountGas = GameData.VAL_COUNT_GAS_MAX;
				GameSettings.GasRecoverTime = elapsedTime.ToString();
				
			}
			else{
				// Credits whole periods only; 2 gas plus 3.17 periods gives 5.
				int countGas = GameSettings.CountGas + (int)subSecond;
				if (countGas < GameData.VAL_COUNT_GAS_MAX){
					// Seconds remaining in the current period: 950 % 300 = 50, so 300 - 50 = 250.
					gasRecoverTime = GameData.VAL_TIME_GAS_RECOVER - (int)((elapsedTime - gasRecoverSecond) % GameData.VAL_TIME_GAS_RECOVER);
					// Moves the timestamp forward by the credited periods only (old + 900 in the
					// example), keeping partial progress toward the next unit.
					GameSettings.GasRecoverTime = (gasRecoverSecond + (int)subSecond * GameData.VAL_TIME_GAS_RECOVER).ToString();
				}
				else{
					countGas = GameData.VAL_COUNT_GAS_MAX;
					GameSettings.GasRecoverTime = elapsedTime.ToString();
				}
				
				GameSettings.CountGas = countGas;
			}
		}
		
		
		labelCountGas.text = GameSettings.CountGas.ToString();

		// Without this guard, each resume would add another repeating invoke and the countdown
		// would run several times per second.
		if (!IsInvoking("RecoverGas"))
		{
			// The method is named as a string, so renaming RecoverGas breaks this; the first call
			// runs at once, then once per second.
			InvokeRepeating("RecoverGas", 0, 1);
		}
	}	
	
	/// <summary>
	/// Recover gas
	/// </summary>
	protected void RecoverGas(){
		if (GameSettings.CountGas >= GameData.VAL_COUNT_GAS_MAX){
			if (labelTime.gameObject.activeSelf){
				labelTime.gameObject.SetActive(false);
			}
		}
		else{
			//display label time
			labelTime.gameObject.SetActive(true);
		
			// When the countdown passes zero, one unit is added, the countdown restarts and the
			// timestamp becomes now.
			if (gasRecoverTime <= 0){
				gasRecoverTime = GameData.VAL_TIME_GAS_RECOVER;
				GameSettings.CountGas++;
				labelCountGas.text = GameSettings.CountGas.ToString();
				GameSettings.GasRecoverTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds.ToString();
				
				if (GameSettings.CountGas >= GameData.VAL_COUNT_GAS_MAX){
					labelTime.gameObject.SetActive(false);
				}
			}
			
			// Shows the value before the decrement, so a shown 0 is followed by a gas increment on
			// the next tick.
			labelTime.text = Utils.ConvertTime2String(gasRecoverTime, "({0}:{1})");
			gasRecoverTime --;
			
		}
	}
	
	/// <summary>
	/// Refreshs the gas.
	/// </summary>
	public void RefreshGas(){
		labelCountGas.text = GameSettings.CountGas.ToString();
		
		if (GameSettings.CountGas < GameData.VAL_COUNT_GAS_MAX){
			double elapsedTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
			
			//recover gas after quit
			double gasRecoverSecond = System.Convert.ToDouble(GameSettings.GasRecoverTime);
			// Recomputes only the countdown from the stored timestamp, without crediting gas; it
			// subtracts one more second than InitGasRecoverTime does, so 50 s into a 300 s period
			// gives 249.
			gasRecoverTime = GameData.VAL_TIME_GAS_RECOVER - (int)((elapsedTime - gasRecoverSecond) % GameData.VAL_TIME_GAS_RECOVER) - 1;
			
			//display label time
			labelTime.gameObject.SetActive(true);
			labelTime.text = Utils.ConvertTime2String(gasRecoverTime, "({0}:{1})");
		}
		else{
			if (labelTime.gameObject.activeSelf){
				labelTime.gameObject.SetActive(false);
			}
			
			labelCountGas.text = GameSettings.CountGas.ToString();
		}
		
	}
	
	/// <summary>
	/// Raises the application pause event.
	/// </summary>
	/// <param name='isPause'>
	/// Is pause.
	/// </param>
	void OnApplicationPause(bool isPause){
		// Only a resume does work: gas earned while paused is credited again from the stored
		// timestamp.
		if (isPause){
		}
		else{
			InitGasRecoverTime();
		}
	}
	
	/// <summary>
	/// Updates the hero info.
	/// </summary>
	/// <param name='button'>
	/// Button.
	/// </param>
	public void UpdateHeroInfo(GameObject button){
		labelHeroName.text = GameSettings.HeroName;
	}
	
	/// <summary>
	/// Updates the data.
	/// </summary>
	public void UpdateData(){
		labelCountDiamond.text = GameSettings.CountDiamond.ToString();
		labelCountCoin.text = GameSettings.CountCoin.ToString();
		RefreshGas();
	}
	
	private void GoBack(GameObject button){
		// The pop runs 0.1 s later through a string-named Invoke, so GoBackInvoke must keep that
		// name.
		Invoke("GoBackInvoke", 0.1f);
	}
	
	protected void GoBackInvoke(){
		parentController.PopView();
	}
	
	private void ShowPersonalInfo(GameObject button){
		OptionController.Create(parentController, 1, commonController);
	}
	
	private void ShowStoreDiamond(GameObject button){
		// If a store view already exists, it switches that view's tab instead of opening a second
		// one; tab 0 belongs to diamonds and tab 1 to coins.
		GameObject viewStore = GameObject.FindGameObjectWithTag("ViewStore");
		if (null == viewStore) {
			StoreController.Create(parentController, 0, commonController);
		} else {
			viewStore.GetComponent<StoreView>().SetSelected(0);
		}
		
	}
	
	private void ShowStoreCoin(GameObject button){
		GameObject viewStore = GameObject.FindGameObjectWithTag("ViewStore");
		if (null == viewStore) {
			StoreController.Create(parentController, 1, commonController);
		} else {
			viewStore.GetComponent<StoreView>().SetSelected(1);
		}
	}
	
	private void ShowSetting(GameObject button){
		OptionController.Create(parentController, (int)OptionController.OptionEnum.SETTING, commonController);
	}
	
	private void ShowOption(GameObject button){
		OptionController.Create(parentController, 0, commonController);
	}
	
	/// <summary>
	/// The back and store buttons share a slot, so exactly one of them is shown.
	/// </summary>
	public void ShowBtnBack(){
		btnBack.gameObject.SetActive(true);
		btnStore.gameObject.SetActive(false);
	}
	
	public void HideBtnBack(){
		btnBack.gameObject.SetActive(false);
		btnStore.gameObject.SetActive(true);
	}
	
	public override void OutView ()
	{
		// The bar moves up while the back button moves down by the same amount, so the back button
		// stays visible; InView undoes this, so calls must alternate or the offsets pile up.
		transform.localPosition += new Vector3(0, 100, 0);
		btnBack.transform.localPosition -= new Vector3(0, 100, 0);
	}
	
	public override void InView ()
	{
		transform.localPosition -= new Vector3(0, 100, 0);
		btnBack.transform.localPosition += new Vector3(0, 100, 0);
	}
	
	public void SetNeededController (AbstractController abstractController, CommonController commonController)
	{
		parentController = abstractController;
		this.commonController = commonController;
	}
	
	public void Init (AbstractController abstractController, CommonController commonController)
	{
		SetNeededController (abstractController, commonController);
	}
	
	public static void Create(GameObject panelRoot, AbstractController controller, CommonController commonController){
		// The prefab must carry a TitleBarInfoWidget, because Init is called on it below.
		GameObject title = (GameObject) Instantiate (Resources.Load ("Prefab/Component/TitleBarInfo"));
		title.transform.parent = panelRoot.transform;
		title.transform.localPosition = new Vector3(0, 240, 0);
		// Parenting comes first, so these local values are relative to panelRoot; scale and
		// rotation are copied to match it.
		title.transform.localScale = panelRoot.transform.localScale;
		title.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		
		title.GetComponent<TitleBarInfoWidget>().Init (controller, commonController);
	}
	
	/// <summary>
	/// Updates the data after get reward.
	/// </summary>
	public static void UpdateDataAfterGetReward(){
		// FindGameObjectsWithTag returns only active objects, so hidden title bars keep their old
		// values.
		GameObject[] objects = GameObject.FindGameObjectsWithTag("TitleBarInfo");
		if (objects != null && objects.Length > 0){
			foreach(GameObject o in objects){
				o.GetComponent<TitleBarInfoWidget>().UpdateData();
			}
		}
	}
}
