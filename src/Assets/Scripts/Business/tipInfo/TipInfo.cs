/*
 * Holds one tip's integer ID, which TipInfoModel passes to i18n.GetString to get the tip's text.
 */
using UnityEngine;

public class TipInfo
{
    private int tipId;   

    public TipInfo(int tipId) {   
        this.tipId = tipId;
    }

    public int TipId {
        get {
            return tipId;
        }
        set {
            tipId = value;
        }
    }
}
