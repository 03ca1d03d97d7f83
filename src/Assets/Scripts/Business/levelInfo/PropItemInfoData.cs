/// <summary>
/// Fixed table of prop presets, with one PropItemInfo per PROP_ constant, each row at the index
/// equal to its ID.
/// </summary>
public class PropItemInfoData
{
    public const int PROP_NONE = 0;
    public const int PROP_BALANCED = 1;
    public const int PROP_GENERAL = 2;
    public const int PROP_FAST = 3;
    public const int PROP_VIOLENT = 4;
    public const int PROP_RICH = 5;
    public const int PROP_CROSS = 6;
    public const int _ID_MAX = 7;

    public PropItemInfoData()
    {
    }

    /// <summary>
    /// Except for PROP_NONE, each row's four fractions add up to 1.0. BALANCED gives 0.25 to every
    /// slot, while FAST, VIOLENT, RICH and CROSS each put 0.7 on the first, second, third and
    /// fourth slot respectively.
    /// </summary>
    public static readonly PropItemInfo[] datas = new PropItemInfo[]
	{
        new PropItemInfo(PROP_NONE,0,0,0,0),
        new PropItemInfo(PROP_BALANCED,0.25f, 0.25f, 0.25f, 0.25f),
        new PropItemInfo(PROP_GENERAL,0.4f, 0.1f, 0.3f, 0.2f),
        new PropItemInfo(PROP_FAST,0.7f, 0.2f, 0f, 0.1f),
        new PropItemInfo(PROP_VIOLENT,0.2f, 0.7f, 0.1f, 0f),
        new PropItemInfo(PROP_RICH,0.2f, 0.1f, 0.7f, 0f),
        new PropItemInfo(PROP_CROSS,0, 0.1f, 0.2f, 0.7f),
	};
}
