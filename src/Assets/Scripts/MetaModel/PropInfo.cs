/*
 * Stores one shop item as a read-only record with a name, a pay point number, and two parallel
 * sets of title, RMB price, coin price, description and image.
 */
using UnityEngine;

//----------model
public class PropInfo : MetaInfo
{
	private string name;
	private int payPointNum;
	private string title;
	private int rmb;
	private int coins;
	private string description;
	private string image;
	private string title2;
	private int rmb2;
	private int coins2;
	private string description2;
	private string image2;

	/// <summary>
	/// Arguments are copied to fields in order with no checks or defaults, so null strings reach
	/// the getters unchanged. Unlike CarPaintInfo, payPointNum has no -1 default here.
	/// </summary>
	public PropInfo(string nameNew, int payPointNew, string titleNew, int rmbNew, int coinsNew, string descNew, string imageNew,string title2New,int rmb2New,int coins2New,string desc2New,string image2New)
	{
		name = nameNew;
		payPointNum = payPointNew;
		title =titleNew;
		rmb = rmbNew;
		coins = coinsNew;
		description = descNew;
		image = imageNew;
		title2 = title2New;
		rmb2 = rmb2New;
		coins2 = coins2New;
		description2 = desc2New;
		image2 = image2New;
	}


	public string Name
	{
		get
		{
			return name; 
		}
	}

	public int PayPointNum
	{
		get
		{
			return payPointNum;
		}

	}

	public string Title
	{
		get
		{
			return title;
		}

	}

	public int Rmb
	{
		get
		{
			return rmb;
		}
	}

	public int Coins
	{
		get
		{
			return coins;
		}

	}

	public string Description
	{
		get
		{
			return description;
		}

	}
	public string Image
	{
		get
		{
			return image;
		}

	}
	public string Title2
	{
		get
		{
			return title2;
		}
	}
	
	public int Rmb2
	{
		get
		{
			return rmb2;
		}
	}
	
	public int Coins2
	{
		get
		{
			return coins2;
		}
	}
	
	public string Description2
	{
		get
		{
			return description2;
		}
	}
	public string Image2
	{
		get
		{
			return image2;
		}
	}
	
	
   
}
