/*
 * Stores one pay point as a read-only record: an id plus two sets of title, description and price.
 * Only getters are exposed, so values are fixed at construction.
 */
using System;
using UnityEngine;

public class PayInfo : MetaInfo{
	private int payPoint;
	private String title;
	private String desc;
	private int rmb;
	private String title2;
	private String desc2;
	private int rmb2;

	public PayInfo(int id, String titleNew,String descNew, int fen, int rmbNew,String title2New,String desc2New, int rmb2New){
		payPoint = id;
		title = titleNew;
		desc = descNew;
		rmb = rmbNew;
		
		title2 = title2New;
		desc2 = desc2New;
		rmb2 = rmb2New;
	}

	public int PayPoint {
		get {
			return payPoint;
		}
	}

	public string Title {
		get {
			return title;
		}
	}

	public string Desc {
		get {
			return desc;
		}
	}

	public int Rmb {
		get {
			return rmb;
		}
	}
	public string Title2 {
		get {
			return title2;
		}
	}
	
	public string Desc2 {
		get {
			return desc2;
		}
	}
	
	public int Rmb2 {
		get {
			return rmb2;
		}
	}
}
