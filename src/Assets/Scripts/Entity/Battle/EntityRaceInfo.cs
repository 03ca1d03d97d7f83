/*
 * Describes one race of a battle by its match type. Init fills in the display data: the mode icon
 * and localized names from ModeInfoModel, then per-mode colours, particle prefab, tab index and
 * sprite, and last a link to the battle LevelInfo for this match type. The getters only return
 * what Init stored, so they give default values until Init has run.
 */
using UnityEngine;

public class EntityRaceInfo  {

	public EntityRaceInfo(){}

	public short matchType{ get; set;}

	public int countPlayer { get; set; }
	
	private Color bgColor;
	
	private string resEffect;
	
	private int optionTabIndex;
	
	private string iconImg;
	
	private string modeImg;
	
	private string modeName;

	private string awardName;
	
	private Color awardColor;
	
	private LevelInfo levelInfo;
	
	public void Init(){
		ModeInfo modeInfo = ModeInfoModel.GetModeInfo (this.matchType);
		if (modeInfo != null) {
			this.iconImg = modeInfo.Img;
			this.modeName = i18n.GetString(modeInfo.NameSubId);
			// The award name is localized string 781 used as a format, with the mode name filled
			// in.
			this.awardName = string.Format(i18n.GetString(781), this.modeName);
		}
		
		switch (this.matchType) {
		case (short)ModeInfoData.MODE_TIME:
			this.bgColor = COLOR_TIME;
			this.resEffect = "Prefab/Particle/EffectProp01";
			this.optionTabIndex = 1;
			this.modeImg = "ico_modeTime";
			this.awardColor = new Color(0f, 0.4f, 1f);
			break;
		case (short)ModeInfoData.MODE_IMPACT:
			this.bgColor = COLOR_IMPACT;
			this.resEffect = "Prefab/Particle/EffectProp02";
			this.optionTabIndex = 2;
			this.modeImg = "ico_modeImpact";
			this.awardColor = new Color(1f, 0f, 0f);
			break;
		case (short)ModeInfoData.MODE_DRIFT:
			this.bgColor = COLOR_DRIFT;
			this.resEffect = "Prefab/Particle/EffectProp03";
			this.optionTabIndex = 3;
			this.modeImg = "ico_modeDrift";
			this.awardColor = new Color(1f, 0f, 1f);
			break;
		// Any other match type keeps all-zero colours, null strings and tab index 0.
		default:
			break;
		}
		
		this.levelInfo = LevelInfoModel.GetBattleLevelInfo (this.matchType);
		// This back-link lets the level reach this race.
		this.levelInfo.RaceOfBattleInfo = this;
	}

	private static Color COLOR_TIME = new Color(0f, 0.4f, 1f);
	private static Color COLOR_IMPACT = new Color(1f, 0f, 0f);
	private static Color COLOR_DRIFT = new Color(1f, 0f, 1f);

	private string countPlayerShow;
	public string CountPlayerShow{
		get{
			// Below 10000 the raw count is shown. From 10000 up it is shown in units of ten
			// thousand, rounded to one decimal, with string 575 appended. For example, 123456
			// becomes 12.3456, then 123 after rounding, then 12.3, and 20000 shows as 2 with no
			// decimal. The text is cached after the first read.
			if (string.IsNullOrEmpty(this.countPlayerShow)) {
				if(this.countPlayer < 10000){
					this.countPlayerShow = string.Format(i18n.GetString(761), this.countPlayer);//有10000人正在参赛
				} else {
					this.countPlayerShow = string.Format(i18n.GetString(761), Mathf.RoundToInt(this.countPlayer / 10000f * 10f)/10f+i18n.GetString(575));
				}
			}
			return this.countPlayerShow;
		}
	}

	//---get
	public Color BgColor{
		get{	return this.bgColor;	}	}
	
	public string ResEffect{
		get{	return this.resEffect;	}	}

	public int OptionTabIndex{
		get{	return this.optionTabIndex;	}	}
	
	public string IconImg{
		get{	return this.iconImg;	}	}
	
	public string ModeImg{
		get{	return this.modeImg;	}	}

	public string ModeName{
		get{	return this.modeName;	}	}

	public string AwardName{
		get{	return this.awardName;	}	}

	public Color AwardColor{
		get{	return this.awardColor;	}	}
	
	public LevelInfo LevelInfo{
		get{	return this.levelInfo;	}	}
}
