/// <summary>
/// Static table of the six game modes, one ModeInfo for each id from 0 to 5, matching the MODE_
/// constants; _ID_MAX is one past the largest id, and ModeInfoModel.GetModeInfo searches this
/// table.
/// </summary>
public class ModeInfoData {
	public const int MODE_RANK = 0;
	public const int MODE_TIME = 1;
	public const int MODE_IMPACT = 2;
	public const int MODE_COIN = 3;
	public const int MODE_SURVIVOR = 4;
	public const int MODE_DRIFT = 5;
	public const int _ID_MAX = 6;
	
	public static readonly ModeInfo[] datas = {
		new ModeInfo(0, 202, 209, "ico_mode_rank", 215), 
		new ModeInfo(1, 203, 210, "ico_mode_time", 216),
		new ModeInfo(2, 204, 211, "ico_mode_impact", 217),
		new ModeInfo(3, 205, 212, "ico_mode_coin", 218),
		new ModeInfo(4, 206, 213, "ico_mode_survivor", 219),
		new ModeInfo(5, 207, 214, "ico_mode_drift", 220)
	};
}
