/*
 * Describes one possible reward in a treasure group: its group key, purchase ID, reward type
 * string, amount and integer ratio, each exposed through a plain get/set property. The constructor
 * takes the purchase ID as a nullable int so that free groups can pass null.
 */
using System;

public class TreasureInfo
{
    private String group;
    private int buyId;
    private String type;
    private int count;
    private int ratio;

    public TreasureInfo(String group, int? buyId, String type, int count, int ratio)
    {
        this.group = group;
        // A null buyId is stored as BuyIdData.NONE, so entries without a purchase read back that
        // value from BuyId.
        this.buyId = (buyId == null) ? (int)BuyIdData.NONE : (int)buyId;
        this.type = type;
        this.count = count;
        this.ratio = ratio;
    }

    public string Group
    {
        get
        {
            return group;
        }
        set
        {
            group = value;
        }
    }

    public int BuyId
    {
        get
        {
            return buyId;
        }
        set
        {
            buyId = value;
        }
    }

    public String Type
    {
        get
        {
            return type;
        }
        set
        {
            type = value;
        }
    }

    public int Count
    {
        get
        {
            return count;
        }
        set
        {
            count = value;
        }
    }

    public int Ratio
    {
        get
        {
            return ratio;
        }
        set
        {
            ratio = value;
        }
    }
}
