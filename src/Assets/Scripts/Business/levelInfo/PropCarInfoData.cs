/// <summary>
/// Fixed table of traffic presets, with one PropCarInfo per TRAFFIC_ constant, placed so each row's
/// array index equals its ID.
/// </summary>
public class PropCarInfoData
{
    public const int TRAFFIC_NONE = 0; //无所谓
    public const int TRAFFIC_SOME  = 1;
    public const int TRAFFIC_FEW = 2;
    public const int TRAFFIC_FEW_SAFE  = 3;
    public const int TRAFFIC_FEW_DANGER = 4;
    public const int TRAFFIC_MODERATE = 5;
    public const int TRAFFIC_BUSY = 6;
    public const int   TRAFFIC_BUSY_SAFE  = 7;
    public const int   TRAFFIC_BUSY_DANGER  = 8;
    public const int  TRAFFIC_CONGESTION   = 9;
    /// <summary>
    /// One past the highest ID, and equal to the number of rows in datas (10).
    /// </summary>
    public const int _ID_MAX = 10;

    public PropCarInfoData()
    {
    }

    /// <summary>
    /// In every row except TRAFFIC_NONE the five fractions add up to 1.0 (0.2+0.4+0.2+0.1+0.1, for
    /// example). SAFE rows move weight to the first two slots and DANGER rows to the third and
    /// fourth. The last integer drops from 16 for SOME to 1 for CONGESTION.
    /// </summary>
    public static readonly PropCarInfo[] datas = new PropCarInfo[]
	{
        new PropCarInfo(TRAFFIC_NONE,0,0,0,0,0,0),
        new PropCarInfo(TRAFFIC_SOME,0.2f, 0.4f, 0.2f, 0.1f, 0.1f,16),
        new PropCarInfo(TRAFFIC_FEW,0.2f, 0.4f, 0.2f, 0.1f, 0.1f,8),
        new PropCarInfo(TRAFFIC_FEW_SAFE,0.4f, 0.4f, 0.1f, 0.0f, 0.1f,8),
        new PropCarInfo(TRAFFIC_FEW_DANGER,0.1f, 0.1f, 0.4f, 0.3f, 0.1f,8),
        new PropCarInfo(TRAFFIC_MODERATE,0.2f, 0.4f, 0.2f, 0.1f, 0.1f,4),
        new PropCarInfo(TRAFFIC_BUSY,0.2f, 0.4f, 0.2f, 0.1f, 0.1f,2),
        new PropCarInfo(TRAFFIC_BUSY_SAFE,0.4f, 0.4f, 0.1f, 0.0f, 0.1f,2),
        new PropCarInfo(TRAFFIC_BUSY_DANGER,0.1f, 0.1f, 0.4f, 0.3f, 0.1f,2),
        new PropCarInfo(TRAFFIC_CONGESTION,0.2f, 0.4f, 0.2f, 0.1f, 0.1f,1),
	};
}
