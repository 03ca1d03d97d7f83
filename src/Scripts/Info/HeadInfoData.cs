/*
 * Fixed table of nine heads with ids 1–9, each paired with a matching userHead name; _ID_MAX
 * equals the highest id.
 */
using UnityEngine;

public class HeadInfoData
{
	public const int HEAD_01 = 1;
	public const int HEAD_02 = 2;
	public const int HEAD_03 = 3;
	public const int HEAD_04 = 4;
	public const int HEAD_05 = 5;
	public const int HEAD_06 = 6;
	public const int HEAD_07 = 7;
	public const int HEAD_08 = 8;
	public const int HEAD_09 = 9;
	
	public const int _ID_MAX = 9;
	
    /// <summary>
    /// readonly fixes only the array reference; the entries and their properties stay writable.
    /// </summary>
    public static readonly HeadInfo[] datas = new HeadInfo[] 
    { 
		new HeadInfo(HEAD_01, "userHead01"),
		new HeadInfo(HEAD_02, "userHead02"),
		new HeadInfo(HEAD_03, "userHead03"),
		new HeadInfo(HEAD_04, "userHead04"),
		new HeadInfo(HEAD_05, "userHead05"),
		new HeadInfo(HEAD_06, "userHead06"),
		new HeadInfo(HEAD_07, "userHead07"),
		new HeadInfo(HEAD_08, "userHead08"),
		new HeadInfo(HEAD_09, "userHead09"),
    };

}
