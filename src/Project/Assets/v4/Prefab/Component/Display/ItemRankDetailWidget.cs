/*
 * Builds one row of a race ranking table. Create instantiates the ItemRankDetail prefab and places
 * it under the parent, then Init fills the rank, head, name, car, result and reward text. A self
 * row is pinned at the bottom, gets a BorderWidget and uses the hero's own entry. A list row reads
 * entry rank-1 from the shared list. The award info for the rank decides whether a medal sprite
 * and the top label style replace the plain rank text. GetRewardConfirm and GetRewardCancel use
 * the BattleLevelController that Init looks up, so Init must run before them.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemRankDetailWidget : AbstractWidget
{
	/// <summary>
	/// The self row is tinted cyan; list rows use a mostly transparent white.
	/// </summary>
	private Color COLOR_HERO = new Color (0, 0.8f, 1f, 1f);
	private Color COLOR_PLAYERS = new Color (1, 1, 1, 0.2f);
	private Color COLOR_LABEL_GIFT = new Color (1, 1, 1f);
	
	/// <summary>
	/// Rank label layout used when the award info gives no ImgRank; the TOP values below replace it
	/// when it does.
	/// </summary>
	private Vector3 LABEL_RANK_NORMAL_POS = new Vector3 (-430, -1, 0);
	private int LABEL_RANK_NORMAL_SIZE = 18;
	private FontStyle LABEL_RANK_NORMAL_STYLE = FontStyle.Italic;
	private Color LABEL_RANK_NORMAL_COLOR = new Color (1, 1, 1);
	
	private Vector3 LABEL_RANK_TOP_POS = new Vector3 (-431, -6, 0);
	private int LABEL_RANK_TOP_SIZE = 24;
	/// <summary>
	/// Never assigned, so the top style keeps the enum's default value.
	/// </summary>
	private FontStyle LABEL_RANK_TOP_STYLE;
	
	private BattleLevelController battleLevelController;	
	
	private AbstractController parentController;
	
	private GiftInfo giftInfo2Get;
	
	private int matchType;

	public UISprite background;
	public UISprite imgRank;
	public UILabel labelRank;
	public UISprite imgHead;
	public UILabel labelName;
	public UISprite imgCar;
	public UILabel labelCar;
	public UILabel labelResult;
	public UILabel labelGift;

	public override void Start ()
	{
		base.Start ();
	}

	/// <summary>
	/// isSelf selects the pinned row. Otherwise rank is 1-based and must lie in
	/// 1..rankInfoList.Count, because entry rank-1 is read. rank can be null only for a self row
	/// with no hero entry.
	/// </summary>
	public ItemRankDetailWidget Init (AbstractController parentController, bool isSelf, int matchType, EntityRankInfo rankInfoHero, int? rank, List<EntityRankInfo> rankInfoList)
	{
		this.battleLevelController = GameObject.FindGameObjectWithTag ("UIRoot").GetComponent<BattleLevelController> ();
		this.parentController = parentController;
		this.matchType = matchType;
		
		Color color;
		Vector3 positionLabelRank = LABEL_RANK_NORMAL_POS;
		int sizeLabelRank = LABEL_RANK_NORMAL_SIZE;
		FontStyle styleLabelRank = LABEL_RANK_NORMAL_STYLE;
		Color colorLabelRank = LABEL_RANK_NORMAL_COLOR;
		string textRank = string.Empty;
		
		string imgNameHead = string.Empty;
		string textName = string.Empty;
		
		CarInfo carInfo;
		int? textScore = null;
		int? textTime = null;
		string textResult = string.Empty;
		
		BattleAwardInfo awardInfo = null;
		
		EntityRankInfo rankInfo = null;
		if (isSelf) {
			needAdapt = true;
			needScale = true;
			
			BorderWidget borderWidget = gameObject.AddComponent<BorderWidget> ();
			borderWidget.isBottom = true;
			borderWidget.background = background;
			
			color = COLOR_HERO;
			
			imgNameHead = GameSettings.HeroHead;
			textName = GameSettings.HeroName;
			
			rankInfo = rankInfoHero;
			// Without a hero entry the row shows the currently selected car and has no score or
			// time, so the result falls back to string 748.
			if (rankInfoHero != null) {
				carInfo = CarInfoModel.GetCarInfoByAlias (rankInfoHero.carId);
				textScore = rankInfoHero.score;
				textTime = rankInfoHero.time;
				
				// pos.Value throws if the hero entry carries no position.
				awardInfo = BattleAwardInfoModel.GetAwardInfoByRank (rankInfoHero.pos.Value);
				
				SetDelegate (ShowGiftInfo);
			} else {
				carInfo = CarInfoModel.GetSelected ();
			}
		} else {
			// List rows drop the click sound component.
			Destroy (GetComponent<UIPlaySound> ());

			// Rank 1 maps to index 0; a null or out-of-range rank throws here.
			EntityRankInfo rankInfoItem = rankInfoList [(int)rank - 1];
			rankInfo = rankInfoItem;
			int? rankHero = null;
			if (rankInfoHero != null) {
				rankHero = rankInfoHero.pos;
			}
			
			needAdapt = false;
			needScale = false;
			
			color = COLOR_PLAYERS;
			
			// Equals on int? compares values, so when this row's rank equals the hero's position
			// (for example rank 3 and pos 3), the local hero name and head replace the server
			// entry's.
			if (rank.Equals (rankHero)) {
				imgNameHead = GameSettings.HeroHead;
				textName = GameSettings.HeroName;
			} else {
				imgNameHead = HeadInfoModel.GetHeadInfoById (rankInfoItem.icon).Name;
				textName = rankInfoItem.name;
			}
			
			carInfo = CarInfoModel.GetCarInfoByAlias (rankInfoItem.carId);
			textScore = rankInfoItem.score;
			textTime = rankInfoItem.time;
			
			awardInfo = BattleAwardInfoModel.GetAwardInfoByRank ((int)rank);
			
			SetDelegate (ShowGiftInfo);
		}
		
		background.color = color;
		
		// Without award info the medal sprite is removed and the rank text becomes string 748,
		// whatever the rank.
		if (awardInfo != null) {
			if (!string.IsNullOrEmpty (awardInfo.ImgRank)) {
				imgRank.spriteName = awardInfo.ImgRank;
				imgRank.gameObject.SetActive (true);
				
				positionLabelRank = LABEL_RANK_TOP_POS;
				sizeLabelRank = LABEL_RANK_TOP_SIZE;
				styleLabelRank = LABEL_RANK_TOP_STYLE;
				colorLabelRank = awardInfo.LabelRankColor;
			} else {
				Destroy (imgRank.gameObject);
			}
			
			// For a null int?, ToString gives an empty string.
			textRank = rank.ToString ();
		} else {
			Destroy (imgRank.gameObject);
			textRank = i18n.GetString (748);
		}
		
		labelRank.transform.localPosition = positionLabelRank;
		labelRank.fontSize = sizeLabelRank;
		labelRank.fontStyle = styleLabelRank;
		labelRank.color = colorLabelRank;
		labelRank.text = textRank;

		labelName.text = textName;

		// This branch reads rankInfo.phoneno, so it needs a rank entry. ItemRankWidget creates the
		// self row only while the battle is running.
		if (GameSettings.BattleInfo.IsEnd) {
			imgCar.spriteName = null;
			labelCar.text = MaskPhoneno (rankInfo.phoneno);
		} else {
			// An unknown car alias falls back to a random car, so a sprite name can still be
			// built.
			if (carInfo == null) {
				carInfo = CarInfoModel.GetCarInfoByRandom ();
			}

			imgCar.spriteName = GameData.ItemImgEnum.item_CAR_ + carInfo.Alias;
			labelCar.text = i18n.GetString (carInfo.NameId);
		}
		
		// matchType picks the format. Type 1 converts milliseconds to seconds, e.g. 83500 becomes
		// 83.5 before ConvertTime2String. Types 2 and 5 format the score with their own strings.
		// Any other type leaves the result empty.
		if (!textScore.HasValue || !textTime.HasValue) {
			textResult = i18n.GetString (748);
		} else {
			switch (matchType) {
			case 1:
				textResult = Utils.ConvertTime2String (textTime.Value / 1000f);
				break;
			case 2:
				textResult = string.Format (i18n.GetString (749), textScore);
				break;
			case 5:
				textResult = string.Format (i18n.GetString (750), textScore);
				break;
			}
		}
		labelResult.text = textResult;
		
		labelGift.color = COLOR_LABEL_GIFT;
		// Reward lookups use the 0-based position rank-1, e.g. rank 4 becomes position 3. Ranks 1
		// to 10 also get the gift content appended on a new line. Both isSelf branches make the
		// same call.
		if (rank != null) {
			if (isSelf) {
				labelGift.text = ItemBattleRuleDetailTableColWidget.GetRewardContentByPos (matchType, (int)rank - 1);
			} else {
				labelGift.text = ItemBattleRuleDetailTableColWidget.GetRewardContentByPos (matchType, (int)rank - 1);
			}
			
			if (rank <= 10) {
				labelGift.text = labelGift.text + "\n" + BattleRewardController.GetGiftContent ((int)rank - 1);
			}
		} else {
			labelGift.text = string.Empty;
		}
		
		return this;
	}

	/// <summary>
	/// Keeps the first three and last four characters of an 11-character value, e.g. 01234567890
	/// becomes 012****7890. Null or any other length returns a fixed placeholder.
	/// </summary>
	private string MaskPhoneno (string phone)
	{
		if (phone == null || phone.Length != 11) {
			return "未提叫";
		}
		
		return phone.Substring (0, 3) + "****" + phone.Substring (7);
	}

	private void ShowGiftInfo (GameObject button)
	{
		
	}

	/// <summary>
	/// Shows the gift name with colour tags stripped, hides the gift view, then records the reward
	/// as got for this match type before the marker reset below.
	/// </summary>
	protected void GetRewardConfirm (GameObject button)
	{
		labelGift.text = string.Format (i18n.GetString (752), giftInfo2Get.Name);
		labelGift.color = COLOR_LABEL_GIFT;
		labelGift.text = Utils.TrimColorTag (labelGift.text);
		
		battleLevelController.BattleLevelView.Hide4Gift ();
		
		GameSettings.BattleRewardGot (GameSettings.BattleInfo, matchType);
		
		//gift used, reinit mark value
		battleLevelController.BattleLevelView.InitMarkValue4Reward ();
	}

	protected void GetRewardCancel (GameObject button)
	{
		battleLevelController.BattleLevelView.Hide4Gift ();
	}

	/// <summary>
	/// The self row sits at y=-240. List rows step down 60 units from y=180 for rank 1, e.g. rank 4
	/// at y=0 and rank 6 at y=-120. Scale and rotation copy the parent's local values.
	/// </summary>
	public static ItemRankDetailWidget Create (AbstractController parentController, GameObject parent, bool isSelf, int matchType, EntityRankInfo rankInfoHero, int? rank, List<EntityRankInfo> rankInfoList)
	{
		GameObject gameObject = (GameObject)Instantiate (Resources.Load ("Prefab/Component/ItemRankDetail"));
		gameObject.transform.parent = parent.transform;
		if (isSelf) {
			gameObject.transform.localPosition = new Vector3 (0f, -240f, 0f);
		} else {
			gameObject.transform.localPosition = new Vector3 (0f, 60 * (4 - (int)rank), 0f);
		}
		
		gameObject.transform.localScale = parent.transform.localScale;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		return gameObject.GetComponent<ItemRankDetailWidget> ().Init (parentController, isSelf, matchType, rankInfoHero, rank, rankInfoList);
	}
}
