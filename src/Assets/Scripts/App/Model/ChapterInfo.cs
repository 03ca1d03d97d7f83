/*
 * Holds one chapter's index, id, BuyId chapter index and locked state. Locked is read from
 * GameSettings once, in the constructor.
 */
using UnityEngine;

public class ChapterInfo
{
    private int idIndex;
    private int id;
    private int buyId;
    private bool locked;

    public ChapterInfo(int idIndex, int id, int? buyId)
    {
        this.idIndex = idIndex;
        this.id = id;
        // A null buyId is stored as -1, as with the first and sixth chapters in ChapterInfoData.
        this.buyId = null != buyId ? (int)buyId : -1;
        this.locked = GameSettings.GetChapterLocked(this);
    }

    public bool Locked
    {
        get { return locked; }
        set { locked = value; }
    }

    public int IdIndex
    {
        get { return idIndex; }
        set { idIndex = value; }
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public int BuyId
    {
        get { return buyId; }
        set { buyId = value; }
    }
}
