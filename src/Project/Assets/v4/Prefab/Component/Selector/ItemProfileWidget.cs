/*
 * Edits the hero's name and head icon. Start snapshots the current name and head, fills the name
 * input and checks the toggle whose sprite matches the head. OnNameSubmit validates and stores the
 * name. Callback reports the change against the Start snapshot, then refreshes hero info on every
 * title bar and on the level-detail and battle-matching views when they exist.
 */
using UnityEngine;

public class ItemProfileWidget : AbstractWidget
{
	private string nameOriginal;
	private string headOriginal;
	
	public UILabel labelName;
	public UIInput inputName;
	public UILabel labelIconHead;
	public GameObject panIconHeadList;

	private void Awake ()
	{
		labelName.text = i18n.GetString (435);
		labelIconHead.text = i18n.GetString (436);
	}

	public override void Start ()
	{
		UMengConstant.CheckFirstPersonalView ();
		nameOriginal = GameSettings.HeroName;
		headOriginal = GameSettings.HeroHead;

		inputName.value = GameSettings.HeroName;

		UIToggle[] iconHeadList = panIconHeadList.GetComponentsInChildren<UIToggle> ();
		// Compares the sprite of each toggle's first child UISprite and stops at the first match;
		// if none matches, no toggle is set here.
		foreach (UIToggle iconHead in iconHeadList) {
			if (GameSettings.HeroHead.Equals (iconHead.GetComponentInChildren<UISprite> ().spriteName)) {
				iconHead.value = true;
				break;
			}
		}
	}

	public void OnNameSubmit ()
	{
		// Symbols are stripped first. An empty or invalid result restores the stored name in the
		// input. A valid name over 8 characters is cut to its first 8 and written back, so a
		// 10-character name keeps 8.
		string name = NGUIText.StripSymbols (inputName.value);
		if (!string.IsNullOrEmpty (name) && InvalidNames.isValidName (name)) {
			if (name.Length > 8) {
				name = name.Substring (0, 8);
				inputName.value = name;
			}
			
			GameSettings.HeroName = name;
		} else {
			inputName.value = GameSettings.HeroName;
		}
	}

	public void Init ()
	{
		AdaptView ();
	}

	public void Callback ()
	{
		// Uses the name and head captured in Start, so Start must have run first.
		UMengConstant.CheckFirstPersonalChange (nameOriginal, headOriginal);
		GameObject[] titleBarInfoList = GameObject.FindGameObjectsWithTag ("TitleBarInfo");
		if (titleBarInfoList != null && titleBarInfoList.Length > 0) {
			foreach (GameObject titleBarInfo in titleBarInfoList) {
				titleBarInfo.GetComponent<TitleBarInfoWidget> ().UpdateHeroInfo (null);
			}
		}
		
		GameObject levelDetailObject = GameObject.FindGameObjectWithTag ("ViewLevelDetail");
		if (null != levelDetailObject) {
			levelDetailObject.GetComponent<LevelDetailView> ().UpdateHeroInfo ();
		}
		
		levelDetailObject = GameObject.FindGameObjectWithTag ("ViewBattleMatching");
		if (null != levelDetailObject) {
			levelDetailObject.GetComponent<BattleMatchingView> ().UpdateHeroInfo ();
		}
	}

	public static ItemProfileWidget Create (GameObject parent)
	{
		GameObject gameObject = (GameObject)Instantiate (Resources.Load ("Prefab/Component/ItemProfile"));
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
		gameObject.transform.localScale = parent.transform.localScale;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		ItemProfileWidget itemProfileWidget = gameObject.GetComponent<ItemProfileWidget> ();
		itemProfileWidget.Init ();
		
		return itemProfileWidget;
	}
}
