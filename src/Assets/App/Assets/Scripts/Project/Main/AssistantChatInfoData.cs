/// <summary>
/// Static table of assistant chat lines grouped by scene, read by AssistantChatInfoModel. Each
/// CHAT_ constant is the id of one entry, numbered from 0 in table order. Each inner array of datas
/// is a group whose entries share one scene string, and each entry holds the method string it is
/// looked up by and the i18n key of its text.
/// </summary>
public class AssistantChatInfoData
{
	/// <summary>
	/// Ids 0 to 11 are the main-scene random lines and make up the first group.
	/// </summary>
	public const int CHAT_MAIN_1 = 0;
	public const int CHAT_MAIN_2 = 1;
	public const int CHAT_MAIN_3 = 2;
	public const int CHAT_MAIN_4 = 3;
	public const int CHAT_MAIN_5 = 4;
	public const int CHAT_MAIN_6 = 5;
	public const int CHAT_MAIN_7 = 6;
	public const int CHAT_MAIN_8 = 7;
	public const int CHAT_MAIN_9 = 8;
	public const int CHAT_MAIN_10 = 9;
	public const int CHAT_MAIN_11 = 10;
	public const int CHAT_MAIN_12 = 11;
	/// <summary>
	/// Ids 12 to 21 are the upgrade-scene random lines and make up the second group.
	/// </summary>
	public const int CHAT_UPGRADE_1 = 12;
	public const int CHAT_UPGRADE_2 = 13;
	public const int CHAT_UPGRADE_3 = 14;
	public const int CHAT_UPGRADE_4 = 15;
	public const int CHAT_UPGRADE_5 = 16;
	public const int CHAT_UPGRADE_6 = 17;
	public const int CHAT_UPGRADE_7 = 18;
	public const int CHAT_UPGRADE_8 = 19;
	public const int CHAT_UPGRADE_9 = 20;
	public const int CHAT_UPGRADE_10 = 21;
	/// <summary>
	/// Ids 22 to 28 form the coup group. Each has its own non-random method name from MethodEnum,
	/// so each is looked up directly instead of picked at random.
	/// </summary>
	public const int CHAT_COUP_1 = 22;
	public const int CHAT_COUP_2 = 23;
	public const int CHAT_COUP_3 = 24;
	public const int CHAT_COUP_4 = 25;
	public const int CHAT_COUP_5 = 26;
	public const int CHAT_COUP_6 = 27;
	public const int CHAT_COUP_7 = 28;
	/// <summary>
	/// The OPEN ids run on with no gap in value, even though the name suffixes skip 2 and 3.
	/// </summary>
	public const int CHAT_OPEN_1 = 29;
	public const int CHAT_OPEN_4 = 30;
	public const int CHAT_OPEN_5 = 31;
	/// <summary>
	/// The guide start and guide end ids each sit alone in a one-entry group.
	/// </summary>
	public const int CHAT_GUIDE_START = 32;
	public const int CHAT_GUIDE_END = 33;
	/// <summary>
	/// Pair ids form groups of two, or three for the fifth. Each group's scene is a number turned
	/// into a string by the int constructor, such as "3" for the first. CHAT_PAIR_5A and 5C share a
	/// method, so a method lookup only ever returns 5A.
	/// </summary>
	public const int CHAT_PAIR_1A = 34;
	public const int CHAT_PAIR_1B = 35;
	public const int CHAT_PAIR_2A = 36;
	public const int CHAT_PAIR_2B = 37;
	public const int CHAT_PAIR_3A = 38;
	public const int CHAT_PAIR_3B = 39;
	public const int CHAT_PAIR_4A = 40;
	public const int CHAT_PAIR_4B = 41;
	public const int CHAT_PAIR_5A = 42;
	public const int CHAT_PAIR_5B = 43;
	public const int CHAT_PAIR_5C = 44;
	public const int CHAT_PAIR_6A = 45;
	public const int CHAT_PAIR_6B = 46;
	public const int CHAT_PAIR_7A = 47;
	public const int CHAT_PAIR_7B = 48;
	public const int CHAT_PAIR_8A = 49;
	public const int CHAT_PAIR_8B = 50;
	public const int CHAT_PAIR_9A = 51;
	public const int CHAT_PAIR_9B = 52;
	/// <summary>
	/// One past the last id, which equals the entry count, 53.
	/// </summary>
	public const int _ID_MAX = 53;
	
	/// <summary>
	/// Lookups match a scene against the first entry of each group and use the first group that
	/// matches, so every group must hold at least one entry. The last number of each entry is the
	/// i18n key passed to i18n.GetString.
	/// </summary>
	public static readonly AssistantChatInfo[][] datas = new AssistantChatInfo[][]
	{
		new AssistantChatInfo[] //main
		{
			new AssistantChatInfo(CHAT_MAIN_1, "main", "random", 718), //随机对话内容
			new AssistantChatInfo(CHAT_MAIN_2, "main", "random", 719),
			new AssistantChatInfo(CHAT_MAIN_3, "main", "random", 720),
			new AssistantChatInfo(CHAT_MAIN_4, "main", "random", 721),
			new AssistantChatInfo(CHAT_MAIN_5, "main", "random", 722),
			new AssistantChatInfo(CHAT_MAIN_6, "main", "random", 723),
			new AssistantChatInfo(CHAT_MAIN_7, "main", "random", 724),
			new AssistantChatInfo(CHAT_MAIN_8, "main", "random", 725),
			new AssistantChatInfo(CHAT_MAIN_9, "main", "random", 726),
			new AssistantChatInfo(CHAT_MAIN_10, "main", "random", 727),
			new AssistantChatInfo(CHAT_MAIN_11, "main", "random", 728),
			new AssistantChatInfo(CHAT_MAIN_12, "main", "random", 729)
		},
		new AssistantChatInfo[] //upgrade
		{
			new AssistantChatInfo(CHAT_UPGRADE_1, "upgrade", "random", 730),
			new AssistantChatInfo(CHAT_UPGRADE_2, "upgrade", "random", 731),
			new AssistantChatInfo(CHAT_UPGRADE_3, "upgrade", "random", 732),
			new AssistantChatInfo(CHAT_UPGRADE_4, "upgrade", "random", 733),
			new AssistantChatInfo(CHAT_UPGRADE_5, "upgrade", "random", 734),
			new AssistantChatInfo(CHAT_UPGRADE_6, "upgrade", "random", 735),
			new AssistantChatInfo(CHAT_UPGRADE_7, "upgrade", "random", 736),
			new AssistantChatInfo(CHAT_UPGRADE_8, "upgrade", "random", 737),
			new AssistantChatInfo(CHAT_UPGRADE_9, "upgrade", "random", 738),
			new AssistantChatInfo(CHAT_UPGRADE_10, "upgrade", "random", 739)
        },
		new AssistantChatInfo[] //coup
		{
			new AssistantChatInfo(CHAT_COUP_1, "coup", "time", 740),
			new AssistantChatInfo(CHAT_COUP_2, "coup", "rank", 741),
			new AssistantChatInfo(CHAT_COUP_3, "coup", "impact", 742),
			new AssistantChatInfo(CHAT_COUP_4, "coup", "survivor", 743),
			new AssistantChatInfo(CHAT_COUP_5, "coup", "coin", 744),
			new AssistantChatInfo(CHAT_COUP_6, "coup", "drift", 745),
			new AssistantChatInfo(CHAT_COUP_7, "coup", "general", 746)
		},
		new AssistantChatInfo[] //活动开启
		{
			new AssistantChatInfo(CHAT_OPEN_1, "OPEN", "ROLE_SXY_KL", 841),
			new AssistantChatInfo(CHAT_OPEN_4, "OPEN", "ROLE_DF_BQ", 844),
			new AssistantChatInfo(CHAT_OPEN_5, "OPEN", "ROLE_SXY_KX", 845)
		},
		new AssistantChatInfo[] //句柄-主教关开始
		{
			new AssistantChatInfo(CHAT_GUIDE_START, "GUIDE_START", "ROLE_SXY_YS", 846)
		},
		new AssistantChatInfo[] //句柄-主教关结束
		{
			new AssistantChatInfo(CHAT_GUIDE_END, "GUIDE_END", "ROLE_DF_CS", 847)
		},
		new AssistantChatInfo[] //缔结契约3
		{
			new AssistantChatInfo(CHAT_PAIR_1A, 3, "ROLE_XJ", 848),
			new AssistantChatInfo(CHAT_PAIR_1B, 3, "ROLE_DF_PZ", 849)
		},
		new AssistantChatInfo[] //缔结契约8
		{
			new AssistantChatInfo(CHAT_PAIR_2A, 8, "ROLE_SS", 850),
			new AssistantChatInfo(CHAT_PAIR_2B, 8, "ROLE_DF_BQ", 851)
		},
		new AssistantChatInfo[] //缔结契约17
		{
			new AssistantChatInfo(CHAT_PAIR_3A, 17, "ROLE_LTC", 852),
			new AssistantChatInfo(CHAT_PAIR_3B, 17, "ROLE_DF_BQ", 853)
		},
		new AssistantChatInfo[] //缔结契约23
		{
			new AssistantChatInfo(CHAT_PAIR_4A, 23, "ROLE_HZM", 854),
			new AssistantChatInfo(CHAT_PAIR_4B, 23, "ROLE_DF_BQ", 855)
		},
		new AssistantChatInfo[] //缔结契约32
		{
			new AssistantChatInfo(CHAT_PAIR_5A, 32, "ROLE_ZTL", 856),
			new AssistantChatInfo(CHAT_PAIR_5B, 32, "ROLE_DF_PZ", 857),
			new AssistantChatInfo(CHAT_PAIR_5C, 32, "ROLE_ZTL", 858)
		},
		new AssistantChatInfo[] //缔结契约38
		{
			new AssistantChatInfo(CHAT_PAIR_6A, 38, "ROLE_LIUF", 859),
			new AssistantChatInfo(CHAT_PAIR_6B, 38, "ROLE_DF_BQ", 860)
		},
		new AssistantChatInfo[] //缔结契约47
		{
			new AssistantChatInfo(CHAT_PAIR_7A, 47, "ROLE_LENGF", 861),
			new AssistantChatInfo(CHAT_PAIR_7B, 47, "ROLE_DF_BQ", 862)
		},
		new AssistantChatInfo[] //缔结契约53
		{
			new AssistantChatInfo(CHAT_PAIR_8A, 53, "ROLE_ZTS", 863),
			new AssistantChatInfo(CHAT_PAIR_8B, 53, "ROLE_DF_BQ", 864)
		},
		new AssistantChatInfo[] //缔结契约59
		{
			new AssistantChatInfo(CHAT_PAIR_9A, 59, "ROLE_HYC", 865),
			new AssistantChatInfo(CHAT_PAIR_9B, 59, "ROLE_DF_BQ", 866)
		}
	};
}
