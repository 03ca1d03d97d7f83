/// <summary>
/// Static table of 25 assistant levels: entry i holds level i+1, so saved level n maps to index
/// n-1. From level 2, each row adds 0.5 to the n2o, dash and magnet bonuses in turn. The coin
/// fraction starts at 0.10 and rises 0.01 per level. Levels 2 to 25 carry buy ids 85 to 108.
/// </summary>
public class AssistantInfoData
{
	/// <summary>
	/// Level 1 passes a null buy id and so gets -1. The array length sets MaxLevel, so adding a row
	/// raises the cap.
	/// </summary>
	public static readonly AssistantInfo[] datas = new AssistantInfo[]
	{
		//0
		new AssistantInfo(1, .0f, .0f, .0f, .0f, null),
		//1
		new AssistantInfo(2, .5f, .0f, .0f, .10f, 85),
		//2
		new AssistantInfo(3, .5f, .5f, .0f, .11f, 86),
		//3
		new AssistantInfo(4, .5f, .5f, .5f, .12f, 87),
		//4
		new AssistantInfo(5, 1.0f, .5f, .5f, .13f, 88),
		//5
		new AssistantInfo(6, 1.0f, 1.0f, .5f, .14f, 89),
		//6
		new AssistantInfo(7, 1.0f, 1.0f, 1.0f, .15f, 90),
		//7
		new AssistantInfo(8, 1.5f, 1.0f, 1.0f, .16f, 91),
		//8
		new AssistantInfo(9, 1.5f, 1.5f, 1.0f, .17f, 92),
		//9
		new AssistantInfo(10, 1.5f, 1.5f, 1.5f, .18f, 93),
		//10
		new AssistantInfo(11, 2.0f, 1.5f, 1.5f, .19f, 94),
		//11
		new AssistantInfo(12, 2.0f, 2.0f, 1.5f, .20f, 95),
		//12
		new AssistantInfo(13, 2.0f, 2.0f, 2.0f, .21f, 96),
		//13
		new AssistantInfo(14, 2.5f, 2.0f, 2.0f, .22f, 97),
		//14
		new AssistantInfo(15, 2.5f, 2.5f, 2.0f, .23f, 98),
		//15
		new AssistantInfo(16, 2.5f, 2.5f, 2.5f, .24f, 99),
		//16
		new AssistantInfo(17, 3.0f, 2.5f, 2.5f, .25f, 100),
		//17
		new AssistantInfo(18, 3.0f, 3.0f, 2.5f, .26f, 101),
		//18
		new AssistantInfo(19, 3.0f, 3.0f, 3.0f, .27f, 102),
		//19
		new AssistantInfo(20, 3.5f, 3.0f, 3.0f, .28f, 103),
		//20
		new AssistantInfo(21, 3.5f, 3.5f, 3.0f, .29f, 104),
		//21
		new AssistantInfo(22, 3.5f, 3.5f, 3.5f, .30f, 105),
		//22
		new AssistantInfo(23, 4.0f, 3.5f, 3.5f, .31f, 106),
		//23
		new AssistantInfo(24, 4.0f, 4.0f, 3.5f, .32f, 107),
		//24
		new AssistantInfo(25, 4.0f, 4.0f, 4.0f, .33f, 108)
	};
}
