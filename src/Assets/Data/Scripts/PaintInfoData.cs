/*
 * Static table of every selectable paint: one integer id constant per paint, and a jagged array of
 * PaintInfo entries with one row per car. Ids run from 0 to 73 with no gaps, in the same order the
 * entries appear when the rows are read top to bottom, and _ID_MAX is their count. PaintInfoModel
 * reads this table directly. It finds a car's row by the CarId of that row's first entry, and a
 * single paint by scanning every row for its Id. The constants, the row order and the entries must
 * therefore be kept in step by hand.
 */
using UnityEngine;

/// <summary>
/// Holds only constants and one static readonly field; readonly fixes the datas reference, but the
/// arrays inside it can still be written through it.
/// </summary>
public class PaintInfoData {
	
	/// <summary>
	/// Each car's paint ids form one consecutive block that starts right after the previous car's
	/// last id; the Wrangler block, 0 to 6, lines up with row 0 of datas. Inserting a paint
	/// mid-list means renumbering every later constant and raising _ID_MAX, or Ids collide and
	/// GetPaintInfo returns whichever match it scans first.
	/// </summary>
	public const int PAINT_CAR_WRANGLER_1 = 0;
	public const int PAINT_CAR_WRANGLER_2 = 1;
	public const int PAINT_CAR_WRANGLER_3 = 2;
	public const int PAINT_CAR_WRANGLER_4 = 3;
	public const int PAINT_CAR_WRANGLER_5 = 4;
	public const int PAINT_CAR_WRANGLER_6 = 5;
	public const int PAINT_CAR_WRANGLER_7 = 6;
	/// <summary>
	/// AE86 ids 7 to 9 fill row 1; in every row the first entry uses the seven-argument form, and
	/// only the later entries pass the three extra values.
	/// </summary>
	public const int PAINT_CAR_AE86_1 = 7;
	public const int PAINT_CAR_AE86_2 = 8;
	public const int PAINT_CAR_AE86_3 = 9;
	/// <summary>
	/// Camaro ids 10 to 14 fill row 2. In all rows the extra values come in fixed pairs, each with
	/// true (311 with 82, 312 with 83, 313 with 84), and along a row they never decrease.
	/// </summary>
	public const int PAINT_CAR_CAMARO_1 = 10;
	public const int PAINT_CAR_CAMARO_2 = 11;
	public const int PAINT_CAR_CAMARO_3 = 12;
	public const int PAINT_CAR_CAMARO_4 = 13;
	public const int PAINT_CAR_CAMARO_5 = 14;
	/// <summary>
	/// X6 ids 15 to 22 fill row 3; this row and the 911 row are the two whose third string is None
	/// in every entry.
	/// </summary>
	public const int PAINT_CAR_X6_1 = 15;
	public const int PAINT_CAR_X6_2 = 16;
	public const int PAINT_CAR_X6_3 = 17;
	public const int PAINT_CAR_X6_4 = 18;
	public const int PAINT_CAR_X6_5 = 19;
	public const int PAINT_CAR_X6_6 = 20;
	public const int PAINT_CAR_X6_7 = 21;
	public const int PAINT_CAR_X6_8 = 22;
	/// <summary>
	/// 911 ids 23 to 30 fill row 4. Wherever a first string recurs, in this row or another, it
	/// carries the same two integers, e.g. SkyBlue is 7326463 and 25840 here and in rows 2 and 8.
	/// </summary>
	public const int PAINT_CAR_911_1 = 23;
	public const int PAINT_CAR_911_2 = 24;
	public const int PAINT_CAR_911_3 = 25;
	public const int PAINT_CAR_911_4 = 26;
	public const int PAINT_CAR_911_5 = 27;
	public const int PAINT_CAR_911_6 = 28;
	public const int PAINT_CAR_911_7 = 29;
	public const int PAINT_CAR_911_8 = 30;
	/// <summary>
	/// F458 ids 31 to 36 fill row 5; any third string other than None starts with the same V-number
	/// throughout its row, V04 here.
	/// </summary>
	public const int PAINT_CAR_F458_1 = 31;
	public const int PAINT_CAR_F458_2 = 32;
	public const int PAINT_CAR_F458_3 = 33;
	public const int PAINT_CAR_F458_4 = 34;
	public const int PAINT_CAR_F458_5 = 35;
	public const int PAINT_CAR_F458_6 = 36;
	/// <summary>
	/// LP570 ids 37 to 45 fill row 6, the largest row with nine entries; its last two share name
	/// and integers and differ only in the third string.
	/// </summary>
	public const int PAINT_CAR_LP570_1 = 37;
	public const int PAINT_CAR_LP570_2 = 38;
	public const int PAINT_CAR_LP570_3 = 39;
	public const int PAINT_CAR_LP570_4 = 40;
	public const int PAINT_CAR_LP570_5 = 41;
	public const int PAINT_CAR_LP570_6 = 42;
	public const int PAINT_CAR_LP570_7 = 43;
	public const int PAINT_CAR_LP570_8 = 44;
	public const int PAINT_CAR_LP570_9 = 45;
	/// <summary>
	/// HX ids 46 to 49 fill row 7, whose three later entries all pass 313 and 84.
	/// </summary>
	public const int PAINT_CAR_HX_1 = 46;
	public const int PAINT_CAR_HX_2 = 47;
	public const int PAINT_CAR_HX_3 = 48;
	public const int PAINT_CAR_HX_4 = 49;
	public const int PAINT_CAR_MUSTANG_1 = 50;
	public const int PAINT_CAR_MUSTANG_2 = 51;
	public const int PAINT_CAR_MUSTANG_3 = 52;
	public const int PAINT_CAR_MUSTANG_4 = 53;
	public const int PAINT_CAR_MUSTANG_5 = 54;
	public const int PAINT_CAR_MUSTANG_6 = 55;
	/// <summary>
	/// Veneno ids 56 to 59 fill row 9, where every entry names the same V12 third string.
	/// </summary>
	public const int PAINT_CAR_VENENO_1 = 56;
	public const int PAINT_CAR_VENENO_2 = 57;
	public const int PAINT_CAR_VENENO_3 = 58;
	public const int PAINT_CAR_VENENO_4 = 59;
	public const int PAINT_CAR_VEYRON_1 = 60;
	public const int PAINT_CAR_VEYRON_2 = 61;
	public const int PAINT_CAR_VEYRON_3 = 62;
	public const int PAINT_CAR_VEYRON_4 = 63;
	public const int PAINT_CAR_VEYRON_5 = 64;
	public const int PAINT_CAR_VEYRON_6 = 65;
	/// <summary>
	/// Agera ids 66 to 73 end the sequence; the last id, 73, is one less than _ID_MAX.
	/// </summary>
	public const int PAINT_CAR_AGERA_1 = 66;
	public const int PAINT_CAR_AGERA_2 = 67;
	public const int PAINT_CAR_AGERA_3 = 68;
	public const int PAINT_CAR_AGERA_4 = 69;
	public const int PAINT_CAR_AGERA_5 = 70;
	public const int PAINT_CAR_AGERA_6 = 71;
	public const int PAINT_CAR_AGERA_7 = 72;
	public const int PAINT_CAR_AGERA_8 = 73;

	/// <summary>
	/// One past the last id and equal to the number of entries in datas: 7+3+5+8+8+6+9+4+6+4+6+8 =
	/// 74 across the twelve rows, so it has to change whenever a paint is added or removed.
	/// </summary>
	public const int _ID_MAX = 74;
	/// <summary>
	/// Row i holds the paints of car number i, from 0 for the Wrangler row to 11 for the Agera row,
	/// and the second argument of every entry repeats that row index. GetPaintList checks only the
	/// first entry of a row, so each row must be non-empty and all of its entries must share that
	/// car number.
	/// </summary>
	public static readonly PaintInfo[][] datas = new PaintInfo[][] {
		new PaintInfo[] {
			new PaintInfo( PAINT_CAR_WRANGLER_1, 0, "ArmyGreen", 	"Blue",  	"V09_BlackMap2",     11120938	,3816974  ) ,
			new PaintInfo( PAINT_CAR_WRANGLER_2, 0, "Red", 			"Blue",  	"V09_BlackMap2",     16711680	,11796480 ) ,
			new PaintInfo( PAINT_CAR_WRANGLER_3, 0, "BrownOrange", 	"Blue", 	"None"			,	 16750848 	,10040064  , 311, true, 82),
			new PaintInfo( PAINT_CAR_WRANGLER_4, 0, "KhaKi",		"Blue",  	"V09_KhaKiMap1",	 16244934	,7627846   , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_WRANGLER_5, 0, "White",		"Blue",  	"V09_WhiteMap1",	 16777215	,13421772  , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_WRANGLER_6, 0, "ChinaGold",	"Blue",  	"V09_BlackMap2",	 16770475	,8609822   , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_WRANGLER_7, 0, "Black", 		"Blue",  	"V09_BlackMap1",	 3289650	,0         , 313, true, 84) 
		},
		new PaintInfo[] {
			new PaintInfo( PAINT_CAR_AE86_1, 1, "White",     		"Brown",  	"V06_BlackMap1",    16777215	,13421772 ),
			new PaintInfo( PAINT_CAR_AE86_2, 1, "Red",       		"Brown",  	"V06_BlackMap1",	16711680	,11796480 , 311, true, 82),
			new PaintInfo( PAINT_CAR_AE86_3, 1, "White",     		"Black",  	"V06_BlackMap2",	16777215	,13421772 , 312, true, 83),
		},
		new PaintInfo[] {
			new PaintInfo( PAINT_CAR_CAMARO_1, 2, "BeeYellow",		"Blue",  	"V13_BlackMap1", 	16766208	,16745984 ) ,
			new PaintInfo( PAINT_CAR_CAMARO_2, 2, "Red",			"Blue",  	"V13_BlackMap1",	16711680	,11796480  , 312, true, 83),
			new PaintInfo( PAINT_CAR_CAMARO_3, 2, "SkyBlue",		"Blue",  	"V13_BlackMap2",	7326463 	,25840     , 312, true, 83),
			new PaintInfo( PAINT_CAR_CAMARO_4, 2, "SilverGray",		"Blue",  	"V13_BlackMap2",	13093587 	,5461342   , 313, true, 84),
			new PaintInfo( PAINT_CAR_CAMARO_5, 2, "Black", 			"Blue",  	"None",				3289650 	,0		   , 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_X6_1, 3, "White",		"Black", "None", 16777215	,13421772 ) ,
			new PaintInfo( PAINT_CAR_X6_2, 3, "Red",		"Black", "None", 16711680	,11796480  , 311, true, 82),
			new PaintInfo( PAINT_CAR_X6_3, 3, "SilverGray",	"Black", "None", 13093587	,5461342   , 311, true, 82),
			new PaintInfo( PAINT_CAR_X6_4, 3, "BrownOrange","Black", "None", 16750848	,10040064  , 312, true, 83),
			new PaintInfo( PAINT_CAR_X6_5, 3, "DarkRed",	"Black", "None", 9846860	,3277313   , 312, true, 83),
			new PaintInfo( PAINT_CAR_X6_6, 3, "IronGray",	"Black", "None", 6251643	,3422023   , 312, true, 83),
			new PaintInfo( PAINT_CAR_X6_7, 3, "SapphireBlue","Black","None", 1310910	,300	   , 313, true, 84),
			new PaintInfo( PAINT_CAR_X6_8, 3, "Black",		"Black","None", 3289650		,0		   , 313, true, 84)
		},
		new PaintInfo[] {
			new PaintInfo( PAINT_CAR_911_1, 4, "SkyBlue",		"Blue",  "None", 7326463	,25840 ) ,
			new PaintInfo( PAINT_CAR_911_2, 4, "SilverWhite",	"Blue",  "None", 16777215	,6710886   , 311, true, 82) ,
			new PaintInfo( PAINT_CAR_911_3, 4, "CreamyYellow",	"Blue",  "None", 16774029	,11379296  , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_911_4, 4, "SilverGray",	"Blue",  "None", 13093587	,5461342   , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_911_5, 4, "BlueGreen",		"Blue",  "None", 49819		,21960     , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_911_6, 4, "BeeYellow",		"Blue",  "None", 16766208	,16745984  , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_911_7, 4, "RacingGreen",	"Blue",  "None", 4886656	,21316     , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_911_8, 4, "Black",			"Blue",  "None", 3289650	,0		   , 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_F458_1, 5, "Red",		  "Black", "None", 		16711680	,11796480 ) ,
			new PaintInfo( PAINT_CAR_F458_2, 5, "BeeYellow",  "Black", "None", 		16766208	,16745984  , 311, true, 82) ,
			new PaintInfo( PAINT_CAR_F458_3, 5, "SilverGray", "Black", "None", 		13093587	,5461342   , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_F458_4, 5, "IronGray",	  "Black", "V04_RedMap3",  	6251643		,3422023   , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_F458_5, 5, "DarkRed",	  "Black", "V04_WhiteMap1", 9846860		,3277313   , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_F458_6, 5, "Black",	  "Black", "V04_RedMap2", 	3289650		,0		   , 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_LP570_1, 6, "Yellow",		  "Black",	"None", 			16776960	,16757760 ) ,
			new PaintInfo( PAINT_CAR_LP570_2, 6, "White",		  "Black",  "V02_BlackMap1", 	16777215	,13421772  , 311, true, 82) ,
			new PaintInfo( PAINT_CAR_LP570_3, 6, "BrownOrange",	  "Black",  "None",			16750848	,10040064  , 311, true, 82) ,
			new PaintInfo( PAINT_CAR_LP570_4, 6, "Purple",		  "Black",  "None",			14237951	,7471826   , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_LP570_5, 6, "IronGray",	  "Black",  "None",			6251643		,3422023   , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_LP570_6, 6, "BlueGreen" ,	  "Black",  "None",			49819		,21960     , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_LP570_7, 6, "FluorGreen" ,	  "Black",  "V02_BlackMap1", 	11075328	,2674432   , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_LP570_8, 6, "Black",		  "Black",  "None",			3289650		,0		   , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_LP570_9, 6, "Black",		  "Black",  "V02_WhiteMap2",	3289650		,0		   , 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo (PAINT_CAR_HX_1,  7, "KhaKi"	,	"Brown", "None",  16244934, 7627846),
			new PaintInfo (PAINT_CAR_HX_2,  7, "SilverGray","Brown", "V11_WhiteMap1", 13093587, 5461342, 313, true, 84),
			new PaintInfo (PAINT_CAR_HX_3,  7, "BrownOrange","Brown", "None", 16750848, 10040064, 313, true, 84),
			new PaintInfo (PAINT_CAR_HX_4,  7, "Black",		"Brown", "None", 3289650, 0, 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_MUSTANG_1, 8 , "SilverWhite",	"Black", "V07_BlueMap1", 16777215, 6710886) ,
			new PaintInfo( PAINT_CAR_MUSTANG_2, 8 , "SapphireBlue", "Black", "V07_WhiteMap1", 1310910, 300, 311, true, 82) ,
			new PaintInfo( PAINT_CAR_MUSTANG_3, 8 , "DarkRed",		"Black", "V07_WhiteMap1", 9846860, 3277313, 312, true, 83) ,
			new PaintInfo( PAINT_CAR_MUSTANG_4, 8 , "SkyBlue",		"Black", "V07_WhiteMap1", 7326463, 25840, 312, true, 83) ,
			new PaintInfo( PAINT_CAR_MUSTANG_5, 8 , "SilverGray",	"Black", "V07_BlackMap1", 13093587, 5461342, 313, true, 84) ,
			new PaintInfo( PAINT_CAR_MUSTANG_6, 8 , "Black",		"Black", "V07_RedMap1", 3289650, 0, 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_VENENO_1, 9, "White",		"Black", "V12_BlackMap1", 16777215, 13421772 ) ,
			new PaintInfo( PAINT_CAR_VENENO_2, 9,"Red",			"Black", "V12_BlackMap1", 16711680, 11796480 , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_VENENO_3, 9,"Green",		"Black", "V12_BlackMap1", 4701184, 30464 	 , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_VENENO_4, 9, "IronGray",	"Black", "V12_BlackMap1", 6251643, 3422023 	 , 313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_VEYRON_1, 10, "Black",		"Blue", "V03_RedMap2", 3289650, 0) ,
			new PaintInfo( PAINT_CAR_VEYRON_2, 10,"Black",		"Blue", "V03_RedMap1", 3289650, 0 		  ,311, true, 82) ,
			new PaintInfo( PAINT_CAR_VEYRON_3, 10,"Yellow",		"Brown", "V03_BlackMap2", 16776960, 16757760 ,312, true, 83) ,
			new PaintInfo( PAINT_CAR_VEYRON_4, 10, "BlackBlue",	"Blue", "V03_BlueMap2", 8152, 0 		  ,313, true, 84) ,
			new PaintInfo( PAINT_CAR_VEYRON_5, 10, "White",		"Blue", "V03_BlueMap2", 16777215, 13421772 ,313, true, 84) ,
			new PaintInfo( PAINT_CAR_VEYRON_6, 10, "IronGray",	"Blue", "V03_WhiteMap1", 6251643, 3422023  ,313, true, 84)
		},
		new PaintInfo[]{
			new PaintInfo( PAINT_CAR_AGERA_1, 11, "Red",			"Black", "V08_BlackMap1", 16711680, 11796480) ,
			new PaintInfo( PAINT_CAR_AGERA_2, 11,"Yellow",			"Black", "V08_BlackMap1", 16776960, 16757760 , 311, true, 82) ,
			new PaintInfo( PAINT_CAR_AGERA_3, 11,"SilverGray",		"Black", "V08_BlueMap2", 13093587, 5461342 , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_AGERA_4, 11,"White",			"Black", "V08_RedMap2", 16777215, 13421772 , 312, true, 83) ,
			new PaintInfo( PAINT_CAR_AGERA_5, 11, "BlueGreen",		"Blue", "V08_WhiteMap2", 49819, 21960  , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_AGERA_6, 11, "BrownOrange",	"Brown", "V08_BlackMap2", 16750848, 10040064  , 313, true, 84) ,
			new PaintInfo( PAINT_CAR_AGERA_7, 11, "IronGray",		"Blue", "V08_WhiteMap2", 6251643, 3422023, 313, true, 84) ,
			new PaintInfo( PAINT_CAR_AGERA_8, 11, "Black",			"Blue", "V08_RedMap2", 3289650, 0, 313, true, 84)
		}
		
	};
}
