/*
 * Shows the ranking for one race. Init picks the race from GameSettings.BattleInfo.raceList by
 * index. Start sends the request through the NetController that Awake adds. On success the loading
 * panel is replaced by the scroll view and one ItemRankDetailWidget is created per entry, plus a
 * pinned self row while the battle runs. On failure a dialog offers a retry, which re-sends the
 * request, or a cancel, which goes back through the parent controller.
 */
using UnityEngine;

public class ItemRankWidget : AbstractWidget
{
	private NetController netController;
	
	private CommonController commonController;
	private OptionCommonController parentController;
	private EntityRaceInfo raceInfo;

	public GameObject panLoading;
	public UIPanel viewScroll;
	public GameObject itemGrid;

	private void Awake ()
	{
		netController = gameObject.AddComponent<NetController> ();
	}

	public override void Start ()
	{
		// Create calls Init right after instantiation, so raceInfo is already set when Start sends
		// the request.
		RequestRankInfo (null);
	}

	private void RequestRankInfo (GameObject button)
	{
		netController.RequestRankInfo (RequestRankInfoSuccess, RequestRankInfoFail, raceInfo);
	}

	private void RequestRankInfoSuccess (object obj)
	{
		ResponseRank response = (ResponseRank)obj;
		
		Destroy (panLoading);
		viewScroll.gameObject.SetActive (true);
		
		if (!GameSettings.BattleInfo.IsEnd) {
			// A self entry without a position, or no self entry at all, passes a null rank.
			ItemRankDetailWidget.Create (parentController, gameObject, true, raceInfo.matchType, response.rankSelf, response.rankSelf == null ? null : response.rankSelf.pos, null);
		}
		
		// Grows the clip height by twice 60*(1-ratioChanged); a ratio of 0.9 adds 12 units.
		float deltaHeight = 60 * (1 - Constant.ratioChanged);
		viewScroll.clipRange += new Vector4 (0f, 0f, 0f, deltaHeight * 2);
		
		// Rank i+1 makes each row read rankList[i].
		for (int i = 0; i < response.rankList.Count; i++) {
			ItemRankDetailWidget.Create (parentController, itemGrid, false, raceInfo.matchType, response.rankSelf, i + 1, response.rankList);
		}
	}

	private void RequestRankInfoFail ()
	{
		ComponentConstant.CreateDialog (commonController, parentController,
			i18n.GetString (756),
			RequestRankInfo, RequestRankInfoCancel);
	}

	private void RequestRankInfoCancel (GameObject button)
	{
		parentController.Back (button);
	}

	public ItemRankWidget Init (CommonController commonController, OptionCommonController parentController, int index)
	{
		AdaptView ();
		this.commonController = commonController;
		this.parentController = parentController;
		
		raceInfo = GameSettings.BattleInfo.raceList [index];
		
		return this;
	}

	public static ItemRankWidget Create (CommonController commonController, OptionCommonController parentController, GameObject parent, int index)
	{
		GameObject gameObject = (GameObject)Instantiate (Resources.Load ("Prefab/Component/ItemRank"));
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
		gameObject.transform.localScale = parent.transform.localScale;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		return gameObject.GetComponent<ItemRankWidget> ().Init (commonController, parentController, index);
	}
}
