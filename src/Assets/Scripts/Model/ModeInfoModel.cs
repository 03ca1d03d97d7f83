/*
 * Looks up mode descriptions by id and defines ModeInfo, the record for one mode: its text ids,
 * its icon name, whether the mode checks the destination, and a background image name the
 * constructor derives from the icon name.
 */
using System;

public class ModeInfoModel{
	public ModeInfoModel (){
	}
	
	/// <summary>
	/// Linear search over ModeInfoData.datas; null for an id not in the table.
	/// </summary>
	public static ModeInfo GetModeInfo(int modeId){
		foreach(ModeInfo info in ModeInfoData.datas){
			if(modeId == info.Id){
				return info;
			}
		}
		
		return null;
	}
}


public class ModeInfo{
	private int id = 0;
	private int nameId = 0;
	private int nameSubId = 0;
	private string img;
	private int descId = 0;
	private bool isNeedCheckDestination = false;
	
	private string imgLevelBG;
	
	public ModeInfo(){
	}

	public ModeInfo (int id, int nameId, int nameSubId
		, string img, int descId){
		this.id = id;
		this.nameId = nameId;
		this.nameSubId = nameSubId;
		this.img = img;
		this.descId = descId;
		
		// Destination checking is on for ids 0, 1 and 4 only; every other id, unknown ones
		// included, leaves it false.
		switch(id){
		case 0: 
			this.isNeedCheckDestination = true;
			break;
		case 1:
			this.isNeedCheckDestination = true;
			break;
		case 2:
			this.isNeedCheckDestination = false;
			break;
		case 3:
			this.isNeedCheckDestination = false;
			break;
		case 4:
			this.isNeedCheckDestination = true;
			break;
		case 5:
			this.isNeedCheckDestination = false;
			break;
		default:
			this.isNeedCheckDestination = false;
			break;
		}

		// Replaces every "ico" with "img", so "ico_mode_rank" becomes "img_mode_rank"; the value
		// is computed once, so setting Img later leaves ImgLevelBG unchanged.
		this.imgLevelBG = img.Replace("ico", "img");
	}
	
	public bool IsNeedCheckDestination {
		get {
			return isNeedCheckDestination;
		}
	}

	public string ImgLevelBG {
		get {
			return imgLevelBG;
		}
	}

	public int Id {
		get {
			return this.id;
		}
		
		set {
			id = value;
		}
	}
	
	public int NameId {
		get {
			return this.nameId;
		}
		
		set {
			nameId = value;
		}
	}
	
	public int NameSubId {
		get {
			return this.nameSubId;
		}
		
		set {
			nameSubId = value;
		}
	}
	
	public string Img {
		get {
			return this.img;
		}
		
		set {
			img = value;
		}
	}
	
	public int DescId {
		get {
			return this.descId;
		}
		
		set {
			descId = value;
		}
	}
}
