/// <summary>
/// Stores all player-facing text in one rectangular table, data[language, id]. Row 0 holds the
/// Chinese strings and row 1 the English ones. The column comes from an STR_ constant. The ids run
/// from 0 to 866 in steps of one with no gaps, so each constant is also the position of its text in
/// both rows. _ID_MAX (867) is one past the last id. There are no methods, so reading a text is a
/// plain two-index array access. Filling in format items such as {0}, and handling markers such as
/// [ffcc00] ... [-], is left to whoever reads the entry.
/// </summary>
public class StringData
{
    /// <summary>
    /// Row index of the first block in the initializer. A language value must be 0 or 1, because
    /// any other first index makes data[language, id] throw IndexOutOfRangeException.
    /// </summary>
    public const int LANGUAGE_Chinese   =   0;
    /// <summary>
    /// Row index of the second block. If the two blocks were swapped in the initializer without
    /// swapping these two values, every string would show in the other language.
    /// </summary>
    public const int LANGUAGE_English   =   1;
    /// <summary>
    /// Equals the number of blocks in the initializer, so it can serve as the exclusive upper bound
    /// when looping over languages. Adding a language means adding a third block of exactly the
    /// same length and raising this count to 3.
    /// </summary>
    public const int _LANGUAGE_COUNT    =   2;
    /// <summary>
    /// From here on each constant is a column position: the n-th string inside each block, counting
    /// from 0, is the text for the constant whose value is n. Inserting or deleting one string
    /// shifts every later id. A new entry therefore has to go at the same place in both blocks, and
    /// every later constant must move up by one.
    /// </summary>
    public const int STR_DAILY_TITLE    =   0;
    /// <summary>
    /// One format item {0} for the day number in both rows. For example, formatting with 3 gives
    /// the third-day label, with the number inside the sentence in each language.
    /// </summary>
    public const int STR_DAILY_NUM      =   1;
    /// <summary>
    /// Two format items: {0} for a name and {1} for a count. They are joined by × in Chinese and by
    /// * in English, so a count of 5 shows as name ×5 or name *5.
    /// </summary>
    public const int STR_DAILY_DESC     =   2;
    /// <summary>
    /// Generic claim caption. The same Chinese word comes back at 697 for missions, but that is a
    /// separate id, so editing one leaves the other unchanged.
    /// </summary>
    public const int STR_BTN_GET        =   3;
    /// <summary>
    /// The Chinese entry embeds a \n break and wraps a phrase in a [ffff00] ... [-] marker pair.
    /// The English entry has neither, so a label sized for one language may not fit the other.
    /// </summary>
    public const int STR_TEST_DRIVE_USED=   4;
    /// <summary>
    /// Ids 5 to 10 name the resources and consumables. The same words appear again as shop tabs (11
    /// to 14) and inside pack titles, each under its own id, so renaming one of them does not
    /// rename the others.
    /// </summary>
    public const int STR_ITEM_COIN      =   5;
    public const int STR_ITEM_DIAMOND   =   6;
    /// <summary>
    /// Gas is the one resource that has both a refill pack name (24) and a quantity title (38) but
    /// no effect description among 323 to 325.
    /// </summary>
    public const int STR_ITEM_GAS       =   7;
    public const int STR_ITEM_N2O       =   8;
    public const int STR_ITEM_DASH      =   9;
    public const int STR_ITEM_MAGNET    =   10;
    /// <summary>
    /// Shop tab labels. In Chinese, tabs 1 and 2 repeat the texts of ids 6 and 5. In English, tab 2
    /// is an exchange label rather than the coin name, so the two rows do not line up word for word
    /// here.
    /// </summary>
    public const int STR_SHOP_TAB_1     =   11;
    public const int STR_SHOP_TAB_2     =   12;
    public const int STR_SHOP_TAB_3     =   13;
    public const int STR_SHOP_TAB_4     =   14;
    /// <summary>
    /// Discount label with one format item. The Chinese text puts a discount character after {0},
    /// so the value passed must follow that convention. The English entry is a bare {0} and adds no
    /// wording of its own.
    /// </summary>
    public const int STR_SHOP_DISCOUNT  =   15;
    /// <summary>
    /// Ids 16 to 29 are short pack names in increasing size. English uses the size words Few,
    /// Little, Middle and Big for the diamond packs, and Little, Middle, Big and Bigger for the
    /// coin packs. The English name alone therefore does not tell a diamond pack from a coin pack.
    /// </summary>
    public const int STR_ITEM_DIAMONDPACK_1 =   16;
    public const int STR_ITEM_DIAMONDPACK_2 =   17;
    public const int STR_ITEM_DIAMONDPACK_3 =   18;
    /// <summary>
    /// In English, the largest diamond pack (19) and the third coin pack (22) have the same word,
    /// so only the id separates them.
    /// </summary>
    public const int STR_ITEM_DIAMONDPACK_4 =   19;
    public const int STR_ITEM_COINPACK_1    =   20;
    public const int STR_ITEM_COINPACK_2    =   21;
    public const int STR_ITEM_COINPACK_3    =   22;
    public const int STR_ITEM_COINPACK_4    =   23;
    /// <summary>
    /// Names of the single gas pack and the item pack. In English both are plain pack names, while
    /// the Chinese gas entry describes the size of the box.
    /// </summary>
    public const int STR_ITEM_GASPACK       =   24;
    public const int STR_ITEM_ITEMPACK      =   25;
    /// <summary>
    /// Car packs are numbered 1 to 4 in both rows here. The matching _TITLE ids 43 to 46 and
    /// _DETAIL ids 57 to 60 describe what each one holds.
    /// </summary>
    public const int STR_ITEM_CARPACK_1     =   26;
    public const int STR_ITEM_CARPACK_2     =   27;
    public const int STR_ITEM_CARPACK_3     =   28;
    public const int STR_ITEM_CARPACK_4     =   29;  
    /// <summary>
    /// Title ids 30 to 37 each take one {0} for a quantity. For example, id 30 formatted with 60
    /// gives the diamond word with 60, plus a measure word in Chinese. The four diamond titles
    /// share one text per row, as do the four coin titles, so they differ only by id.
    /// </summary>
    public const int STR_ITEM_DIAMONDPACK_1_TITLE   =   30;
    public const int STR_ITEM_DIAMONDPACK_2_TITLE   =   31;
    public const int STR_ITEM_DIAMONDPACK_3_TITLE   =   32;
    public const int STR_ITEM_DIAMONDPACK_4_TITLE   =   33;
    public const int STR_ITEM_COINPACK_1_TITLE  =   34;
    public const int STR_ITEM_COINPACK_2_TITLE  =   35;
    public const int STR_ITEM_COINPACK_3_TITLE  =   36;
    public const int STR_ITEM_COINPACK_4_TITLE  =   37;
    /// <summary>
    /// Titles 38 to 41 follow the resource order of ids 7 to 10 and sit exactly 31 ids later. For
    /// example, magnet 10 + 31 = 41, and gas 7 + 31 = 38. Each takes one {0} for a count.
    /// </summary>
    public const int STR_ITEM_GASPACK_TITLE     =   38;
    public const int STR_ITEM_N2O_TITLE         =   39;
    public const int STR_ITEM_DASH_TITLE        =   40;
    public const int STR_ITEM_MAGNET_TITLE      =   41;
    /// <summary>
    /// The item-pack title takes no format item. Both rows list three consumables at 10 each,
    /// separated by \n\r pairs, so the text spans three lines.
    /// </summary>
    public const int STR_ITEM_ITEMPACK_TITLE    =   42;
    /// <summary>
    /// Car-pack titles 43 to 46. The Chinese entries describe two cars per pack. The English
    /// entries repeat the pack names of ids 26 to 29.
    /// </summary>
    public const int STR_ITEM_CARPACK_1_TITLE   =   43;
    public const int STR_ITEM_CARPACK_2_TITLE   =   44;
    public const int STR_ITEM_CARPACK_3_TITLE   =   45;
    public const int STR_ITEM_CARPACK_4_TITLE   =   46;      
    /// <summary>
    /// Detail ids 47 to 60. In Chinese, 47 to 54 and 56 are empty strings, so a read there returns
    /// "" rather than null. English fills 47 to 54. Of those, 47 and 51 are plain sentences, and
    /// the other six carry one {0} for a discount figure.
    /// </summary>
    public const int STR_ITEM_DIAMONDPACK_1_DETAIL  =   47;
    /// <summary>
    /// In English, 48 to 50 give extra amounts 6, 25 and 128, each followed by a \n and a {0}.
    /// </summary>
    public const int STR_ITEM_DIAMONDPACK_2_DETAIL  =   48;
    public const int STR_ITEM_DIAMONDPACK_3_DETAIL  =   49;
    public const int STR_ITEM_DIAMONDPACK_4_DETAIL  =   50;
    /// <summary>
    /// In English, 52 to 54 give extra coin amounts with a {0}. Entries 53 and 54 have the same
    /// text, so the top two coin packs read identically in English.
    /// </summary>
    public const int STR_ITEM_COINPACK_1_DETAIL =   51;
    public const int STR_ITEM_COINPACK_2_DETAIL =   52;
    public const int STR_ITEM_COINPACK_3_DETAIL =   53;
    public const int STR_ITEM_COINPACK_4_DETAIL =   54;
    /// <summary>
    /// The gas-pack detail is plain text in both rows. The item-pack detail (56) is an empty string
    /// in both rows.
    /// </summary>
    public const int STR_ITEM_GASPACK_DETAIL    =   55;
    public const int STR_ITEM_ITEMPACK_DETAIL   =   56;
    /// <summary>
    /// Car-pack details 57 to 60 each list two unlocked cars separated by \n, and the Chinese
    /// entries end with a trailing line break. English adds a savings note wrapped in [ffcc00] ...
    /// [-]. None of the four takes a format item.
    /// </summary>
    public const int STR_ITEM_CARPACK_1_DETAIL  =   57;
    public const int STR_ITEM_CARPACK_2_DETAIL  =   58;
    public const int STR_ITEM_CARPACK_3_DETAIL  =   59;    
    public const int STR_ITEM_CARPACK_4_DETAIL  =   60;
    /// <summary>
    /// Gift titles 61 to 102 follow the same order as the _DETAIL ids 103 to 144. The detail for a
    /// title therefore sits 42 ids after it. For example, STR_GIFT_N2O_TITLE 66 pairs with
    /// STR_GIFT_N2O_DETAIL 108.
    /// </summary>
    public const int STR_GIFT_ITEMPACK_TITLE    =   61;
    public const int STR_GIFT_FIRSTPAY_TITLE    =   62;
    /// <summary>
    /// The first-pay title has an iOS variant at 63, and both rows give the two the same title. In
    /// Chinese they differ in the detail entries (104 and 105) and the get-info entries (146 and
    /// 147). The English details 104 and 105 are identical.
    /// </summary>
    public const int STR_GIFT_FIRSTPAY_IOS_TITLE=   63;
    public const int STR_GIFT_BEGINNER_TITLE    =   64;
    public const int STR_GIFT_ADVANCED_TITLE    =   65;
    public const int STR_GIFT_N2O_TITLE         =   66;
    public const int STR_GIFT_DASH_TITLE        =   67;
    public const int STR_GIFT_MAGNET_TITLE      =   68;
    /// <summary>
    /// The two drift gift titles share one Chinese text. English tells them apart with a 2 in the
    /// second.
    /// </summary>
    public const int STR_GIFT_DRIFT_TITLE       =   69;
    public const int STR_GIFT_DRIFT2_TITLE      =   70;
    /// <summary>
    /// Eleven test-drive gift titles, 71 to 81, are identical within each row. In Chinese only the
    /// detail entries 113 to 123 name the car. The title id equals the car's STR_CAR_ id minus 229,
    /// for example 300 - 229 = 71 for the first test-drive car.
    /// </summary>
    public const int STR_GIFT_TESTCAR_AE86_TITLE    =   71;
    public const int STR_GIFT_TESTCAR_CAMARO_TITLE  =   72;
    public const int STR_GIFT_TESTCAR_X6_TITLE      =   73;
    public const int STR_GIFT_TESTCAR_911_TITLE     =   74;
    public const int STR_GIFT_TESTCAR_F458_TITLE    =   75;
    public const int STR_GIFT_TESTCAR_LP570_TITLE   =   76;
    public const int STR_GIFT_TESTCAR_HX_TITLE      =   77;
    public const int STR_GIFT_TESTCAR_MUSTANG_TITLE =   78;
    public const int STR_GIFT_TESTCAR_VENENO_TITLE  =   79;
    public const int STR_GIFT_TESTCAR_VEYRON_TITLE  =   80;
    public const int STR_GIFT_TESTCAR_AGERA_TITLE   =   81;
    /// <summary>
    /// The super-pack title is the last gift title with English text. Every English title from 83
    /// to 102 is an empty string.
    /// </summary>
    public const int STR_GIFT_SUPERPACK_TITLE       =   82;
    /// <summary>
    /// Battle reward titles 83 to 94 form three groups of four: time, impact and drift. Ranks 1 to
    /// 4 cycle within each group, so the title for group g and rank r (both counted from 0) is 83 +
    /// 4g + r. For example, drift rank 2 is 83 + 8 + 1 = 92.
    /// </summary>
    public const int STR_GIFT_BATTLE_TIME1_TITLE    =   83;
    public const int STR_GIFT_BATTLE_TIME2_TITLE    =   84;
    public const int STR_GIFT_BATTLE_TIME3_TITLE    =   85;
    public const int STR_GIFT_BATTLE_TIME4_TITLE    =   86;
    public const int STR_GIFT_BATTLE_IMPACT1_TITLE  =   87;
    public const int STR_GIFT_BATTLE_IMPACT2_TITLE  =   88;
    public const int STR_GIFT_BATTLE_IMPACT3_TITLE  =   89;
    public const int STR_GIFT_BATTLE_IMPACT4_TITLE  =   90;
    public const int STR_GIFT_BATTLE_DRIFT1_TITLE   =   91;
    public const int STR_GIFT_BATTLE_DRIFT2_TITLE   =   92;
    public const int STR_GIFT_BATTLE_DRIFT3_TITLE   =   93;
    public const int STR_GIFT_BATTLE_DRIFT4_TITLE   =   94;
    /// <summary>
    /// Ids 95 to 102 are filled in Chinese only. A caller showing English gets "" for these titles
    /// and for the battle titles before them.
    /// </summary>
    public const int STR_GIFT_UNLOCKPACK_TITLE      =   95;
    /// <summary>
    /// The three special-pack titles share one Chinese text, and their details 138 to 140 are
    /// identical too. Nothing but the id separates them.
    /// </summary>
    public const int STR_GIFT_SPECIALPACK1_TITLE    =   96;
    public const int STR_GIFT_SPECIALPACK2_TITLE    =   97;
    public const int STR_GIFT_SPECIALPACK3_TITLE    =   98;
    public const int STR_GIFT_RICHPACK_TITLE        =   99;
    /// <summary>
    /// The respect-pack detail (142) in Chinese describes a pack claimed with a redemption code,
    /// and it takes no format item.
    /// </summary>
    public const int STR_GIFT_RESPECT_PACK_TITLE    =   100;
    public const int STR_GIFT_NEW_USER_TITLE       =   101;
    public const int STR_GIFT_POWER_TITLE       =   102;   
    /// <summary>
    /// Detail ids 103 to 144. English fills 103 to 124 with one sentence containing a {0} and
    /// leaves 125 to 144 as empty strings. The English detail for any battle, unlock, special,
    /// rich, respect, new-user or power gift is therefore "".
    /// </summary>
    public const int STR_GIFT_ITEMPACK_DETAIL           =   103;
    /// <summary>
    /// The Chinese first-pay detail has no format item. The iOS variant at 105 adds a fixed value
    /// inside [ffffff] ... [-].
    /// </summary>
    public const int STR_GIFT_FIRSTPAY_DETAIL           =   104;
    public const int STR_GIFT_FIRSTPAY_IOS_DETAIL       =   105;
    /// <summary>
    /// Chinese details 106 to 112 use [ffffff] ... [-] only in the beginner and drift entries, to
    /// mark a car name. The N2O, dash and magnet details are plain sentences.
    /// </summary>
    public const int STR_GIFT_BEGINNER_DETAIL           =   106;
    public const int STR_GIFT_ADVANCED_DETAIL           =   107;
    public const int STR_GIFT_N2O_DETAIL                =   108;
    public const int STR_GIFT_DASH_DETAIL               =   109;
    public const int STR_GIFT_MAGNET_DETAIL             =   110;
    public const int STR_GIFT_DRIFT_DETAIL              =   111;
    public const int STR_GIFT_DRIFT2_DETAIL             =   112;
    /// <summary>
    /// The Chinese test-drive details 113 to 123 spell the car name inside [ffffff] ... [-]. The
    /// English ones rely on {0} instead, so a caller has to pass the name for English but not for
    /// Chinese. string.Format ignores any extra arguments.
    /// </summary>
    public const int STR_GIFT_TESTCAR_AE86_DETAIL       =   113;
    public const int STR_GIFT_TESTCAR_CAMARO_DETAIL     =   114;
    public const int STR_GIFT_TESTCAR_X6_DETAIL         =   115;
    public const int STR_GIFT_TESTCAR_911_DETAIL        =   116;
    public const int STR_GIFT_TESTCAR_F458_DETAIL       =   117;
    public const int STR_GIFT_TESTCAR_LP570_DETAIL      =   118;
    public const int STR_GIFT_TESTCAR_HX_DETAIL         =   119;
    public const int STR_GIFT_TESTCAR_MUSTANG_DETAIL    =   120;
    public const int STR_GIFT_TESTCAR_VENENO_DETAIL     =   121;
    public const int STR_GIFT_TESTCAR_VEYRON_DETAIL     =   122;
    public const int STR_GIFT_TESTCAR_AGERA_DETAIL      =   123;
    /// <summary>
    /// The Chinese super-pack detail lists its contents joined by plus signs and takes no format
    /// item.
    /// </summary>
    public const int STR_GIFT_SUPERPACK_DETAIL          =   124;
    /// <summary>
    /// Chinese battle details 125 to 136 share the form {0}-{1}, then {2} inside [ffffff] ... [-].
    /// For example, 2, 3 and a prize name give 2-3 followed by the prize. All three arguments are
    /// needed, because string.Format throws FormatException on {2} when only two are given.
    /// </summary>
    public const int STR_GIFT_BATTLE_TIME1_DETAIL          =   125;
    public const int STR_GIFT_BATTLE_TIME2_DETAIL          =   126;
    public const int STR_GIFT_BATTLE_TIME3_DETAIL          =   127;
    public const int STR_GIFT_BATTLE_TIME4_DETAIL          =   128;
    public const int STR_GIFT_BATTLE_IMPACT1_DETAIL        =   129;
    /// <summary>
    /// The unlock-pack detail is a plain Chinese sentence with no format item, and it is empty in
    /// English.
    /// </summary>
    public const int STR_GIFT_BATTLE_IMPACT2_DETAIL        =   130;
    /// <summary>
    /// Chinese 138 to 140 promise a tenfold reward at a fixed price, as marked text with no format
    /// item.
    /// </summary>
    public const int STR_GIFT_BATTLE_IMPACT3_DETAIL        =   131;
    public const int STR_GIFT_BATTLE_IMPACT4_DETAIL        =   132;
    public const int STR_GIFT_BATTLE_DRIFT1_DETAIL         =   133;
    public const int STR_GIFT_BATTLE_DRIFT2_DETAIL         =   134;
    public const int STR_GIFT_BATTLE_DRIFT3_DETAIL         =   135;
    public const int STR_GIFT_BATTLE_DRIFT4_DETAIL       =   136;
    /// <summary>
    /// The last Chinese detail lists a car, items and coins joined by plus signs. The English slot
    /// is empty.
    /// </summary>
    public const int STR_GIFT_UNLOCKPACK_DETAIL         =   137;
    public const int STR_GIFT_SPECIALPACK1_DETAIL       =   138;
    public const int STR_GIFT_SPECIALPACK2_DETAIL       =   139;
    public const int STR_GIFT_SPECIALPACK3_DETAIL       =   140;
    public const int STR_GIFT_RICHPACK_DETAIL           =   141;
    public const int STR_GIFT_RESPECT_PACK_DETAIL       =   142;
    public const int STR_GIFT_NEW_USER_DETAIL           =   143;
    public const int STR_GIFT_POWER_DETAIL              =   144;
    
    /// <summary>
    /// Get-info ids 145 to 187 follow the gift order with one extra id,
    /// STR_GIFT_BATTLE_FINISH_GETINFO (179), which has no title or detail of its own. The
    /// title-to-get-info gap is 84 up to the last battle gift (94 to 178) and 85 from the unlock
    /// pack on (95 to 180).
    /// </summary>
    public const int STR_GIFT_ITEMPACK_GETINFO           =   145;
    /// <summary>
    /// The Chinese entry has two format items: {0} for the full value and {1} for the current
    /// price. For example, 30 and 6 read as worth 30, now only 6. The same wording returns at 166
    /// and 184 without the closing exclamation mark.
    /// </summary>
    public const int STR_GIFT_FIRSTPAY_GETINFO           =   146;
    /// <summary>
    /// The Chinese iOS first-pay info takes {0} for a diamond amount and contains a \n. The English
    /// entry here has a \n but no format item, so any argument passed to it is ignored.
    /// </summary>
    public const int STR_GIFT_FIRSTPAY_IOS_GETINFO       =   147;
    /// <summary>
    /// The Chinese get-info entries 148 to 154 repeat one sentence with no format item. The
    /// test-drive entries after them add a time limit.
    /// </summary>
    public const int STR_GIFT_BEGINNER_GETINFO           =   148;
    public const int STR_GIFT_ADVANCED_GETINFO           =   149;
    public const int STR_GIFT_N2O_GETINFO                =   150;
    public const int STR_GIFT_DASH_GETINFO               =   151;
    public const int STR_GIFT_MAGNET_GETINFO             =   152;
    public const int STR_GIFT_DRIFT_GETINFO              =   153;
    public const int STR_GIFT_DRIFT2_GETINFO             =   154;
    /// <summary>
    /// Chinese test-drive get-info 155 to 165 carry one {0}, a remaining time shown inside [ffffff]
    /// ... [-]. English repeats one fixed sentence over this range with no format item.
    /// </summary>
    public const int STR_GIFT_TESTCAR_AE86_GETINFO       =   155;
    public const int STR_GIFT_TESTCAR_CAMARO_GETINFO     =   156;
    public const int STR_GIFT_TESTCAR_X6_GETINFO         =   157;
    public const int STR_GIFT_TESTCAR_911_GETINFO        =   158;
    public const int STR_GIFT_TESTCAR_F458_GETINFO       =   159;
    public const int STR_GIFT_TESTCAR_LP570_GETINFO      =   160;
    public const int STR_GIFT_TESTCAR_HX_GETINFO         =   161;
    public const int STR_GIFT_TESTCAR_MUSTANG_GETINFO    =   162;
    public const int STR_GIFT_TESTCAR_VENENO_GETINFO     =   163;
    public const int STR_GIFT_TESTCAR_VEYRON_GETINFO     =   164;
    public const int STR_GIFT_TESTCAR_AGERA_GETINFO      =   165;
    /// <summary>
    /// The super-pack get-info takes a value {0} and a price {1}, like 146, but in English this
    /// slot holds the shared fixed sentence, so both arguments are dropped there.
    /// </summary>
    public const int STR_GIFT_SUPERPACK_GETINFO          =   166;
    /// <summary>
    /// Chinese battle get-info 167 to 178 share one sentence with {0} for days and {1} for hours.
    /// For example, 2 and 5 read as two days and five hours until settlement. The English row is
    /// empty from 167 to 187.
    /// </summary>
    public const int STR_GIFT_BATTLE_TIME1_GETINFO          =   167;
    public const int STR_GIFT_BATTLE_TIME2_GETINFO          =   168;
    public const int STR_GIFT_BATTLE_TIME3_GETINFO          =   169;
    public const int STR_GIFT_BATTLE_TIME4_GETINFO          =   170;
    public const int STR_GIFT_BATTLE_IMPACT1_GETINFO        =   171;
    public const int STR_GIFT_BATTLE_IMPACT2_GETINFO        =   172;
    public const int STR_GIFT_BATTLE_IMPACT3_GETINFO        =   173;
    public const int STR_GIFT_BATTLE_IMPACT4_GETINFO        =   174;
    public const int STR_GIFT_BATTLE_DRIFT1_GETINFO         =   175;
    public const int STR_GIFT_BATTLE_DRIFT2_GETINFO         =   176;
    public const int STR_GIFT_BATTLE_DRIFT3_GETINFO         =   177;
    public const int STR_GIFT_BATTLE_DRIFT4_GETINFO         =   178;  
    /// <summary>
    /// Text shown once a battle season has ended. It is plain in Chinese and empty in English.
    /// </summary>
    public const int STR_GIFT_BATTLE_FINISH_GETINFO         =   179;  
    /// <summary>
    /// The unlock-pack get-info is plain Chinese. 181 to 183 and 185 to 187 are empty strings in
    /// both rows, so those gifts have no get-info line in either language.
    /// </summary>
    public const int STR_GIFT_UNLOCKPACK_GETINFO        =   180;
    public const int STR_GIFT_SPECIALPACK1_GETINFO      =   181;
    public const int STR_GIFT_SPECIALPACK2_GETINFO      =   182;
    public const int STR_GIFT_SPECIALPACK3_GETINFO      =   183;
    public const int STR_GIFT_RICHPACK_GETINFO          =   184;
    public const int STR_GIFT_RESPECT_PACK_GETINFO      =   185;
    /// <summary>
    /// Only the rich pack, at 184, has a price line among the last get-info ids. It repeats the
    /// two-item value/price wording of 166.
    /// </summary>
    public const int STR_GIFT_NEW_USER_GETINFO          =   186;
    public const int STR_GIFT_POWER_GETINFO             =   187;
    /// <summary>
    /// Ids 188 to 201 are two purchase buttons, two level tags, chapter labels and unlock texts.
    /// None of them takes a format item.
    /// </summary>
    public const int STR_BTN_GET_GIFT       =   188;   
    public const int STR_BTN_CHARGE_SOME     =   189;     
    public const int STR_LEVEL_SPECIAL  =   190;
    public const int STR_LEVEL_NEW      =   191;
    public const int STR_CHAPTER_1      =   192;
    public const int STR_CHAPTER_2      =   193;
    public const int STR_CHAPTER_3      =   194;
    public const int STR_CHAPTER_4      =   195;
    public const int STR_CHAPTER_5      =   196;
    public const int STR_CHAPTER_6      =   197;
    /// <summary>
    /// Unlock texts. 199 offers clearing the previous chapter or paying, and 200 offers clearing
    /// only. Chinese marks them with [ffcc00] ... [-], and English uses short plain words.
    /// </summary>
    public const int STR_CHAPTER_UNLOCK_TITLE       =   198;
    public const int STR_CHAPTER_UNLOCK_DESC        =   199;
    public const int STR_CHAPTER_UNLOCK_DESC2       =   200;
    /// <summary>
    /// The unlock button text names a fixed chapter in Chinese rather than taking a format item.
    /// </summary>
    public const int STR_CHAPTER_UNLOCK     =   201;
    /// <summary>
    /// Mode names 202 to 208 run in the order rank, time, impact, coin, survivor, drift, test. The
    /// blocks at 209, 215, 223, 230 and 249 keep the first six modes in the same order. A mode's
    /// entry in a block is that block's first id plus the mode's offset from STR_GAME_MODE_RANK,
    /// for example drift (offset 5) gives 215 + 5 = 220.
    /// </summary>
    public const int STR_GAME_MODE_RANK         =   202;
    public const int STR_GAME_MODE_TIME         =   203;
    public const int STR_GAME_MODE_IMPACT         =   204;
    public const int STR_GAME_MODE_COIN         =   205;
    public const int STR_GAME_MODE_SURVIVOR     =   206;
    public const int STR_GAME_MODE_DRIFT        =   207;
    /// <summary>
    /// The test mode has a name and a HUD hint (236) but no sub-mode, description, caption or
    /// condition entry. That is why those blocks hold six entries and the name block seven.
    /// </summary>
    public const int STR_GAME_MODE_TEST         =   208;    
    /// <summary>
    /// Sub-mode names are filled in Chinese and are empty strings in English.
    /// </summary>
    public const int STR_GAME_SUB_MODE_RANK         =   209;
    public const int STR_GAME_SUB_MODE_TIME         =   210;
    public const int STR_GAME_SUB_MODE_IMPACT        =   211;
    public const int STR_GAME_SUB_MODE_COIN         =   212;
    public const int STR_GAME_SUB_MODE_SURVIVOR     =   213;
    public const int STR_GAME_SUB_MODE_DRIFT        =   214;
    /// <summary>
    /// Each Chinese description has one {0} for the target, such as 3 for the place in rank mode.
    /// The English entries have no format item, so the target number never appears in English.
    /// </summary>
    public const int STR_GAME_MODE_RANK_DESC            =   215;
    public const int STR_GAME_MODE_TIME_DESC            =   216;
    public const int STR_GAME_MODE_IMPACT_DESC            =   217;
    public const int STR_GAME_MODE_COIN_DESC            =   218;
    public const int STR_GAME_MODE_SURVIVOR_DESC        =   219;
    public const int STR_GAME_MODE_DRIFT_DESC           =   220;
    /// <summary>
    /// Tip-dismissal captions: 221 skips the current tip and 222 turns the tips off.
    /// </summary>
    public const int STR_GAME_MODE_TIP_SKIP             =   221;
    public const int STR_GAME_MODE_TIP_DISABLE          =   222;
    /// <summary>
    /// Image captions 223 to 228 pair each mode name with its goal in Chinese. English has the word
    /// rule for all six and again for 229 to 235.
    /// </summary>
    public const int STR_GAME_MODE_RANK_IMG_TXT         =   223;
    public const int STR_GAME_MODE_TIME_IMG_TXT         =   224;
    public const int STR_GAME_MODE_IMPACT_IMG_TXT         =   225;
    public const int STR_GAME_MODE_COIN_IMG_TXT         =   226;
    public const int STR_GAME_MODE_SURVIVOR_IMG_TXT     =   227;
    public const int STR_GAME_MODE_DRIFT_IMG_TXT        =   228;
    /// <summary>
    /// Recommended-item line with one {0} for an item name in Chinese. The English entry is the
    /// fixed word rule.
    /// </summary>
    public const int STR_GAME_MODE_RECOMMEND            =   229;
    /// <summary>
    /// In-race labels 230 to 236, one per mode plus test. The Chinese ones end in a full-width
    /// colon so a value can follow. In English only 236 has real text.
    /// </summary>
    public const int STR_GAME_MODE_RANK_HINT            =   230;
    public const int STR_GAME_MODE_TIME_HINT            =   231;
    public const int STR_GAME_MODE_IMPACT_HINT            =   232;
    public const int STR_GAME_MODE_COIN_HINT            =   233;
    public const int STR_GAME_MODE_SURVIVOR_HINT        =   234;
    public const int STR_GAME_MODE_DRIFT_HINT           =   235;
    public const int STR_GAME_MODE_TEST_HINT            =   236;

    /// <summary>
    /// In-race status words: drift multiplier states 237 to 239, then failure notes 240 to 242.
    /// English keeps upper-case identifier-like words instead of sentences.
    /// </summary>
    public const int STR_GAME_MODE_DRIFT_NODOUBLE     =   237;
    public const int STR_GAME_MODE_DRIFT_DOUBLEX2     =   238;
    public const int STR_GAME_MODE_DRIFT_DOUBLEX3     =   239;
    /// <summary>
    /// In Chinese, 240 and 241 separate two reasons a hit does not count: speed too low, and impact
    /// level too low.
    /// </summary>
    public const int STR_GAME_MODE_IMPACT_SPEED_NOT     =   240;
    public const int STR_GAME_MODE_IMPACT_LEVEL_NOT     =   241;
    public const int STR_GAME_MODE_SURVIVOR_SHIELD_LOSS =   242;

    /// <summary>
    /// Ids 243 to 246 are a title, a condition header and two reward labels. In the Chinese block
    /// the two reward labels share one source line, so counting initializer lines there undercounts
    /// ids by one.
    /// </summary>
    public const int STR_GAME_MODE_TITLE_1              =   243;
    public const int STR_GAME_MODE_TITLE_2              =   244;
    public const int STR_GAME_MODE_TITLE_3              =   245;
    public const int STR_GAME_MODE_TITLE_4              =   246;
 
    /// <summary>
    /// Win-condition texts 247 and 248 use a C-style %d rather than a {0} item. string.Format
    /// leaves %d as literal text, so a number must be put in by other means. Both English entries
    /// are empty.
    /// </summary>
    public const int STR_GAME_MODE_RANK_CONDITION_1    =   247;
    public const int STR_GAME_MODE_RANK_CONDITION_2    =   248;
 
    /// <summary>
    /// Condition targets 249 to 254 carry one {0} each in both rows: place, time, cars destroyed,
    /// coins, lives kept and drift score. The unit word differs for drift, which reads as points in
    /// Chinese and meters in English.
    /// </summary>
    public const int STR_GAME_MODE_RANK_CONDITION       =   249;
    public const int STR_GAME_MODE_TIME_CONDITION       =   250;
    public const int STR_GAME_MODE_IMPACT_CONDITION     =   251;
    public const int STR_GAME_MODE_COIN_CONDITION       =   252;
    public const int STR_GAME_MODE_SURVIVOR_CONDITION   =   253;
    public const int STR_GAME_MODE_DRIFT_CONDITION      =   254;
    /// <summary>
    /// Direction words 255 and 256, and a lap count at 257 that takes one {0}. For example, 3 gives
    /// a three-lap label.
    /// </summary>
    public const int STR_MAP_FORWARD                    =   255;
    public const int STR_MAP_BACKWARD                   =   256;
    public const int STR_MAP_LAP                        =   257;   
    /// <summary>
    /// Level-detail texts 258 to 264. Ids 260 to 263 end in a colon in both rows so a value can
    /// follow. The English entries 262 and 263 also keep a trailing space.
    /// </summary>
    public const int STR_LEVEL_AWARD_DETAIL     =   258;
    public const int STR_LEVEL_NEWRECORD        =   259;
    public const int STR_LEVEL_HARD             =   260;
    public const int STR_LEVEL_RACER            =   261;
    public const int STR_LEVEL_RECOMMEND        =   262;
    public const int STR_LEVEL_RESTRICTION        =   263;
    /// <summary>
    /// The select-car caption shares its Chinese text with 390 but is a separate id.
    /// </summary>
    public const int STR_BTN_SELECT_CAR         =   264;
   
    /// <summary>
    /// Eight track names 265 to 272, in the same order in both rows.
    /// </summary>
    public const int STR_MAP_S01    =   265;
    public const int STR_MAP_S02    =   266;
    public const int STR_MAP_S03    =   267;
    public const int STR_MAP_S04    =   268;
    public const int STR_MAP_S05    =   269;
    public const int STR_MAP_S06    =   270;
    public const int STR_MAP_S07    =   271;
    public const int STR_MAP_S08    =   272;
    /// <summary>
    /// Twelve racer names 273 to 284. The English list is not a translation of the Chinese
    /// nicknames, so one id shows a different name per language.
    /// </summary>
    public const int STR_RACER_1    =   273;
    public const int STR_RACER_2    =   274;
    public const int STR_RACER_3    =   275;
    public const int STR_RACER_4    =   276;
    public const int STR_RACER_5    =   277;
    public const int STR_RACER_6    =   278;
    public const int STR_RACER_7    =   279;
    public const int STR_RACER_8    =   280;
    public const int STR_RACER_9    =   281;
    public const int STR_RACER_10   =   282;   
    public const int STR_RACER_11   =   283;   
    public const int STR_RACER_12   =   284;

    /// <summary>
    /// Score label with two format items: {0} inside [ffffff] ... [-] for the current value and {1}
    /// for the cap. For example, 570 and 900 read as 570 / 900.
    /// </summary>
    public const int STR_PERFORMANCE    =   285;
    /// <summary>
    /// The Chinese current-car label has the same text as 236, but the English texts differ
    /// (Current: versus Current Car:).
    /// </summary>
    public const int STR_CAR_CURRENT    =   286;
    /// <summary>
    /// Four stat names 287 to 290, in the order speed, acceleration, control, impact. The upgrade
    /// descriptions 315 to 318 keep that order, so a stat's description id is its name id plus 28.
    /// </summary>
    public const int STR_CAR_SPD        =   287;
    public const int STR_CAR_ACC        =   288;
    public const int STR_CAR_CON        =   289;
    public const int STR_CAR_IMP        =   290;        
    /// <summary>
    /// Impact levels 291 to 293 are the digits 1 to 3 in Chinese and LOW, MEDIUM and HIGH in
    /// English. The same level therefore shows as a number in one language and a word in the other.
    /// </summary>
    public const int STR_CAR_IMP_LOW        =   291;
    public const int STR_CAR_IMP_MEDIUM     =   292;
    public const int STR_CAR_IMP_HIGH       =   293;
    /// <summary>
    /// Car-screen buttons 294 to 298. None of them takes a format item.
    /// </summary>
    public const int STR_BTN_BUY_CARPACK    =   294;
    public const int STR_BTN_CAR_PAINT      =   295;
    public const int STR_BTN_CAR_UPGRADE    =   296;
    public const int STR_BTN_BUY_CAR        =   297;
    public const int STR_BTN_CONTINUE       =   298;
       
    /// <summary>
    /// Twelve car names 299 to 310, in the order of the test-drive ids, which start at the second
    /// car. STR_CAR_ id minus 229 gives the test-drive title and minus 187 gives the test-drive
    /// detail. For example, 300 maps to 71 and 113.
    /// </summary>
    public const int STR_CAR_WRANGLER       =   299;
    public const int STR_CAR_AE86           =   300;
    public const int STR_CAR_CAMARO         =   301;
    public const int STR_CAR_X6             =   302;
    public const int STR_CAR_911            =   303;
    public const int STR_CAR_F458           =   304;
    public const int STR_CAR_LP570          =   305;
    public const int STR_CAR_HX             =   306;
    public const int STR_CAR_MUSTANG        =   307;
    public const int STR_CAR_VENENO         =   308;
    public const int STR_CAR_VEYRON         =   309;
    public const int STR_CAR_AGERA          =   310;
       
    /// <summary>
    /// Three paint tiers. English keeps upper-case tier words, one of them spelled as in the
    /// constant name.
    /// </summary>
    public const int STR_PAINT_BASEIC       =   311;
    public const int STR_PAINT_CLASSIC      =   312;
    public const int STR_PAINT_PRECIOUS     =   313;

    /// <summary>
    /// Upgrade screen texts. 314 is the title, 315 to 318 describe each stat's effect, 319 marks a
    /// stat at its cap and 320 is the all-max action.
    /// </summary>
    public const int STR_UPGRADE_TITLE      =   314;
    public const int STR_UPGRADE_SPD_INFO    =   315;
    public const int STR_UPGRADE_ACC_INFO    =   316;
    public const int STR_UPGRADE_CON_INFO    =   317;
    public const int STR_UPGRADE_IMP_INFO    =   318;
    public const int STR_UPGRADE_MAX         =   319;
    public const int STR_UPGRADE_ALL        =  320;
   
    /// <summary>
    /// Equip screen title and the start-race caption.
    /// </summary>
    public const int STR_EQUIP_TITLE        =   321;
    public const int STR_BTN_START        =   322;

    /// <summary>
    /// Item effect descriptions 323 to 325 in N2O, dash, magnet order. They match item ids 8 to 10
    /// shifted by 315, for example 8 + 315 = 323.
    /// </summary>
    public const int STR_ITEM_N2O_DETAIL        =   323;
    public const int STR_ITEM_DASH_DETAIL       =   324;
    public const int STR_ITEM_MAGNET_DETAIL     =   325;
    /// <summary>
    /// Pause-menu captions 326 to 329.
    /// </summary>
    public const int STR_BTN_RESUME        =   326;
    public const int STR_BTN_RESTART        =   327;
    public const int STR_BTN_SETTING        =   328;
    public const int STR_BTN_QUIT        =   329;
    /// <summary>
    /// Result-screen labels 330 to 334. 333 and 334 serve the test-drive run in place of 331 and
    /// 332.
    /// </summary>
    public const int STR_RESULT_UNFINISHED      =   330;
    public const int STR_RESULT_HINT      =   331;
    public const int STR_RESULT_CONDITION_HINT      =   332;
    public const int STR_RESULT_HINT_TEST  =   333;
    public const int STR_RESULT_CONDITION_HINT_TEST  =   334;
 
    /// <summary>
    /// Result values and conditions 335 to 347, mostly as value/condition pairs per mode. For
    /// example, STR_RESULT_RANK with 2 gives the second-place text. Time has an extra entry, 338,
    /// for not reaching the finish, which takes no format item.
    /// </summary>
    public const int STR_RESULT_RANK      = 335;
    /// <summary>
    /// The Chinese 336 reads as within the top {0} and the English one as at least {0}. Both take
    /// the same single argument.
    /// </summary>
    public const int STR_RESULT_RANK_CONDITION      = 336;
  
    /// <summary>
    /// Both Chinese time entries, 337 and 339, are a bare {0}, so the caller supplies the whole
    /// formatted time. The English condition adds a less-than prefix.
    /// </summary>
    public const int STR_RESULT_TIME      = 337;
    public const int STR_RESULT_TIME_UNPASS      = 338;
    public const int STR_RESULT_TIME_CONDITION      = 339;
    public const int STR_RESULT_IMPACT      = 340;
    /// <summary>
    /// The English condition variants for impact, coin and drift (341, 343, 347) append a
    /// time-limit phrase that the value entries lack. The Chinese value and condition texts are
    /// identical pairs.
    /// </summary>
    public const int STR_RESULT_IMPACT_CONDITION      = 341;

    public const int STR_RESULT_COIN      = 342;
    public const int STR_RESULT_COIN_CONDITION      = 343;
   
    /// <summary>
    /// The English survivor condition (345) has no format item while the Chinese one has {0}, so
    /// the life count is dropped in English.
    /// </summary>
    public const int STR_RESULT_SURVIVOR      = 344;
    public const int STR_RESULT_SURVIVOR_CONDITION      = 345;

    public const int STR_RESULT_DRIFT      = 346;
    public const int STR_RESULT_DRIFT_CONDITION      = 347;
   
    /// <summary>
    /// Award-screen texts 348 to 354. 352 wraps its hint in [808080] ... [-]. 353 and 354 use %d in
    /// Chinese and are empty in English.
    /// </summary>
    public const int STR_BTN_GET_AWARD      =   348;
    public const int STR_NEW_RECORD      =   349;
    public const int STR_GET_AWARD_TITLE      =   350;
    public const int STR_GET_MEDAL_HINT      =   351;
    public const int STR_GET_MEDAL_CONDITION      =   352;
    public const int STR_GET_MEDAL_ALL_RANK_CONDITION     =   353;
    public const int STR_GET_MEDAL_ALL_TIME_CONDITION     =   354;

    /// <summary>
    /// Coin-reward heading. The four labels 356 to 359 after it name the lines of the coin
    /// breakdown.
    /// </summary>
    public const int STR_GET_COIN_HINT      =   355;

    public const int STR_GET_COIN_DETAIL_1      =   356;
    public const int STR_GET_COIN_DETAIL_2      =   357;
    public const int STR_GET_COIN_DETAIL_3      =   358;
    public const int STR_GET_COIN_DETAIL_4      =   359;

    /// <summary>
    /// Treasure texts. 360 takes {0} for which medal is needed, so 2 reads as needs the 2nd medal.
    /// 361 and 362 hard-code medals 2 and 3 in Chinese and are empty in English.
    /// </summary>
    public const int STR_OPEN_TREASURE_INFO      =   360;
    public const int STR_OPEN_TREASURE_2_INFO      =   361;
    public const int STR_OPEN_TREASURE_3_INFO      =   362;

    /// <summary>
    /// Post-race navigation captions 363 to 367.
    /// </summary>
    public const int STR_BTN_GET_AWARD_MAIN      =   363;
    public const int STR_BTN_GET_AWARD_CONTINUE      =   364;
    public const int STR_BTN_GO_UPGRADE      =   365;
    public const int STR_BTN_GO_LEVEL      =   366;
    public const int STR_BTN_GO_RETRY   =   367;
    /// <summary>
    /// Suggestion panel 368 to 376 with three offers. The first two have name, info and price
    /// entries, and the third has name and info only. The Chinese 376 breaks its three item lines
    /// with \n.
    /// </summary>
    public const int STR_COUP_TITLE           = 368;
    public const int STR_COUP_1_NAME          = 369;
    public const int STR_COUP_1_INFO          = 370;
    /// <summary>
    /// The price entries 371 and 374 are status words, not amounts. In both rows they read as all
    /// at maximum and as already bought.
    /// </summary>
    public const int STR_COUP_1_PRICE         = 371;
    public const int STR_COUP_2_NAME          = 372;
    public const int STR_COUP_2_INFO          = 373;
    public const int STR_COUP_2_PRICE         = 374;
    public const int STR_COUP_3_NAME          = 375;
    public const int STR_COUP_3_INFO          = 376;

    /// <summary>
    /// Main-menu captions 377 to 396. Several English entries repeat: OnLine appears at 392 and 393
    /// and OffLine at 391 and 394, so distinct ids can show the same text.
    /// </summary>
    public const int STR_BTN_LICENSE_EXAM     =   377;
    public const int STR_BTN_TEST_DRIVE     =   378;
    public const int STR_BTN_TEST_DRIVE_SUB =   379;
    public const int STR_BTN_TEST_DRIVE_GIFT=   380;
    /// <summary>
    /// The test-drive gift sub-label takes one {0} in both rows, a remaining-time text.
    /// </summary>
    public const int STR_BTN_TEST_DRIVE_GIFT_SUB=   381;
    public const int STR_BTN_LOGIN_AWARD    =   382;
    public const int STR_BTN_CHARGE_FIRST   =   383;
    public const int STR_BTN_CHARGE_FIRST_SUB   =   384;
    public const int STR_BTN_CHARGE         =   385;
    public const int STR_BTN_CHARGE_SUB     =   386;
    /// <summary>
    /// The service button shares its Chinese word with the service title at 397.
    /// </summary>
    public const int STR_BTN_SERVICE        =   387;
    public const int STR_BTN_COMMENT        =   388;
    public const int STR_BTN_ASSISTANT      =   389;
    public const int STR_BTN_CAR_SELECT     =   390;
    public const int STR_BTN_PLAY_STORY     =   391;
    public const int STR_BTN_PLAY_VERSUS    =   392;
    public const int STR_BTN_PLAY_ONLINE    =   393;
    public const int STR_BTN_PLAY_OFFLINE    =   394;
    public const int STR_BTN_FEEDBACK       =   395;
    public const int STR_BTN_RATING         =   396;

    /// <summary>
    /// Service panel 397 to 401. 401 holds the studio name that also appears in the about texts.
    /// </summary>
    public const int STR_SERVICE_TITLE      =   397;
    public const int STR_SERVICE_CONTENT    =   398;
    public const int STR_SERVICE_BTN_FEEDBACK    =   399;
    public const int STR_SERVICE_BTN_HELP    =   400;
    public const int STR_SERVICE_COPYRIGHT    =   401;

    public const int STR_ABOUT_TITLE         =   402;
    public const int STR_ABOUT_TEXT_1        =   403;
    public const int STR_ABOUT_TEXT_2        =   404;
    public const int STR_ABOUT_TEXT_3        =   405;
    public const int STR_ABOUT_TEXT_4        =   406;
    public const int STR_ABOUT_TEXT_5        =   407;
    public const int STR_ABOUT_TEXT_6        =   408;
    public const int STR_ABOUT_TEL_HINT      =   409;
    /// <summary>
    /// Contact entries come in label/value pairs: 409/410, 411/412, 413/414 and 415/416. In Chinese
    /// the web pair 413/414 is two empty strings, and in English both halves are filled.
    /// </summary>
    public const int STR_ABOUT_TEL_NUMBER   =   410;
    public const int STR_ABOUT_IM_HINT   =   411;
    public const int STR_ABOUT_IM_ID   =   412;
    public const int STR_ABOUT_WEB_HINT      =   413;
    public const int STR_ABOUT_WEB_ADD   =   414;
    public const int STR_ABOUT_GROUP_HINT   =   415;
    public const int STR_ABOUT_GROUP_ID   =   416;
    /// <summary>
    /// Copy button and the confirmation shown after copying.
    /// </summary>
    public const int STR_ABOUT_BTN_COPY       =   417;
    public const int STR_ABOUT_COPIED       =   418;
          
    /// <summary>
    /// Settings 419 to 433. Five setting labels are followed by option words in pairs (key/gravity,
    /// standard/overlook, on/off) and then three buttons.
    /// </summary>
    public const int STR_SETTING_TITLE      =   419;
    public const int STR_SETTING_CONTRL      =   420;
    public const int STR_SETTING_VIEW      =   421;
    public const int STR_SETTING_BGM      =   422;
    public const int STR_SETTING_SFX      =   423;
    public const int STR_SETTING_FLUENCY =   424;
    public const int STR_SETTING_OPTION_KEY      =   425;
    public const int STR_SETTING_OPTION_GRAVITY      =   426;
    public const int STR_SETTING_OPTION_STANDARD      =   427;
    public const int STR_SETTING_OPTION_OVERLOOK      =   428;
    public const int STR_SETTING_OPTION_ON      =   429;
    public const int STR_SETTING_OPTION_OFF      =   430;
    public const int STR_BTN_GUIDE      =   431;
    public const int STR_BTN_PROFILE    =   432;
    public const int STR_BTN_RESTORE    =   433;

    /// <summary>
    /// Profile panel: a title and two labels.
    /// </summary>
    public const int STR_PROFILE_TITLE    =   434;
    public const int STR_PROFILE_NAME    =   435;
    public const int STR_PROFILE_HEAD    =   436;

    /// <summary>
    /// Help section 437 to 463: a title, then thirteen question/answer pairs. Pair n, counted from
    /// 1, has its question at 436 + 2n and its answer one id later. For example, n = 13 gives 462
    /// and 463.
    /// </summary>
    public const int STR_HELP_TITLE      =   437; 
    /// <summary>
    /// The English row repeats one question/answer text for all thirteen pairs, so only the Chinese
    /// row tells them apart.
    /// </summary>
    public const int STR_HELP_Q1      =   438; 
    public const int STR_HELP_A1      =   439; 
    public const int STR_HELP_Q2      =   440; 
    public const int STR_HELP_A2      =   441; 
    public const int STR_HELP_Q3      =   442; 
    public const int STR_HELP_A3      =   443; 
    public const int STR_HELP_Q4      =   444; 
    public const int STR_HELP_A4      =   445; 
    public const int STR_HELP_Q5      =   446; 
    public const int STR_HELP_A5      =   447; 
    public const int STR_HELP_Q6      =   448; 
    public const int STR_HELP_A6      =   449;
    public const int STR_HELP_Q7      =   450; 
    public const int STR_HELP_A7      =   451;
    public const int STR_HELP_Q8      =   452; 
    public const int STR_HELP_A8      =   453; 
    public const int STR_HELP_Q9      =   454; 
    public const int STR_HELP_A9      =   455; 
    public const int STR_HELP_Q10      =   456; 
    public const int STR_HELP_A10      =   457; 
    public const int STR_HELP_Q11      =   458; 
    public const int STR_HELP_A11      =   459; 
    public const int STR_HELP_Q12      =   460; 
    /// <summary>
    /// The Chinese answers 459, 461 and 463 each end with the same masked contact line.
    /// </summary>
    public const int STR_HELP_A12      =   461; 
    public const int STR_HELP_Q13      =   462; 
    public const int STR_HELP_A13      =   463;

    /// <summary>
    /// Feedback panel title.
    /// </summary>
    public const int STR_FEEDBACK_TITLE          =   464;
 
    /// <summary>
    /// Assistant panel 465 to 473: level, four item-duration rows, coin award, next level, cost and
    /// an upgrade button. 474 is the loading text.
    /// </summary>
    public const int STR_ASSIST_LEVEL           =   465;
    public const int STR_ASSIST_N2O           =   466;
    public const int STR_ASSIST_DASH           =   467;
    public const int STR_ASSIST_MAGNET           =   468;
    public const int STR_ASSIST_CROSS           =   469;
    public const int STR_ASSIST_COIN        =  470;
    public const int STR_ASSIST_LEVEL_NEXT           =   471;
    public const int STR_ASSIST_NEED        =   472;
    public const int STR_ASSIST_BTN_UPGRADE =   473;
    public const int STR_LOADING        =   474;

    /// <summary>
    /// Forty-nine loading tips, 475 to 523. Because they are consecutive, STR_TIP_1 + k for k from
    /// 0 to 48 reaches each one. The English row holds numbered labels, Tip01 to Tip49, rather than
    /// sentences.
    /// </summary>
    public const int STR_TIP_1          =   475;
    public const int STR_TIP_2          =   476;
    public const int STR_TIP_3          =   477;
    public const int STR_TIP_4          =   478;
    public const int STR_TIP_5          =   479;
    public const int STR_TIP_6          =   480;
    public const int STR_TIP_7          =   481;
    public const int STR_TIP_8          =   482;
    public const int STR_TIP_9          =   483;
    public const int STR_TIP_10         =   484;   
    public const int STR_TIP_11         =   485;    
    public const int STR_TIP_12         =   486;
    public const int STR_TIP_13         =   487;
    public const int STR_TIP_14         =   488;
    /// <summary>
    /// Chinese tips 489 to 493 pair a mode with a helpful item, in the order time, impact, coin,
    /// survivor, rank.
    /// </summary>
    public const int STR_TIP_15         =   489;
    public const int STR_TIP_16         =   490;
    public const int STR_TIP_17         =   491;
    public const int STR_TIP_18         =   492;    
    public const int STR_TIP_19         =   493;
    public const int STR_TIP_20         =   494;
    public const int STR_TIP_21         =   495;
    public const int STR_TIP_22         =   496;
    public const int STR_TIP_23         =   497;
    public const int STR_TIP_24         =   498;
    public const int STR_TIP_25         =   499;
    public const int STR_TIP_26         =   500;   
    public const int STR_TIP_27         =   501;     
    public const int STR_TIP_28         =   502;
    /// <summary>
    /// Chinese tips 503 to 506 recommend a car type for the time, rank, impact and drift modes.
    /// </summary>
    public const int STR_TIP_29         =   503;
    public const int STR_TIP_30         =   504;
    public const int STR_TIP_31         =   505;
    public const int STR_TIP_32         =   506;
    public const int STR_TIP_33         =   507;
    public const int STR_TIP_34         =   508;
    public const int STR_TIP_35         =   509;   
    public const int STR_TIP_36         =   510;          
    public const int STR_TIP_37         =   511;
    public const int STR_TIP_38         =   512;
    public const int STR_TIP_39         =   513;
    public const int STR_TIP_40         =   514;
    public const int STR_TIP_41         =   515;
    public const int STR_TIP_42         =   516;
    public const int STR_TIP_43         =   517;
    public const int STR_TIP_44         =   518; 
    public const int STR_TIP_45         =   519;
    public const int STR_TIP_46         =   520;
    public const int STR_TIP_47         =   521;
    public const int STR_TIP_48         =   522;
    public const int STR_TIP_49         =   523;
    /// <summary>
    /// Dialog texts 524 to 533: titles for dialogs and notices, then button captions. 534 is filled
    /// in Chinese only.
    /// </summary>
    public const int STR_DIALOG_TITLE   =   524;
    public const int STR_NOTICE_TITLE   =   525;
    public const int STR_DIALOG_BTN_CONFIRM =   526;
    public const int STR_DIALOG_BTN_CANCEL  =   527;
    public const int STR_NOTICE_BTN_CONFIRM  =   528;
    public const int STR_DIALOG_STILL_CONTINUE   =   529;
    public const int STR_DIALOG_BTN_AUTO_SELECT     =   530;
    public const int STR_DIALOG_BTN_BUY_IMMEDIATELY     =   531;
    public const int STR_DIALOG_BTN_NOT_GIVEUP     =   532;
    public const int STR_DIALOG_BTN_GIVEUP     =   533;
    public const int STR_DIALOG_REGEISTER_GAME      =   534;

    /// <summary>
    /// Purchase confirmations 535 to 538 share one text per row. The Chinese {0} names what is
    /// bought inside [ffff00] ... [-]. The English {0} sits before a dollar word.
    /// </summary>
    public const int STR_DIALOG_BUY_DIAMONDPACK_1      =   535;
    public const int STR_DIALOG_BUY_DIAMONDPACK_2      =   536;
    public const int STR_DIALOG_BUY_DIAMONDPACK_3     =   537;
    public const int STR_DIALOG_BUY_DIAMONDPACK_4      =   538;
    public const int STR_DIALOG_DISCARD_GIFT      =   539;
    /// <summary>
    /// 539 and 540 ask about dropping a gift. The Chinese 540 adds {0} for the remaining time,
    /// while the English entries are one plain question.
    /// </summary>
    public const int STR_DIALOG_DONTGET_GIFT       =   540;
    public const int STR_DIALOG_BUY_UPLOCK_LEVEL       =   541;
    /// <summary>
    /// The Chinese 542 has no format item, but the English one takes {0} for a diamond cost, so an
    /// argument matters only in English here.
    /// </summary>
    public const int STR_DIALOG_CAR_UP2MAX       =   542;
    /// <summary>
    /// The Chinese shortage dialogs take several ordered items. 543 and 544 put the count at {0}
    /// and the price at {1}, so 60 and 6 read as buy 60 diamonds for 6. 545 uses {0} for the
    /// resource, {1} for the count, {2} for the unit name and {3} for the price. The English
    /// versions use at most {0}.
    /// </summary>
    public const int STR_DIALOG_NO_ENOUGH_COIN       =   543;
    public const int STR_DIALOG_NO_ENOUGH_DIAMOND       =   544;
    public const int STR_DIALOG_NO_ENOUGH_ITEM       =   545;
    public const int STR_DIALOG_ENOUGH_DIAMOND       =   546;
    /// <summary>
    /// The Chinese 547 takes {0} for a resource and {1} for the item. The English one uses only
    /// {0}.
    /// </summary>
    public const int STR_DIALOG_ENOUGH_ITEM       =   547;
    /// <summary>
    /// The Chinese top-up follow-up 548 uses six items, {0} to {5}. Fewer than six arguments make
    /// string.Format throw FormatException. The English text is a fixed question.
    /// </summary>
    public const int STR_DIALOG_PAY_NOT_ENOUGH       =   548;
    /// <summary>
    /// Car suggestions 549 to 552 each take {0} for a car in Chinese: 549 and 550 suggest buying
    /// one, and 551 and 552 suggest an owned car. English repeats one fixed question for all four.
    /// </summary>
    public const int STR_DIALOG_CONTROL_NOT_ENOUGH      =   549;
    public const int STR_DIALOG_IMPACT_NOT_ENOUGH        =   550;
    public const int STR_DIALOG_CONTROL_NOT_ENOUGH_BUYED       =   551;
    public const int STR_DIALOG_IMPACT_NOT_ENOUGH_BUYED        =   552;

    public const int STR_DIALOG_CAR_LEVEL_FULL     =   553;
    /// <summary>
    /// Max-level notices 553 and 554 and the already-owned notice 555. None of them takes a format
    /// item.
    /// </summary>
    public const int STR_DIALOG_CAR_LEVEL_IS_FULL     =   554;
    public const int STR_DIALOG_CAR_GETTED     =   555;
    /// <summary>
    /// The Chinese 556 takes four items: level type, item name, a threshold and a suggested count.
    /// English leaves 556 to 558 empty.
    /// </summary>
    public const int STR_DIALOG_ITEM_BUY_SUGGEST     =   556;
    public const int STR_DIALOG_NO_ENOUGH_GAS     =   557;
    /// <summary>
    /// The Chinese 558 points the player to the fluency option at 424.
    /// </summary>
    public const int STR_DIALOG_GAME_RUN_SLOWLY     =   558;
    /// <summary>
    /// 559 takes one {0} for what was unlocked. In English the {0} sits between literal square
    /// brackets, which are plain characters rather than a marker pair.
    /// </summary>
    public const int STR_DIALOG_UNLOCK_CHAPTER      =   559;
    /// <summary>
    /// The skip-all confirmation goes with the skip caption at 577.
    /// </summary>
    public const int STR_DIALOG_SKIP_TIP    =   560;
    public const int STR_DIALOG_PAINT_CAR_LOCKED    =   561;
    public const int STR_DIALOG_EXIT_GAME       =   562;
    /// <summary>
    /// 563 is an expiry notice with a \n in Chinese, and 564 is a trial-version tag.
    /// </summary>
    public const int STR_DIALOG_VERSION_EXPIRE  =   563;
    public const int STR_TIP_VERSION_EXPIRE  =   564;
    public const int STR_DIALOG_LOADING_PURCHASE    =   565;
    /// <summary>
    /// Wait texts for a purchase (565) and a restore (566, matching button 433), and a failure
    /// notice (567).
    /// </summary>
    public const int STR_DIALOG_LOADING_RESTORE     =   566;
    public const int STR_DIALOG_PAY_FAILED     =   567;    
    /// <summary>
    /// Award notice with two items. The Chinese text puts {1} and a measure word after {0}, so a
    /// name and 5 read as get name 5.
    /// </summary>
    public const int STR_NOTICE_GET_AWARD     =   568;
    /// <summary>
    /// Separator and unit strings 569 to 576 differ per row so that composed text follows each
    /// language. The list separator is an enumeration comma in Chinese and a space in English. The
    /// brackets are full-width in Chinese, the multiply sign is × against *, and the money unit is
    /// a Chinese word against $.
    /// </summary>
    public const int STR_COMMON_SEPARATOR_CAESURA   =   569;
    public const int STR_COMMON_SEPARATOR_BRACKET_LEFT  =   570;
    public const int STR_COMMON_SEPARATOR_BRACKET_RIGHT =   571;
    public const int STR_COMMON_SEPARATOR_MULTIPLY  =   572;
    /// <summary>
    /// The colon is the same half-width character in both rows. Elsewhere, the Chinese labels use a
    /// full-width colon inside their own text.
    /// </summary>
    public const int STR_COMMON_SEPARATOR_COLON     =   573;
    public const int STR_MONEY         =   574;
    /// <summary>
    /// The Chinese 575 is the unit for ten thousand, so 25000 can show as 2.5 with this unit after
    /// it. English holds the literal word TenThousand.
    /// </summary>
    public const int STR_TEN_THOUSAND  =   575;
    public const int STR_MULTIPLE      =   576;
    /// <summary>
    /// The tutorial skip caption.
    /// </summary>
    public const int STR_GUIDE_SKIP_BTN     =   577;
    /// <summary>
    /// Guided first race, 578 to 596: nineteen assistant lines in tutorial order. The Chinese text
    /// uses [ff0000] ... [-] markers and \n. English holds numbered labels, guide00 to guide18.
    /// </summary>
    public const int STR_GUIDE_CONTROL0      =   578;
    public const int STR_GUIDE_CONTROL1    =   579;
    public const int STR_GUIDE_CONTROL2     =   580;
    public const int STR_GUIDE_CONTROL3   =   581;
    public const int STR_GUIDE_CONTROL4   =   582;
    public const int STR_GUIDE_CONTROL5        =   583;
    public const int STR_GUIDE_CONTROL6        =   584;
    public const int STR_GUIDE_CONTROL7     =   585;
    public const int STR_GUIDE_CONTROL8     =   586;
     public const int STR_GUIDE_CONTROL9       =   587;
    public const int STR_GUIDE_CONTROL10        =   588;
    public const int STR_GUIDE_CONTROL11    =   589;
    public const int STR_GUIDE_CONTROL12     =   590;
    public const int STR_GUIDE_CONTROL13     =   591;
    public const int STR_GUIDE_CONTROL14        =   592;
    public const int STR_GUIDE_CONTROL15        =   593;
    public const int STR_GUIDE_CONTROL16      =   594;
    public const int STR_GUIDE_CONTROL17      =   595;
    public const int STR_GUIDE_CONTROL18        =   596;        
    /// <summary>
    /// The lose and win lines, 597 and 598, are the only guide texts with full English sentences,
    /// each with [ff0000] ... [-] around the button name.
    /// </summary>
    public const int STR_GUIDE_LOSE1        =   597;
    public const int STR_GUIDE_WIN1        =   598;
    /// <summary>
    /// Reward walkthrough 599 to 607, feature walkthrough 608 to 626 and assistant walkthrough 627
    /// to 633. The English numbering restarts at guide01 several times across these blocks, so one
    /// label such as guide02 appears at many ids.
    /// </summary>
    public const int STR_GUIDE_REWARD1        =   599;     
    public const int STR_GUIDE_REWARD2        =   600;
    public const int STR_GUIDE_REWARD3        =   601;     
    public const int STR_GUIDE_REWARD4        =   602;
    public const int STR_GUIDE_REWARD5        =   603;     
    public const int STR_GUIDE_REWARD6        =   604;
    public const int STR_GUIDE_REWARD7        =   605;     
    public const int STR_GUIDE_REWARD8        =   606;
    public const int STR_GUIDE_REWARD9        =   607;
    public const int STR_GUIDE_FEATURE1    =   608;
    public const int STR_GUIDE_FEATURE2    =   609;
    public const int STR_GUIDE_FEATURE3    =   610;
    public const int STR_GUIDE_FEATURE4    =   611;
    public const int STR_GUIDE_FEATURE5    =   612;
    public const int STR_GUIDE_FEATURE6    =   613;
    public const int STR_GUIDE_FEATURE7    =   614;
    public const int STR_GUIDE_FEATURE8    =   615;
    public const int STR_GUIDE_FEATURE9    =   616;
    public const int STR_GUIDE_FEATURE10   =   617;
    public const int STR_GUIDE_FEATURE11   =   618;
    public const int STR_GUIDE_FEATURE12   =   619;
    public const int STR_GUIDE_FEATURE13   =   620;
    public const int STR_GUIDE_FEATURE14   =   621;
    public const int STR_GUIDE_FEATURE15   =   622;
    public const int STR_GUIDE_FEATURE16   =   623;
    public const int STR_GUIDE_FEATURE17   =   624;
    public const int STR_GUIDE_FEATURE18   =   625;
    public const int STR_GUIDE_FEATURE19   =   626;
    /// <summary>
    /// The assistant walkthrough 627 to 633 ends with a pointer to the new-player tasks, which the
    /// last tap prompt, 658, also targets.
    /// </summary>
    public const int STR_GUIDE_ASSISTANT1 =   627;
    public const int STR_GUIDE_ASSISTANT2 =   628;
    public const int STR_GUIDE_ASSISTANT3 =   629;
    public const int STR_GUIDE_ASSISTANT4 =   630;
    public const int STR_GUIDE_ASSISTANT5 =   631;
    public const int STR_GUIDE_ASSISTANT6 =   632;
    public const int STR_GUIDE_ASSISTANT7 =   633;
    /// <summary>
    /// Tap prompts 634 to 658, one for each step that waits for a tap. Both rows have real text.
    /// The Chinese 652 and 653 each ask for two upgrade presses, on acceleration and then on
    /// control.
    /// </summary>
    public const int STR_GUIDE_TIP1        =   634;
    public const int STR_GUIDE_TIP2        =   635;
    public const int STR_GUIDE_TIP3        =   636;
    public const int STR_GUIDE_TIP4        =   637;
    public const int STR_GUIDE_TIP5        =   638;
    public const int STR_GUIDE_TIP6        =   639;
    public const int STR_GUIDE_TIP7        =   640;
    public const int STR_GUIDE_TIP8        =   641;
    public const int STR_GUIDE_TIP9        =   642;
    public const int STR_GUIDE_TIP10        =   643;
    public const int STR_GUIDE_TIP11        =   644;
    public const int STR_GUIDE_TIP12        =   645;
    public const int STR_GUIDE_TIP13        =   646;
    public const int STR_GUIDE_TIP14        =   647;
    public const int STR_GUIDE_TIP15        =   648;
    public const int STR_GUIDE_TIP16        =   649;
    public const int STR_GUIDE_TIP17        =   650;
    public const int STR_GUIDE_TIP18        =   651;
    public const int STR_GUIDE_TIP19        =   652;
    public const int STR_GUIDE_TIP20        =   653;
    public const int STR_GUIDE_TIP21        =   654;
    public const int STR_GUIDE_TIP22        =   655;
    public const int STR_GUIDE_TIP23        =   656;
    public const int STR_GUIDE_TIP24        =   657;
    public const int STR_GUIDE_TIP25        =   658;
    
    /// <summary>
    /// Teaching texts 659 to 693 form a shorter tutorial. The six mode explanations run time, rank,
    /// impact, survivor, coin, drift, which is not the order of the mode names at 202. Seven
    /// control texts, ten feature texts and twelve tip texts follow. English uses teach01 to
    /// teach23 for the first 23 and real prompts for the last 12.
    /// </summary>
    public const int STR_TEACH_MODE1    =   659;
    public const int STR_TEACH_MODE2    =   660;
    public const int STR_TEACH_MODE3    =   661;
    public const int STR_TEACH_MODE4    =   662;
    public const int STR_TEACH_MODE5    =   663;
    public const int STR_TEACH_MODE6    =   664;
    /// <summary>
    /// Control texts 665 to 671 cover auto-acceleration, steering keys, tilt mode, view switch and
    /// the three items. The Chinese dash entry uses a [ff0001] marker where the others use
    /// [ff0000].
    /// </summary>
    public const int STR_TEACH_CONTROL1 =   665;
    public const int STR_TEACH_CONTROL2 =   666;
    public const int STR_TEACH_CONTROL3 =   667;
    public const int STR_TEACH_CONTROL4 =   668;
    public const int STR_TEACH_CONTROL5 =   669;
    public const int STR_TEACH_CONTROL6 =   670;
    public const int STR_TEACH_CONTROL7 =   671;
    /// <summary>
    /// Feature texts 672 to 681 cover level select, car types, upgrading, equipping and the
    /// assistant, and end with a completion message at 681.
    /// </summary>
    public const int STR_TEACH_FEATURE1 =   672;
    public const int STR_TEACH_FEATURE2 =   673;
    public const int STR_TEACH_FEATURE3 =   674;
    public const int STR_TEACH_FEATURE4 =   675;
    public const int STR_TEACH_FEATURE5 =   676;
    public const int STR_TEACH_FEATURE6 =   677;
    public const int STR_TEACH_FEATURE7 =   678;
    public const int STR_TEACH_FEATURE8 =   679;
    public const int STR_TEACH_FEATURE9 =   680;
    public const int STR_TEACH_FEATURE10=   681;
    /// <summary>
    /// Tip prompts 682 to 693 repeat several guide prompts. Here the item order is N2O, magnet,
    /// dash (687 to 689), while 638 to 640 run N2O, dash, magnet.
    /// </summary>
    public const int STR_TEACH_TIP1     =   682;
    public const int STR_TEACH_TIP2     =   683;
    public const int STR_TEACH_TIP3     =   684;
    public const int STR_TEACH_TIP4     =   685;
    public const int STR_TEACH_TIP5     =   686;
    public const int STR_TEACH_TIP6     =   687;
    public const int STR_TEACH_TIP7     =   688;
    public const int STR_TEACH_TIP8     =   689;
    public const int STR_TEACH_TIP9     =   690;
    public const int STR_TEACH_TIP10    =   691;
    public const int STR_TEACH_TIP11    =   692;
    public const int STR_TEACH_TIP12    =   693;
    
    /// <summary>
    /// Mission panel labels 694 to 697, then ten mission names 698 to 707 and their descriptions
    /// 708 to 717 in the same order. A mission's description id is its name id plus 10, for example
    /// 702 maps to 712.
    /// </summary>
    public const int STR_MISSION_TITLE  =   694;
    public const int STR_MISSION_GOT    =   695;
    public const int STR_MISSION_REWARD =   696;    
    public const int STR_MISSION_GET_REWARD =   697;    
    public const int STR_MISSION_GUIDE  =   698;
    public const int STR_MISSION_THREE  =   699;
    public const int STR_MISSION_N2O    =   700;
    public const int STR_MISSION_IMPACT =   701;
    public const int STR_MISSION_COIN   =   702;
    public const int STR_MISSION_LIFE   =   703;
    public const int STR_MISSION_DRIFT  =   704;
    public const int STR_MISSION_PASS   =   705;
    public const int STR_MISSION_MEDAL  =   706;
    public const int STR_MISSION_UPGRADE=   707;
    /// <summary>
    /// Of the descriptions, 708 and 717 are fixed text and 709 to 716 take one {0}, such as 3 for
    /// the medal count in 709. The English 713 has no format item, so its target is lost in
    /// English.
    /// </summary>
    public const int STR_MISSION_GUIDE_INFO =   708;
    public const int STR_MISSION_THREE_INFO =   709;
    public const int STR_MISSION_N2O_INFO   =   710;
    public const int STR_MISSION_IMPACT_INFO=   711;
    public const int STR_MISSION_COIN_INFO  =   712;
    public const int STR_MISSION_LIFE_INFO  =   713;
    public const int STR_MISSION_DRIFT_INFO =   714;
    public const int STR_MISSION_PASS_INFO  =   715;
    public const int STR_MISSION_MEDAL_INFO =   716;
    public const int STR_MISSION_UPGRADE_INFO=  717;


    public const int STR_CHAT_MAIN_1     =   718;
    public const int STR_CHAT_MAIN_2     =   719;
    public const int STR_CHAT_MAIN_3     =   720;
    public const int STR_CHAT_MAIN_4     =   721;
    public const int STR_CHAT_MAIN_5     =   722;
    public const int STR_CHAT_MAIN_6     =   723;
    public const int STR_CHAT_MAIN_7     =   724;    
    public const int STR_CHAT_MAIN_8     =   725;
    public const int STR_CHAT_MAIN_9     =   726;
    public const int STR_CHAT_MAIN_10    =   727;
    public const int STR_CHAT_MAIN_11    =   728;
    public const int STR_CHAT_MAIN_12    =   729;
    public const int STR_CHAT_UPGRADE_1     =   730;
    public const int STR_CHAT_UPGRADE_2     =   731;
    public const int STR_CHAT_UPGRADE_3     =   732;
    public const int STR_CHAT_UPGRADE_4     =   733;
    public const int STR_CHAT_UPGRADE_5     =   734;
    public const int STR_CHAT_UPGRADE_6     =   735;
    public const int STR_CHAT_UPGRADE_7     =   736;    
    public const int STR_CHAT_UPGRADE_8     =   737;
    public const int STR_CHAT_UPGRADE_9     =   738;
    public const int STR_CHAT_UPGRADE_10    =   739;
    public const int STR_CHAT_COUP_1     =   740;
    public const int STR_CHAT_COUP_2     =   741;
    public const int STR_CHAT_COUP_3     =   742;
    public const int STR_CHAT_COUP_4     =   743;
    public const int STR_CHAT_COUP_5     =   744;
    public const int STR_CHAT_COUP_6     =   745;
    public const int STR_CHAT_COUP_7    =   746;

    /// <summary>
    /// Battle texts 747 to 789. 749 and 750 take a count. 751 and 752 take a prize name between
    /// [666666] ... [-] markers in Chinese. 761 takes a player count, and 762 takes wins and
    /// losses, so 5 and 2 read as five wins and two losses.
    /// </summary>
    public const int STR_BATTLE_RANK                    =747;
    public const int STR_BATTLE_RANK_NONE               =748;
    public const int STR_BATTLE_RANK_RUSULT_IMPACT      =749;
    public const int STR_BATTLE_RANK_RUSULT_DRIFT       =750;
    public const int STR_BATTLE_RANK_REWARD             =751;
    public const int STR_BATTLE_RANK_REWARD_GOT         =752;
    public const int STR_BATTLE_REWARD                  =753;
    public const int STR_BATTLE_RULE                    =754;
    public const int STR_BATTLE_NULL                    =755;
    /// <summary>
    /// Status and error messages 755 to 760. The English 757 and 758 share one text.
    /// </summary>
    public const int STR_BATTLE_ENTER_ERROR             =756;
    public const int STR_BATTLE_REWARD_NONE_REASON_1    =757;
    public const int STR_BATTLE_REWARD_NONE_REASON_2    =758;
    public const int STR_BATTLE_CONNECTING              =759;
    public const int STR_BATTLE_OVER                    =760;
    public const int STR_BATTLE_COUNT_PLAYER            =761;
    public const int STR_BATTLE_RESULT_STATISTICS       =762;
    /// <summary>
    /// Matching and waiting states 763 to 767. In English, 765 reads as a fight caption rather than
    /// a waiting text.
    /// </summary>
    public const int STR_BATTLE_MATCHING                =763;
    public const int STR_BATTLE_PLAYER_MATCHING         =764;
    public const int STR_BATTLE_PLAYER_MATCHED          =765;
    public const int STR_BATTLE_WAITING                 =766;
    public const int STR_BATTLE_READYING                =767;
    public const int STR_BATTLE_FEE                     =768;
    public const int STR_BATTLE_VIEW                    =769;
    public const int STR_BATTLE_RESULT_SCORE            =770;
    public const int STR_BATTLE_RESULT_RANK             =771;
    public const int STR_BATTLE_NEW_RECORD              =772;
    public const int STR_BATTLE_RESULT_UPLOADING        =773;
    /// <summary>
    /// 774 takes {0} for a direction and {1} inside [ffffff] ... [-] for a number of places. The
    /// words at 775 and 776 fit the {0} slot, so {0} set to the 775 word with {1} = 3 reads as up 3
    /// places.
    /// </summary>
    public const int STR_BATTLE_RESULT_RANK_VAL         =774;
    public const int STR_BATTLE_RESULT_RANK_UP          =775;
    public const int STR_BATTLE_RESULT_RANK_DOWN        =776;
    /// <summary>
    /// Rule and prize headings with their bodies. 778 and 780 are full paragraphs in Chinese and
    /// single words in English.
    /// </summary>
    public const int STR_BATTLE_RULE_TITLE              =777;
    public const int STR_BATTLE_RULE_INFO               =778;
    public const int STR_BATTLE_PRIZE_TITLE             =779;
    public const int STR_BATTLE_PRIZE_INFO              =780;
    /// <summary>
    /// 781 takes {0} for a tier name. The four tiers follow at 782 to 785 and their rank ranges at
    /// 786 to 789, so tier k, counted from 0, has its title at 782 + k and its range at 786 + k.
    /// </summary>
    public const int STR_BATTLE_PRIZE_NAME              =781;
    public const int STR_BATTLE_AWARD_1_TITLE           =782;
    public const int STR_BATTLE_AWARD_2_TITLE           =783;
    public const int STR_BATTLE_AWARD_3_TITLE           =784;
    public const int STR_BATTLE_AWARD_4_TITLE           =785;
    public const int STR_BATTLE_AWARD_1_INFO            =786;
    public const int STR_BATTLE_AWARD_2_INFO            =787;
    public const int STR_BATTLE_AWARD_3_INFO            =788;
    public const int STR_BATTLE_AWARD_4_INFO            =789;

    /// <summary>
    /// Fifty nicknames, 790 to 839, identical in both rows. Entry 798 (STR_USER_NAME_9) is an empty
    /// literal, so a name taken from this range can be blank.
    /// </summary>
    public const int STR_USER_NAME_1    =   790;
    public const int STR_USER_NAME_2    =   791;
    public const int STR_USER_NAME_3    =   792;
    public const int STR_USER_NAME_4    =   793;
    public const int STR_USER_NAME_5    =   794;
    public const int STR_USER_NAME_6    =   795;
    public const int STR_USER_NAME_7    =   796;
    public const int STR_USER_NAME_8    =   797;
    public const int STR_USER_NAME_9    =   798;
    public const int STR_USER_NAME_10   =   799;
    public const int STR_USER_NAME_11   =   800;
    public const int STR_USER_NAME_12   =   801;
    public const int STR_USER_NAME_13   =   802;
    public const int STR_USER_NAME_14   =   803;
    public const int STR_USER_NAME_15   =   804;
    public const int STR_USER_NAME_16   =   805;
    public const int STR_USER_NAME_17   =   806;
    public const int STR_USER_NAME_18   =   807;
    public const int STR_USER_NAME_19   =   808;
    public const int STR_USER_NAME_20   =   809;
    public const int STR_USER_NAME_21   =   810;
    public const int STR_USER_NAME_22   =   811;
    public const int STR_USER_NAME_23   =   812;
    public const int STR_USER_NAME_24   =   813;
    public const int STR_USER_NAME_25   =   814;
    public const int STR_USER_NAME_26   =   815;
    public const int STR_USER_NAME_27   =   816;
    public const int STR_USER_NAME_28   =   817;
    public const int STR_USER_NAME_29   =   818;
    public const int STR_USER_NAME_30   =   819;
    public const int STR_USER_NAME_31   =   820;
    public const int STR_USER_NAME_32   =   821;
    public const int STR_USER_NAME_33   =   822;
    public const int STR_USER_NAME_34   =   823;
    public const int STR_USER_NAME_35   =   824;
    public const int STR_USER_NAME_36   =   825;
    public const int STR_USER_NAME_37   =   826;
    public const int STR_USER_NAME_38   =   827;
    public const int STR_USER_NAME_39   =   828;
    public const int STR_USER_NAME_40   =   829;
    public const int STR_USER_NAME_41   =   830;
    public const int STR_USER_NAME_42   =   831;
    public const int STR_USER_NAME_43   =   832;
    public const int STR_USER_NAME_44   =   833;
    public const int STR_USER_NAME_45   =   834;
    public const int STR_USER_NAME_46   =   835;
    public const int STR_USER_NAME_47   =   836;
    public const int STR_USER_NAME_48   =   837;
    public const int STR_USER_NAME_49   =   838;
    public const int STR_USER_NAME_50   =   839;

    /// <summary>
    /// Game title. The English row is empty from here to the end of the table.
    /// </summary>
    public const int STR_GAME_NAME   =   840;

    /// <summary>
    /// Story opening 841 to 845 and the guide start and end texts 846 and 847, Chinese only.
    /// </summary>
    public const int STR_OPEN_01   =   841;
    public const int STR_OPEN_02   =   842;
    public const int STR_OPEN_03   =   843;
    public const int STR_OPEN_04   =   844;
    public const int STR_OPEN_05   =   845;
    public const int STR_GUIDE_START   =   846;
    public const int STR_GUIDE_END   =   847;

    /// <summary>
    /// Dialogue pairs 848 to 866, Chinese only. Each pair has an A line and a B reply, but pair 5
    /// has a third line C. The ids are therefore not a fixed stride of two after 857.
    /// </summary>
    public const int STR_CHAT_PAIR_1A = 848;
    public const int STR_CHAT_PAIR_1B = 849;
    public const int STR_CHAT_PAIR_2A = 850;
    public const int STR_CHAT_PAIR_2B = 851;
    public const int STR_CHAT_PAIR_3A = 852;
    public const int STR_CHAT_PAIR_3B = 853;
    public const int STR_CHAT_PAIR_4A = 854;
    public const int STR_CHAT_PAIR_4B = 855;
    public const int STR_CHAT_PAIR_5A = 856;
    public const int STR_CHAT_PAIR_5B = 857;
    public const int STR_CHAT_PAIR_5C = 858;
    public const int STR_CHAT_PAIR_6A = 859;
    public const int STR_CHAT_PAIR_6B = 860;
    public const int STR_CHAT_PAIR_7A = 861;
    public const int STR_CHAT_PAIR_7B = 862;
    public const int STR_CHAT_PAIR_8A = 863;
    public const int STR_CHAT_PAIR_8B = 864;
    public const int STR_CHAT_PAIR_9A = 865;
    public const int STR_CHAT_PAIR_9B = 866;

    /// <summary>
    /// One past the last id, so valid column indices are 0 to 866. To add a text, give its constant
    /// the value 867, append the string to the end of both blocks, and move this value to 868.
    /// </summary>
    public const int _ID_MAX    =   867;
    
    /// <summary>
    /// The array is rectangular, and C# will not compile such an initializer when the two blocks
    /// differ in length, so both languages always hold the same number of entries. readonly stops
    /// the field from being reassigned but not writes like data[i, j] = value, so any code can
    /// replace a single string at run time. An empty English entry returns "", and nothing here
    /// falls back to the Chinese text.
    /// </summary>
    public static readonly string[,] data = {
        
        {
            "每日登录奖励",
            "第 {0} 天",
            "{0} ×{1}",
            "领取",
            "您今天的试驾机会已经用完！\n不妨试试[ffff00]单机闯关[-]中更刺激的赛车比赛吧。",
            "金币",
            "钻石",
            "汽油",
            "氮气",
            "冲刺",
            "磁铁",
            "钻石",
            "金币",
            "车辆包",
            "道具",
            "{0}折",
            "小堆钻石",
            "大堆钻石",
            "小盒钻石",
            "大盒钻石",
            "小堆金币",
            "大堆金币",
            "小盒金币",
            "大盒金币",
            "大盒汽油",
            "道具合辑",
            "车辆包1",
            "车辆包2",
            "车辆包3",
            "车辆包4",
            "钻石 {0} 个",
            "钻石 {0} 个",
            "钻石 {0} 个",
            "钻石 {0} 个",
            "金币 {0} 个",
            "金币 {0} 个",            
            "金币 {0} 个",
            "金币 {0} 个",
            "汽油 {0} 个",
            "氮气 {0} 个",
            "冲刺 {0} 个",
            "磁铁 {0} 个",            
            "氮气 10 个\n\r冲刺 10 个\n\r磁铁 10 个",
            "越野车 2 辆",
            "肌肉车 2 辆",
            "经典豪车 2 辆",
            "最速搭配 2 辆",
            string.Empty,
            string.Empty,
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,
            string.Empty,            
            string.Empty,
            "加满油，继续驰骋赛场",
            string.Empty,
            "解锁B级车-宝马B6 \n解锁C级车-悍马QZZ \n",
            "解锁A级车-福特野狗 \n解锁C级车-雪佛兰卡美罗 \n",
            "解锁A级车-兰博基尼拉不多 \n解锁B级车-法拉利X854 \n",            
            "解锁S级车-科尼赛克ABBBA \n解锁A级车-兰博基尼草药 \n",                        
            "道具合辑",
            "首充礼包",
            "首充礼包",
            "新手礼包",
            "进阶礼包",
            "氮气礼包",
            "冲刺礼包",
            "磁铁礼包",
            "漂移礼包",
            "漂移礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "试驾礼包",
            "超值礼包",
            "车神礼包",
            "路霸礼包",
            "精英礼包",
            "参与者礼包",
            "车神礼包",
            "路霸礼包",
            "精英礼包",
            "参与者礼包",
            "车神礼包",
            "路霸礼包",
            "精英礼包",
            "参与者礼包",            
            "解锁新玩法",
            "特惠礼包",
            "特惠礼包",
            "特惠礼包",
            "豪华礼包",
            "尊贵礼包",
            "新手礼包",
            "玩家争霸礼包",
            "道具快耗尽了，建议您赶快补充！",
            "首次充值钻石，还可额外领取以下礼品：",
            "首次充值钻石，还可额外领取[ffffff] 价值6元 [-]的礼品：",
            "领取礼包，大黄蜂[ffffff]（卡美罗）[-]助您勇闯比赛难关！",
            "进阶礼包，增强您赛车技术，轻松超越对手！！",
            "氮气礼包，助您比赛全程猛击氮气加速！",
            "冲刺礼包，助您无视道路车辆，尽情撞击！",
            "磁铁礼包，助您轻松收集道路上的金币！",
            "漂移礼包，[ffffff]（F76）[-]助您轻松上手漂移玩法！",
            "漂移礼包，[ffffff]（L711）[-]助您征服更多漂移赛道！",
            "恭喜您，获得[ffffff] 丰田 F76 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 雪佛兰 卡美罗 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 宝马 B6 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 保时捷 L711 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 法拉利 X854 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 兰博基尼 拉不多 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 悍马 QZZ [-]的试驾礼包！",            
            "恭喜您，获得[ffffff] 福特 野狗GX [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 兰博基尼 草药 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 布加迪 领航 [-]的试驾礼包！",
            "恭喜您，获得[ffffff] 科尼赛克 ABBBA [-]的试驾礼包！",
            "兰博基尼草药 + 多种道具 + 大量金币",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",            
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",            
            "{0}-{1}[ffffff]{2}[-]",
            "{0}-{1}[ffffff]{2}[-]",
            "解锁新章节，体验漂移玩法，送漂移之王F76",
            "以下任意商品[ffffff] 0.1元 [-]获得[ffffff] 10倍 [-]奖励，仅限购一次！",
            "以下任意商品[ffffff] 0.1元 [-]获得[ffffff] 10倍 [-]奖励，仅限购一次！",
            "以下任意商品[ffffff] 0.1元 [-]获得[ffffff] 10倍 [-]奖励，仅限购一次！",
            "回馈玩家,钻石大放送！同样的价格送的更多。",
            "通过兑换码可免费领取的礼包",            
            "冲刺+磁铁+氮气",
            "悍马QZZ+多种道具+大量金币",
            "打包购买道具享受[ffffff]5折[-]优惠，半卖半送，非常划算！",
            "礼包价值{0}元，现在只要{1}元！",
            "成功充值任意钻石包后，即可免费领取！\n立即充值[ffffff]{0}个钻石[-]来领取？",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，现在领取，立即享受优惠~",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
            "礼包价值{0}元，现在只要{1}元",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",
            "距离结算还有{0}天{1}小时，保持当前排名赢得本礼包！",            
            "本期玩家争霸赛已结束，您可立即免费领取本礼包！",
            "只需如下金额即可解锁新章节全部关卡，并领取本礼包~",            
            string.Empty,
            string.Empty,
            string.Empty,            
            "礼包价值{0}元，现在只要{1}元",
            string.Empty,
            string.Empty,
            string.Empty,
            "立即购买",
            "立即领取",
            "名车专场",
            "新",
            "第 1 章\u3000初出江湖",
            "第 2 章\u3000声名鹊起",
            "第 3 章\u3000公路宿敌",
            "第 4 章\u3000车神传说",
            "第 5 章\u3000终极之战",
            "第 6 章\u3000测试数据",
            "解锁条件",
            "[ffcc00]上一章通关[-] 或者 [ffcc00]用钻石解锁[-]",
            "[ffcc00]上一章通关[-]",
            "解锁第2章节",
            "争先恐后",
            "分秒必争",
            "夺命追击",
            "百万金币",
            "逆境求生",
            "极速漂移",            
            "每日试驾",
            "排名赛",
            "时间赛",
            "撞击赛",
            "金比赛",
            "生存赛",
            "漂移赛",
            "到达终点线并获得前 {0} 名",
            "在总时间 ({0}) 耗尽前到达终点",
            "在时限内撞毁 {0} 辆车",
            "在时限内捡取 {0} 个金币",
            "保留至少 {0} 个生命直到终点",
            "在时限内获得漂移 {0} 分",
            "跳过提示",
            "不再提示",
            "争先恐后 —— 保持领先直到终点！",
            "分秒必争 —— 尽快到达每个计时点！",
            "夺命追击 —— 撞击带红色标记的车！",
            "百万金币 —— 捡取道路上的金币！",
            "逆境求生 —— 躲避迎面而来的车辆！",
            "极速漂移 —— 摇摆方向，使车辆漂移！",
            "推荐使用道具：{0}",
            "当前名次：",
            "剩余时间：",
            "撞毁车辆：",
            "捡取金币：",
            "剩余生命：",
            "漂移得分：",            
            "当前车辆：",
            "翻倍无效",
            "完美漂移×2",
            "完美漂移×3",
            "速度不足",
            "撞击等级不足",
            "护盾损毁",
            "奖项",
            "获取条件",
            "奖励1", "奖励2",
            "胜利条件：前 %d 名内到达",
            "胜利条件：第 %d 名到达",
            "第 {0} 名",
            "{0} 内到达",
            "撞毁 {0} 辆车",
            "捡取 {0} 金币",
            "保留 {0} 生命",
            "漂移 {0} 分",  
            "正向行驶",
            "逆向行驶",
            "{0}圈",
            "奖励细则：",
            "刷新记录",
            "关卡难度：",
            "参赛车手：",
            "推荐车辆：",
            "限制车辆：",
            "选车",
            "上海国际赛车场",
            "香港九龙城市公路",
            "四川无名山山路",
            "环形训练赛道",            
            "内蒙雪山山路",
            "新手试练赛道",
            "现代城市高架",
            "秋名山深林公路",
            "笨蛋阿呆",
            "小甜甜",
            "飞车牛仔",
            "长腿女神",
            "吊丝男",
            "小衰哥",
            "漂移之神",
            "眼镜欧巴",
            "红魔车神",
            "忧郁王子",
            "硬汉杰克",
            "职业车手",
            "性能分 [ffffff]{0}[-] / {1}",
            "当前车辆：",
            "最大速度",
            "加速度",
            "操控性",
            "撞击能力",
            "1",            
            "2",            
            "3",
            "折扣买车",
            "换漆",
            "升级",
            "购买",
            "继续",
            "吉普 牧羊人",
            "丰田 F76",
            "雪佛兰 卡美罗",
            "宝马 B6",
            "保时捷 L711",
            "法拉利 X854",            
            "兰博基尼 拉不多",
            "悍马 QZZ",
            "福特 野狗GX",
            "兰博基尼 草药",
            "布加迪 领航",
            "科尼赛克 ABBBA",
            "基本漆",
            "经典漆",
            "珍藏漆",
            "车辆性能升级",
            "提升后速度上限更高", 
            "提升后跑的更快", 
            "提升后更容易漂移", 
            "提升后更不怕撞车",
            "已满级",
            "一键全升满级",
            "装配道具",
            "开始比赛",
            "享受氮气燃烧带来的连续加速快感",            
            "瞬间加速，并扫清前方一切障碍物",          
            "吸收周围的金币，一个不漏",
            "回到比赛",
            "重新比赛",
            "设置",
            "退出比赛",
            "未完成",
            "本次成绩：",
            "胜利条件：",
            "已到达终点",
            "今日试驾已结束",
            "第 {0} 名",
            "前 {0} 名",
            "{0}",
            "未到达终点",
            "{0}",
            "撞毁 {0} 辆车",
            "撞毁 {0} 辆车",
            "捡取 {0} 金币",
            "捡取 {0} 金币",
            "保留 {0} 生命",
            "保留 {0} 生命",
            "漂移 {0} 分",
            "漂移 {0} 分", 
            "领取奖励",
            "新纪录!!",
            "领取奖励",
            "获得奖章：",
            "[808080] 可得3颗奖章[-]",
            "第 %d 名到达可得3颗奖章",
            "%d 到达可得3颗奖章",
            "获得金币：",
            "过关奖励",
            "刷新记录",
            "捡金币数",
            "金币加成",
            "需要第{0}颗奖章",
            "需要第2颗奖章",
            "需要第3颗奖章",
            "主界面",
            "继续",
            "车升级",
            "关卡",
            "再次挑战",
            "取胜妙招",
            "一键升满级",      
            "本车各性能值升至满级",      
            "全满级",
            "买最快跑车",
            "购买科尼赛克ABBBA",
            "已购买",
            "装配道具包",
            "氮气 ×10 \n冲刺 ×10 \n磁铁 ×10",      
            "任务",
            "每日试驾",
            "领豪车送道具",
            "试驾礼包",
            "限时 {0}",
            "奖励",
            "首充礼包",
            "充值送好礼",
            "折扣商城",
            "促销优惠中",
            "客服", 
            "评论", 
            "助理",
            "选车",
            "单机闯关",
            "联网对战",
            "联网",
            "单机", 
            "意见",
            "评分",                         
            "客服",
            "任何问题，请联系官方客服！",
            "反馈意见",
            "查看帮助",
            "示例游戏工作室", 
            "关于", 
            "游戏名称：女总裁的贴身高手-都市狂飙",
            "游戏版本：{0}",
            "游戏类型：体育竞速 > 赛车",
            "游戏发行：示例游戏工作室", 
            "版权声明",
            "本游戏的版权归示例游戏工作室所有，所有游戏中的文字、图片等内容均为版权所有者的个人态度或立场，{0}对此不承担任何法律责任。",
            "客服电话：", 
            "4000000000", 
            "客服ＱＱ：", 
            "******",
            string.Empty,
            string.Empty,            
            "玩家Ｑ群：",
            "######",            
            "点击复制",            
            "已复制到剪贴板", 
            "设置",
            "操作方式：", 
            "驾驶视角：", 
            "背景音乐：", 
            "游戏音效：", 
            "流畅模式：", 
            "按键",
            "重力",
            "平视",
            "俯视",
            "开启", 
            "关闭",            
            "新手教学",
            "个人信息设置",
            "恢复我的购买",
            "个人信息",
            "我的昵称", 
            "我的头像", 
            "帮助", 
            "什么是车辆属性？",
            "车辆共有4种属性：1.最大速度，是车辆的速度上限值；2.加速度，是车辆的速度快速上升的关键属性；3.操控性，是控制车辆方向的灵活性，这个值越大越容易使车辆漂移。4.撞击力，是能车辆撞击等级，达到2级才能撞毁其他车辆。",
            "什么是车辆等级？",
            "车辆根据总体性能，分为4个等级，从高到低依次为：S、A、B、C。",
            "什么是车辆类别？", 
            "车辆根据属性值的偏重性，分为3个类别：1.速度型；2.操控性；3.撞击型；根据自己驾驶喜好以及关卡的任务的需求，选择合适的车辆参加比赛能事半功倍。",
            "什么是车辆的性能分？",
            "车辆的性能分是指对车辆总体性能的评分，升级车辆属性可以性能分值。",
            "怎么撞毁其他车辆？",
            "当你的车辆撞击力等级达到2级时，在行驶中以100码的速度去撞击道路上的小轿车尾部，即可将其撞毁。撞击力等级到达3级，还可以撞毁大卡车。",
            "怎么漂移？",
            "车辆在转弯时，能很灵敏的过弯，且不会使速度降低很多。车辆操控性值越大，触发漂移就越容易。如果想要更容易漂移，就升级操控性或者购买操控型的车辆吧。",
            "按钮操作怎么漂移？",
            "在车辆行驶速度达到100码时，长按住一个方向键，即可使车辆向一个方向漂移。",
            "重力感应怎么漂移？",
            "在车辆行驶速度达到100码时，快速的向一个方向倾斜设备，即可使车辆向一个方向漂移。",
            "什么车辆护盾？",
            "在逆境求生赛制，车辆护盾能抵挡撞击伤害，当护盾用完后产生的撞击则会直接扣除生命值。护盾的个数等于撞击力等级数。",
            "怎么兑换金币？",
            "金币不足时，可以点击界面顶部的金币值进入【商店】，在商店中可用钻石兑换金币包，兑换的额度越大越优惠。",
            "怎么充值钻石？",
            "钻石不足时可以在【商店】中用钱充值钻石包，买越多优惠越大。点击购买钻石包后，会进入运营商的支付流程，请按支付流程操作即可。如有任何疑问可以联系官方客服QQ:******。",
            "苹果设备官方充值",
            "苹果的iphone、ipad在充值时需要先输入苹果的帐号，在支付时可以使用银行卡或者信用卡来支付，支付流程中请按操作提示进行。如有任何疑问可以联系官方客服QQ:******。",
            "安卓设备短信充值",
            "安卓手机在充值时需要手机插入sim卡，在支付流程中根据运营商的操作提示进行付费，付费过程中可能有发送短信的请求，点击允许发送即可。如有任何疑问可以联系官方客服QQ:******。",
            "反馈",
            "助理等级", 
            "氮气时间",
            "冲刺时间", 
            "磁铁时间",
            "幽灵时间", 
            "过关金币奖励", 
            "下一等级", 
            "需要", 
            "升级",
            "加载中...",
            "蓝色瓶子是氮气道具，捡取后会自动喷射氮气",
            "绿色盒子是随机道具，捡取后随机产生一个道具效果",
            "随机道具包含氮气、磁铁、冲刺、幽灵",
            "氮气——在施放时使车辆速度瞬间提升",
            "磁铁——在施放时可自动吸收附近的金币",
            "冲刺——在施放时可使车辆加速暴走且，能撞飞任何障碍",
            "幽灵——在施放时可使车辆进入虚无状态，避免撞击",
            "道具可在比赛前装备，以备不时之需",
            "捡取金币能增加比赛结束后的奖励",
            "钻石可以用来购买高级车辆、装备额外道具",
            "金币可以用来升级车辆、升级助理",
            "赛道中的道具被捡取后，3秒后自动刷新",
            "赛道中的金币被捡取后，1圈后自动刷新",
            "其他参赛车手会捡取赛道中的道具",
            "分秒必争——多使用氮气道具能轻松过关",
            "夺命追击——使用冲刺道具能轻松过关",
            "百万金币——使用磁铁道具能轻松过关",
            "逆境求生——使用冲刺道具能轻松过关",
            "争先恐后——使用氮气道具能轻松过关",
            "升级助理可以加强道具的效果",
            "车辆根据初始性能从高到低分配为 S、A、B、C 四个等级",
            "车辆根据性能参数的偏重分为 操控型、速度型、撞击型",
            "升级操控性，能使车辆更容易漂移",
            "升级加速度，能使车辆起步速度更快",
            "升级最大速度，能使突破车辆的速度上限",
            "升级撞击力，能使车辆更不惧怕撞击",
            "性能分是车辆的综合能力值，升级车辆能提高性能分",
            "当车辆性能分比关卡推荐性能分低，可能会比较难过关",
            "分秒必争——推荐用速度型的车辆",
            "争先恐后——推荐用速度型的车辆",
            "夺命追击——推荐用撞击型的车辆",
            "极速漂移——推荐用操控型的车辆",
            "弯多赛道建议用操控型的车辆",
            "直线赛道建议用速度型的车辆",
            "每天登陆游戏，即有奖励可以领取",
            "连续登陆的次数越多，奖励越丰厚，第七天奖励最好",
            "完成新手任务中的任务要求，即可领取不错的奖励",
            "按键操作比重力感应更适合漂移，长按方向键使车辆漂移",
            "特殊关卡需要指定车辆才能参赛",
            "对重力感应操作不适应，可以用方向键操作",
            "漂移过度会减速明显",
            "在撞击车辆的速度不够时，还是无法撞毁",
            "撞击迎面而来的车辆车辆，会使你受较大的损失",
            "买车时注意下商店的车辆包，有优惠套餐",
            "一次充值钻石越多，享受的优惠越大",
            "每辆车都有多款绚丽精彩的车漆",
            "有好点子，来加入官方的玩家交流QQ群：000000000",
            "给我们打气，就去下载商店给我们好评", 
            "喜欢本游戏，也请分享给您身边的朋友一起玩吧",
            "提示",
            "公告",
            "确定",
            "取消",
            "知道了",
            "仍然继续",
            "自动选用",
            "立即购买",
            "不丢弃",
            "丢弃",
            "注册游戏获得更好的游戏体验仅需6元",
            "是否花费如下金额购买[ffff00] {0} [-]？",
            "是否花费如下金额购买[ffff00] {0} [-]？",
            "是否花费如下金额购买[ffff00] {0} [-]？",
            "是否花费如下金额购买[ffff00] {0} [-]？",
            "您确定要丢弃这个难得的优惠礼包吗？",
            "您确定不要这个限时领取的试驾礼包吗？\n[ffff00] {0} [-]后将结束！",            
            "是否花费如下金额解锁本章所有关卡？",            
            "是否花费如下金额将车辆所有性能升至满级？",
            "金币不足！立即使用\n[ffff00] {1}元购买{0}个钻石 [-]\n来完成操作", 
            "钻石不足！立即获得\n[ffff00] {1}元购买{0}个钻石 [-]\n来完成操作",
            "{0}不足！立即进行\n[ffff00] {3}元购买{1}个{2} [-]\n来完成操作",            
            "您的钻石已经足够，是否继续购买[ffff00] {0} [-]？",
            "您的{0}已经足够，是否继续购买[ffff00] {1} [-]？",
            "您已成功充值{0}个{1}，\n还需[ffff00]{5}元购买{2}个{3}[-]来完成购买 [ffff00]{4}[-]，是否继续？",
            "本关是[ffff00]漂移赛[-]，建议用操控性70以上的[ffff00] {0} [-]参赛，\n是否购买？",
            "本关是[ffff00]撞击赛[-]，建议用撞击力2级以上的[ffff00] {0} [-]参赛，\n是否购买？",
            "本关是[ffff00]漂移赛[-]，建议用您已有的操控型车辆[ffff00] {0} [-]参赛，\n是否自动选用？",
            "本关是[ffff00]撞击赛[-]，建议用您已有的撞击型车辆[ffff00] {0} [-]参赛，\n是否自动选用？",            
            "全部满级", 
            "您的车辆已经满级了，不需要升级了！",
            "您已经拥有该车辆",            
            "本关卡是{0}，您的{1}道具少于{2}个，建议您[ffff00]补充{3}个[-]再继续比赛吧！",
            "您的汽油已用完了，是否去商店购买？",
            "游戏运行缓慢，建议切换到流畅模式。",
            "您已成功解锁[ffff00] {0} [-]，快去挑战新的对手吧~",
            "确定要跳过全部新手教学吗？",
            "本车还未解锁，不能使用车漆，是否先购买本车？",
            "嗨~ \n还有很多对手等你挑战哦，确定不再玩一局就离开吗？",
            "您使用的版本已过期，请下载官方的最新正式版。\nwww.racing-game.example",
            "试玩版",
            "付费处理中，请稍后...",   
            "恢复我的购买，处理中...",
            "付费失败，请稍候再试！",  
            "获得 {0} {1} 个",
            "、",
            "（",
            "）",
            "×",
            ":",
            "元",
            "万",
            "倍",
            "跳过教学",
            "嗨~欢迎来到[ff0000]女总裁的贴身高手-都市狂飙[-]的赛车世界，我是您的助理，就叫我“小Q”吧！",
            "您来驾驶我的爱车“大黄蜂”吧~\n我坐副驾，让我们一起合作赢得这场比赛吧！",
            "分秒必争赛制是[ff0000]计时赛[-]，要求在限定时间内到达每个[ff0000]计时点[-]，到达即有[ff0000]时间加成[-]。",
            "如果[ff0000]时间耗尽[-]还未到达计时点，就[ff0000]游戏结束[-]了哦~",
            "这种赛制，小Q推荐您使用[ff0000]氮气道具[-]来给车[ff0000]加速[-]哦~\n好吧，让我们立即开跑吧！",
            "车在[ff0000]自动加速[-]！？没错，这样您就能腾出双手来把握方向啦~",
            "屏幕下方[ff0000]左右键[-]是用来[ff0000]控制方向[-]的哦~\n请点击试一试吧！",
            "做的不错！按键驾驶方式您已熟悉了。其实还有一种[ff0000]重力[-]驾驶方式哦~",
            "点击上方[ff0000]操作切换键[-]，可切换成[ff0000]重力[-]驾驶方式。",
            "[ff0000]重力[-]驾驶方式是[ff0000]左右倾斜设备[-]来控制车辆方向的哦~请试一试吧！",
            "很棒！重力驾驶方式您也掌握了哦~根据您的操作喜好，可随时[ff0000]切换驾驶方式[-]~",
            "对了！如果不喜欢当前车辆视角，可以点击上方[ff0000]视角切换键[-]哦~",
            "瞧这里~\n左上方是[ff0000]当前圈数[-]及[ff0000]总圈数[-]，接着下面是[ff0000]单圈时间[-]成绩。",            
            "而这里呢，是本次比赛的[ff0000]玩法[-]及达成[ff0000]任务[-]的信息。",
            "哎呀~时间不多啦，我们得赶紧[ff0000]加速[-]！\n试一试我给您准备的[ff0000]氮气道具[-]！",
            "糟糕！前方很多[ff0000]障碍车辆[-]！\n幸好咱们有[ff0000]冲刺道具[-]，使用它一口气冲过去吧！",
            "哇！前方好多金光闪闪的[ff0000]金币[-]啊~可别错过捡取哦~\n[ff0000]磁铁道具[-]可就派上大用场啦！",
            "干的漂亮！这些基本驾驶一点都难不倒您~我有预感，不久的将来您就能成为新一代车神！",
            "那么，就继续朝着终点飞驰吧！\n胜利的话，会有不错的奖励哦~",
            "好遗憾！就差一点过关~不过没关系的，让我们再来一次吧~\n请点击[ff0000]再次挑战[-]。",
            "好厉害！您赢了比赛~\n看看有什么奖励品吧！\n请点击[ff0000]领取奖励[-]。",
            "这是本次比赛的[ff0000]奖励内容[-]，奖章获得的越多，奖品越丰厚哦~",
            "想获得[ff0000]更多奖章[-]，就要[ff0000]超额完成任务[-]。比如本次比赛就需要用尽量少的时间到达终点。",
            "当您每赢得[ff0000]一个奖章[-]，即可[ff0000]开启一个宝箱[-]，宝箱里有概率会出现很好的东西哦~",
            "那我们看看这次的宝箱里都有些啥？\n请点击[ff0000]宝箱图标[-]开启宝箱。",            
            "运气不错哦~\n再看看右边的[ff0000]紫色宝箱[-]吧！",            
            "紫色宝箱需用[ff0000]钻石开启[-]，很大机会能抽出更超值的宝贝哦~比如[ff0000]车辆[-]。",            
            "[ff0000]本次[-]开启紫色宝箱[ff0000]免费[-]哦~\n请点击[ff0000]紫色宝箱[-]图标开启它吧！",
            "哇哦~\n您获得了一辆新车[ff0000]吉普牧羊人[-]~\n您的旅程就从这辆车开始吧！",
            "这次收获了不少好东西吧~\n接下来我们[ff0000]回到主界面[-]吧~\n请点击[ff0000]主界面[-]按钮。",
            "嗨~这里就是您的[ff0000]主界面[-]了~看！您刚获得的靓车正在车库里蓄势待发呢~",
            "从这里开始，有很多精彩挑战等着您尝试哦~ [ff0000]单机闯关、联网对战、任务[-]等，让您乐此不彼呢！",
            "可别猴急！让我们先来把今天的[ff0000]登陆奖励[-]领取了吧~\n请点击[ff0000]登陆奖励[-]。",
            "[ff0000]每天[-]登录游戏都有[ff0000]奖品[-]可以领取哦~[ff0000]连续登陆[-]的次数越多奖品也会越好~记得每天来就对了。",
            "好了，我们接着继续去闯关吧！\n请点击[ff0000]单机闯关[-]。",
            "在单机闯关中，有大量丰富有趣的关卡等您挑战，每[ff0000]通过一关[-]即可[ff0000]解锁下一关[-]。",            
            "那我们先从第一关开始吧！\n请点击[ff0000]关卡1-1[-]。",
            "这里是本关卡的[ff0000]详细信息[-]，如赛制、场地、难度、参赛选手等，当然还有更重要是[ff0000]奖励信息[-]。",
            "这个展厅展示了所有车辆哦~\n[ff0000]性能分值越高[-]的车辆[ff0000]越优秀[-]。",
            "车辆根据性能值分配偏重，可分为[ff0000]操控型、速度型、撞击型[-]。",
            "[ff0000]操控型[-]的车更容易[ff0000]漂移[-]；\n\r[ff0000]速度型[-]的车跑的[ff0000]更快[-]；\n\r[ff0000]撞击型[-]的车能[ff0000]撞翻[-]道路车辆。",
            "您的爱车[ff0000]吉普牧羊人[-]属于[ff0000]撞击型[-]，可以撞翻道路上的其他小车哦~",
            "这次我们了解下怎样给车升级。\n请点击[ff0000]升级[-]按钮。",            
            "升级[ff0000]加速度[-]和[ff0000]操控性[-]，使您的车辆[ff0000]性能分达到570[-]。",            
            "很棒！您的车辆[ff0000]性能分[-]已经提升到[ff0000]570[-]了。\n请点击[ff0000]返回[-]按钮。",            
            "您已经学会了给车辆升级了，那我们继续到下一步吧！\n请点击[ff0000]继续[-]按钮。",            
            "比赛前还可为爱车[ff0000]装配道具[-]哦~\n这三种道具在上次比赛中可帮你大忙了。",            
            "那这次，我们再补充一点氮气道具吧~\n点击[ff0000]购买氮气[-]道具。",            
            "好了~万事俱备，让我们进入比赛吧！\n点击[ff0000]开始比赛[-]。",
            "嘿！告诉您一个秘密。您还可给小Q[ff0000]升级[-]哦~ 按我步骤，请点击[ff0000]主界面[-]按钮。",
            "在我身旁的[ff0000]助理[-]按钮，点击进去后，能查看我的升级作用~\n请点击[ff0000]助理[-]按钮。",
            "看吧！将我升到下一等级，可以[ff0000]延长氮气时间[-]和[ff0000]增加过关金币奖励[-]呢~",
            "现在就给我[ff0000]升级[-]吧！\n\r点击[ff0000]升级[-]按钮。",
            "嗯~不错！\n我可以感觉到，以后能为您帮上大忙了，记得经常来[ff0000]升级[-]吧。",
            "好了~\n我们再次回到主界面吧！\n请点击[ff0000]返回[-]按钮。",
            "恭喜您，[ff0000]完成了新手教学[-]！\n查看[ff0000]新手任务[-]，可以[ff0000]领取奖励[-]哦！",
            "点击屏幕继续",
            "点击左右键控制车辆方向",            
            "点击上面的驾驶切换键",
            "左右倾斜设备控制车辆方向",
            "点击氮气道具",            
            "点击冲刺道具",            
            "点击磁铁道具",
            "点击再次挑战",
            "选择一个妙招，轻松赢比赛",
            "点击领取奖励",
            "点击宝箱",
            "点击主界面",
            "点击登陆奖励",            
            "点击领取",            
            "点击单机闯关",            
            "点击关卡",            
            "点击继续",            
            "点击升级",
            "点击升级2次加速度",            
            "点击升级2次操控性",            
            "点击返回",            
            "点击购买氮气",            
            "点击开始比赛",
            "点击助理",            
            "点击新手任务",
            "分秒必争是[ff0000]计时赛[-]，要求在时限内到达每个[ff0000]计时点[-]，并最后[ff0000]到达终点[-]。",
            "欢迎来到女总裁的贴身高手-都市狂飙！争先恐后是[ff0000]排名赛[-]，要求保持领先对手，至少以[ff0000]前三名[-]的成绩到达终点。",
            "夺命追击是[ff0000]撞击赛[-]，要求[ff0000]撞毁指定数量的车辆[-]，并[ff0000]在时限内到达终点[-]。",
            "逆境求生是[ff0000]生存赛[-]，要求躲避逆向行驶而来的车辆，至少[ff0000]保留一颗生命值[-]并[ff0000]到达终点[-]。",
            "百万金币是[ff0000]金币赛[-]，要求[ff0000]捡取指定数量的金币[-]，并[ff0000]在时限内到达终点[-]。",
            "极速漂移是[ff0000]漂移赛[-]，要求左右摇摆车辆产生漂移，[ff0000]获得指定漂移得分[-]并[ff0000]在时限内到达终点[-]。",
            "车在行驶时会[ff0000]自动加速[-]，您只需控制好车辆的行驶方向。",            
            "点击下方的[ff0000]左方向键、右方向键[-]，可以控制车辆行驶方向。",            
            "另一种[ff0000]重力感应[-]的驾驶方式，可以点击上方的[ff0000]驾驶切换键[-]。",            
            "点击上方的[ff0000]视角切换键[-]，可以更换车辆视角。",            
            "点击[ff0000]氮气道具键[-]，可以给车辆瞬间提速。",            
            "点击[ff0000]磁铁道具键[-]，可以收集沿途的金币。",
            "点击[ff0001]冲刺道具键[-]，可以加速飞奔，撞翻路上一切障碍物。",            
            "刚才的比赛您表现很精彩！接下来踏上车神之路的第一步吧！\n点击[ff0000]关卡1-1[-]。",            
            "点击[ff0000]继续[-]按钮，进入选车界面。",
            "车辆根据性能值分配偏重，分为[ff0000]操控型、速度型、撞击型[-]。",
            "[ff0000]操控型[-]的车更容易[ff0000]漂移[-]；\n\r[ff0000]速度型[-]的车跑的[ff0000]更快[-]；\n\r[ff0000]撞击型[-]的车能[ff0000]撞击[-]障碍车辆。",            
            "点击[ff0000]升级[-]按钮，进入本车的升级界面。",
            "点击[ff0000]加速度[-]升级按键，为车辆升一次级。",
            "在比赛前，建议多配备一些道具，以备比赛中的不时之需。",
            "助理在比赛中也能起到很大辅助作用，点击[ff0000]助理[-]按钮，进入助理的升级界面。",
            "助理的每次升级都能[ff0000]加强道具效果[-]，点击[ff0000]升级[-]按钮，将助理升到下一等级。",
            "新手教学已全部完成，请继续挑战吧！",
            "点击屏幕继续",
            "点击左右键控制车辆方向",            
            "点击上面的驾驶切换键",
            "左右倾斜设备控制车辆方向",
            "点击上面的视角切换键",            
            "点击氮气道具",            
            "点击磁铁道具",            
            "点击冲刺道具",            
            "点击升级",            
            "点击升级1次加速度",            
            "点击助理",            
            "点击返回",
            "新手任务", 
            "已完成", 
            "奖励", 
            "领取",
            "新手上路",
            "三个奖章",
            "氮气燃烧",
            "正义冲击",
            "敛财土豪",
            "满血过关",
            "漂移高手",
            "首次过关",
            "奖章达人",
            "改车专家",
            "完成新手教学",
            "任意一关获得[ffcc00] {0} [-]个奖章",
            "任意一关内氮气喷射距离达到[ffcc00] {0} [-]米",
            "任意一关内撞毁车辆数量达到[ffcc00] {0} [-]辆",
            "任意一关内捡取金币数量达到[ffcc00] {0} [-]个",
            "任意一关内保留[ffcc00] {0} [-]颗生命满血过关",
            "任意一关内获得漂移[ffcc00] {0} [-]分",
            "首次通过关卡[ffcc00] {0} [-]",
            "总共获得[ffcc00] {0} [-]个奖章",
            "任意车辆所有性能升至满级",
            "欢迎回来~\n\r您的爱车已准备就绪，随时可以出战！",
            "乘上您的座驾，制霸全公路赛事！征服所有车手！",
            "经常给您的爱车升级，让它在比赛中发挥出最佳性能！",
            "嗨！~\n\r想强化道具效果，别忘了在我这里升级哦！",
            "某些豪车也可以用金币解锁哦，快去赚取更多金币吧！",
            "钻石不足时，可以去商店购买，买的越多越优惠！",
            "如果您同时喜欢好几辆车，可以考虑去商店购买车辆包，有优惠呢！",
            "比赛结束的紫色宝箱要花费钻石开启，可能会开出翻倍数量的钻石哦！",
            "每天登陆游戏，免费领取各种奖品！",
            "每款车型都有很多炫丽的车漆供您选择！",
            "感觉不太会漂移吗？\n\r建议升级操控性，或者购买一辆操控型的车辆！",
            "车辆撞击力如果未达到2级，是无法撞毁任何车辆的哦！",
            "记得经常给我升级，能增强各种道具的使用效果哦~",
            "亲~\n\r升级助理，还可增加金币奖励加成，您可不会吃亏哦~",            
            "要知道，每为我升级一次，就可以为某个道具延长施放时间~",            
            "强化道具效果的艰巨任务就交给我吧~",            
            "我总共可以升到25级哦~\n\r满级的我才是我的真本领。",            
            "升级的感觉真的很棒~\n 不论您驾驶任何车辆，升级的道具效果都是有效的。",
            "升级的效果将作用于您购买的道具哦~",
            "助理升级，能帮助您节省游戏中的道具使用量哦~",
            "升级要花费大量金币哦~\n 您可以去比赛中赚取。",
            "升级助理主要是能强化道具使用效果，也能增加金币收益~",
            "就差一点，您就能赢得比赛！\n\r建议您提升车辆[ff0000]加速度[-]等级，或者购买[ff0000]终极跑车[-]！",
            "对手车辆可能比您的更优秀！\n\r建议您提升车辆[ff0000]加速度[-]等级，或者购买[ff0000]终极跑车[-]！",
            "想要轻松撞毁更多车辆吗？\n\r建议您提升车辆[ff0000]撞击力[-]等级，或者装配[ff0000]道具包[-]！",
            "怕撞上逆向车辆吗？\n\r建议您提升车辆[ff0000]撞击力[-]等级，或者装配[ff0000]道具包[-]！",
            "捡不齐金币数量吗~\n\r建议您装配[ff0000]道具包[-]，内含自动吸金币的[ff0000]磁铁[-]道具！",
            "觉得漂移赛很难过关吗~\n\r建议您提升车辆[ff0000]操控性[-]等级，或者购买[ff0000]终极跑车[-]！",  
            "很可惜！您未到达终点~\n\r建议您将车辆[ff0000]升至满级[-]，或者购买[ff0000]终极跑车[-]！",
            "排行榜",
            "无",
            "撞毁{0}辆车",
            "漂移{0}分",
            "[666666]可获得[-] {0} [666666]奖[-]",
            "[666666]已领取[-] {0} [666666]奖[-]",
            "领奖品",
            "规则",   
            "当前没有联赛，请继续关注游戏公告！",
            "网络异常，请确认您手机联网功能已开启后再重试！",
            "本期赛事未结束，暂无奖品可以领取！",
            "奖品已领取，请关注下期赛事！",
            "正在请求数据...",
            "已结束，请等待下期",            
            "参赛人数：{0}",
            "胜{0}    负{1}",
            "匹配对手",
            "正在匹配玩家 ...",       
            "等待开始对战", 
            "等待玩家...", 
            "准备中...",            
            "参赛费",
            "联赛",
            "您的成绩",
            "您的排名",
            "新记录!!",
            "成绩上传中...",
            "名次{0}了 [ffffff]{1}[-] 位",
            "上升",
            "下降",
            "规则说明：",
            "玩家争霸赛是本游戏的新玩法，可以允许玩家之间进行联网对战，共有3种赛制可供参加，分别是：时间赛、撞击赛、漂移赛，每场比赛都需缴纳一定的参赛费。比赛结束后，成绩还可以参与排行榜排名。在每期玩家争霸赛结束时，按玩家所在的排名进行结算并发放对应的奖励品。",
            "奖项说明：",
            "时间赛、撞击赛、漂移赛，三种赛制分别各设置了4个奖项。",
            "{0}奖项：",
            "车神",
            "路霸",
            "精英",
            "参与者",
            "第 1 名",
            "第 2 ~ 3 名",
            "第 4 ~ 10 名",
            "参与比赛即有",
            "_摸不到的爱",
            "那些年的真爱",
            "我同桌是二货@",
            "_追卟起の潮流、",
            "单眼皮也可以很帅",
            "@倒映着_的背影",
            "旺仔小馒头",
            "真心~爱过",
            "",
            "迩给的拥抱_",
            "一直爱着_",
            "思绪停留在那天",
            "眼边痣",
            "DJ少年",
            "安然、失笑",
            "--伤心",
            "在一起°",
            "错亦对",
            "打小哥就帅i",
            "扭曲的心。",
            "⑦夕、孤单",
            "全天下、最在乎你",
            "真爱 100％",
            "日久生情",
            "傻咖i",
            "初绽未绽",
            "萌兽",
            "__の魂",
            "一夕半夏△",
            "空白的心≈",
            "哥、淫领风骚",
            "_浮尘",
            "北鼻丶偶耐迩",
            "夜丶未央",
            "咸蛋超淫",
            "陌上花开_",
            "雨dē印_",
            "此男丶有点拽",
            "执、念",
            "_____",
            "萌小妖zZZ",
            "孤魂",
            "花谢、谁哭泣ぁ",
            "花、_很美",
            "心凉 ∞",
            "那时°年少",
            "断了的剑 _*.",
            "剃平头",
            "一生何求の",
            "黑影子^",            
            "女总裁的贴身高手-都市狂飙",
            "苏小雅：段哥哥，今天六点半有个飙车比赛，你来帮人家一次嘛。",
            "段飞：你自己不是会飙车吗？",
            "苏小雅：这次和以前不同，朱蕾那小妖精不知道用什么手段请来了一个职业赛车手，说是一定要让我死无葬身之地，段哥哥，你就帮帮我，就这一次好不好",
            "段飞：这次飙车在什么地方？",
            "苏小雅：在九道盘。",
            "今天咱们比的是争先恐后，就是排名赛的意思啦，要求保持领先对手，至少以前三名的成绩到达终点，接下来我教你如何操作机车吧！",
            "这样的地下赛车比赛在整个江南地区还有很多，而且听闻一些企业老总，黑道大哥都爱玩这个，这些人在暗中多次想对诗彤（女主）不利，要是借此机会打入地下车赛，暗中做掉那些人，诗彤才能高枕无忧___",
            "小酒：大哥！听说你想要打入地下车赛，要不今天我先陪你玩玩，嘿嘿",
            "段飞：好啊，你这臭小子，看我不撞飞你!",
            "杀手：这次是杭州虎堂下的悬赏令，一定要做的干净利落",    
            "段飞：就凭你们几个渣渣，看看有没有本事回去领赏！",
            "刘天尘：云诗彤那个女人，在不给她点颜色看看，江南商会以后还有我的位置吗！",
            "段飞：想动我老婆，活得不耐烦了。",
            "韩志明：美人和集团都是我的，啊哈哈.",
            "段飞：痴人说梦！",
            "周天来：等我拿下来苏家的一切，苏菲就是我的了，整个苏家都得完蛋！",
            "段飞：周先生，你高心的太早了，苏家的项目已经转手，你得不到的。",
            "周天来：你放屁!",
            "柳风：等弘鼎集团到了我手上，我要让你们双倍奉还！",
            "段飞：你是个被金钱严重挫伤自尊的可怜虫",
            "冷锋：大哥，你现在的处境很危险，暗中想对付咱们的人越来越厉害了。",
            "段飞：有你厉害吗？你跟我那么久了，应该知道我的手段",
            "赵天生：绑架了潇潇，乌少就能成功继承乌家的产业，当时候荣华富贵享之不尽",
            "段飞：光天化日绑架美女，还有没有王法！",
            "韩元仓：精心策划的一切，没想到被你这个臭小子给搅了，真是可恶",
            "段飞：你三番五次对诗彤下手，今日新账旧账一起算！",

        },
        {
            "Daily Award",
            "The {0} day",
            "{0} *{1}",
            "Get",
            "You have no chance to test drive,plase come tommorw~",
            "Coin",
            "Diamond",
            "Gas",
            "N2O",
            "Dash",
            "Magnet",
            "Diamond",
            "Exchange",
            "CarPack",
            "Item",
            "{0}",
            "Few",
            "Little",
            "Middle",
            "Big",
            "Little",
            "Middle",
            "Big",
            "Bigger",
            "Gas Pack",
            "Item Pack",
            "CarPack01",
            "CarPack02",
            "CarPack03",
            "CarPack04",
            "Diamond {0}",
            "Diamond {0}",
            "Diamond {0}",
            "Diamond {0}",
            "Coin {0}",
            "Coin {0}",            
            "Coin {0}",
            "Coin {0}",
            "Gas {0}",
            "N2O {0}",
            "Dash {0}",
            "Magnet {0}",            
            "N2O 10\n\rDash 10\n\rMagnet 10",
            "CarPack01",
            "CarPack02",
            "CarPack03",
            "CarPack04",
            "Diamond can be used to unlock car",
            "extra 6 \n Equals to discount {0}",
            "extra 25 \n Equals to discount {0}",
            "extra 128 \n Equals to discount {0}",
            "Coin can be used to upgrade",
            "extra 2.5w \n Equals to discount {0}",
            "extra 21.5w \n Equals to discount {0}",
            "extra 21.5w \n Equals to discount {0}",
            "Full gas, keep driving",
            string.Empty,
            "Unlock level B - WRANGLER\nUnlock level C - CAMARO\n[ffcc00]（save 5 dollars）[-]",
            "Unlock level A - MUSTANG\nUnlock level C - EVO\n[ffcc00]（save 5 dollars）[-]",
            "Unlock level A - LP570\nUnlock level B - F458\n[ffcc00]（save 5 dollars）[-]",            
            "Unlock level S - AGERA\nUnlock level A - X6\n[ffcc00]（save 15 dollars）[-]",                        
            "Item Gift",
            "FirstPay Gift",
            "FirstPay Gift",
            "Beginner Gift",
            "Advanced Gift",
            "N2O Gift",
            "Dash Gift",
            "Magnet Gift",
            "Drift Gift",
            "Drift2 Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "TestCar Gift",
            "Big Gift",
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",            
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,            
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,      
            string.Empty,      
            "Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
            "you can buy someting to get it\nit's scarce, don't miss it~",
            "you can buy someting to get it\nit's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",
            "you can take money to get it. It's scarce, don't miss it~",            
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            "Get Now",
            "Charge",
            "Special",
            "New",
            "CHAPTER ONE",
            "CHAPTER TWO",
            "CHAPTER THREE",
            "CHAPTER FOUR",
            "CHAPTER FIVE",
            "CHAPTER TEST",
            "Coidition",
            "pass or buy",
            "pass",
            "unlock chapter",
            "Rank",
            "Time",
            "Impact",
            "Coin",
            "Survivor",
            "Drift",
            "Test",
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            "Rank Limit",
            "Time Limit",
            "Kill all other cars",
            "Coin Limit",
            "Be alive before arrived",
            "Drift Time Limit",            
            "Skip tip",
            "not tip any more",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "rule",
            "Current Car:",
            "NODOUBLE",
            "DOUBLEX2",
            "DOUBLEX3",
            "SPEED_NOT",
            "LEVEL_NOT",
            "SHIELD_LOSS",
            "Result",
            "Condition",
            "Award01",
            "Award02",
            string.Empty,
            string.Empty,
            "The {0}",
            "Less than {0}",
            "Kill {0} Car",
            "{0} Coins",
            "{0} HP Remain",
            "Drift {0} meter",              
            "Forward",
            "Backward",
            "{0}Lap",
            "Award Detail",
            "Break Record",
            "Hard:",
            "Racer:",
            "Car Recommend: ",
            "Car Limit: ",
            "Select Car",
            "Shang Hai",
            "Hong Kong",
            "Szechwan",
            "Round Train",            
            "Snow Mountain",
            "Simple Track",
            "City",
            "QiuMin",
            "A Shu",
            "Xiao Jin",
            "Jing",
            "LingLing",
            "Jay",
            "Zhi",
            "Hai",
            "HanHan",
            "Shu Ma He",
            "Bulaien",
            "Tang",
            "Unknown",
            "Performance [ffffff]{0}[-] / {1}",
            "Current:",
            "Speed",
            "Acc",
            "Control",
            "Crash",
            "LOW",            
            "MEDIUM",
            "HIGH",
            "Buy CarPack",
            "Paint",
            "Upgrade",
            "Buy",
            "Continue",
            "Jeep",
            "Toyota",
            "CAMARO",
            "BMW",
            "Porsche",
            "Ferrair",            
            "Lamborghini",
            "Hummer",
            "Ford",
            "Benz",
            "Bugatti",
            "Agera",
            "BASEIC",
            "CLASSIC",
            "PRECIOUS",
            "Car Upgrade", 
            "run faster", 
            "start faster", 
            "turn around esier", 
            "stronger",
            "MAX",
            "Up Max Once",
            "EQUIP",
            "START",
            "it can increase your speed",            
            "speedup and clean all roadblock",          
            "attract the around coins",
            "RESUME",
            "RESTART",
            "SETTING",
            "QUIT",
            "Unfinished",
            "Result:",
            "Condition:",
            "Arrived",
            "test chance used",
            "The {0}",
            "At Least {0}",
            "{0}",
            "Not arrive",
            "Less Than {0}",
            "Kill {0} Car",
            "Kill {0} Car in the limit time",
            "Pick up {0} Coins",
            "Pick up {0} Coins in the limit time",
            "Remain {0} HP",
            "Keep Alive Before Arrived",
            "Drift {0} meter",
            "Drift {0} meter in the limit time",
            "Get Award",
            "New Record!!",
            "Get Award",
            "Medals:",
            "[808080]Can get 3 medals[-]",
            string.Empty,
            string.Empty,
            "Coins:",
            "Pass",
            "Break",
            "Pickup",
            "Addition",
            "Need get {0} medals",
            string.Empty,
            string.Empty,
            "Main",
            "Continue",
            "Upgrade",
            "Level",
            "Retry",            
            "Win Way",
            "Up to full",
            "This car upgrade full all",
            "Already full",
            "Buy car",
            "Buy AGERA-R",
            "Already buy",
            "Buy items",
            "N2O ×10 \nDash ×10\nMagnet ×10",
            "License",
            "TestDrive", 
            "get car", 
            "Gift",
            "left time {0}",
            "LoginAward",
            "FirstCharge",
            "get car",
            "Charge",
            "for sales",
            "Service",
            "Comment",            
            "Assist", 
            "Car",
            "OffLine",
            "OnLine",
            "OnLine",
            "OffLine",            
            "Suggest",    
            "Comment",            
            "SERVICE",
            "contact the service",
            "Feedback",
            "Help",
            "Example Studio",
            "ABOUT",
            "Game Name: NeedForCrazy",
            "Game Ver: {0}",
            "Game Type: racing > car",
            "Game Dev: Example Studio",
            "Copyright",
            "Copyright Content",
            "TEL:",
            "0000-0000 0000",
            "QQ:",            
            "******",
            "Homepage:",
            "www.racing-game.example",
            "QQ Group:",            
            "000000000",
            "copy",
            "Copyed",
            "SETTING",            
            "Control Way:", 
            "Drive View:", 
            "MUSIC:", 
            "SOUND:", 
            "FLUENT:", 
            "KEY", 
            "GRAVITY", 
            "STD", 
            "OVER", 
            "ON", 
            "OFF",            
            "GUIDE",
            "PROFILE",
            "RESTORE",
            "PROFILE",
            "My Name:", 
            "My Head:", 
            "HELP", 
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "How to drive?","Use key or gravity",
            "FEEDBACK",
            "Level", 
            "N2O",
            "Dash", 
            "Magnet",
            "Cross", 
            "CoinAward", 
            "NextLevel", 
            "Need", 
            "Upgrade",
            "Loading...",
            "Tip01",
            "Tip02",
            "Tip03",
            "Tip04",
            "Tip05",
            "Tip06",
            "Tip07",
            "Tip08",
            "Tip09",
            "Tip10",
            "Tip11",
            "Tip12",
            "Tip13",
            "Tip14",
            "Tip15",
            "Tip16",
            "Tip17",
            "Tip18",
            "Tip19",
            "Tip20",
            "Tip21",
            "Tip22",
            "Tip23",
            "Tip24",
            "Tip25",
            "Tip26",
            "Tip27",
            "Tip28",
            "Tip29",
            "Tip30",
            "Tip31",
            "Tip32",
            "Tip33",
            "Tip34",
            "Tip35",
            "Tip36",
            "Tip37",
            "Tip38",
            "Tip39",
            "Tip40",
            "Tip41",
            "Tip42",
            "Tip43",
            "Tip44",
            "Tip45",
            "Tip46",
            "Tip47",
            "Tip48",
            "Tip49",            
            "TIP",
            "NOTICE",            
            "Confirm", 
            "Cancel", 
            "I know", 
            "Continue", 
            "Select", 
            "Buy",
            "Don't give up",
            "Give up",            
            string.Empty,
            "confirm to pay {0} dollars to buy?",
            "confirm to pay {0} dollars to buy?",
            "confirm to pay {0} dollars to buy?",
            "confirm to pay {0} dollars to buy?",
            "confirm to give up?",    
            "confirm to give up?",            
            "confirm to unlock the chapter?",
            "confirm to pay {0} diamond to upgrade max?",
            "coin is not enough, confirm to buy?",
            "diamond is not enough, confirm to buy?",
            "{0} is not enough, confirm to buy?",
            "diamond is enough, continue to buy?",            
            "{0} is enough, continue to buy?",
            "Continue to pay?",
            "Continue to play?",
            "Continue to play?",
            "Continue to play?",
            "Continue to play?",            
            "all is full", 
            "your car is full",
            "you have the car",
            string.Empty,
            string.Empty,
            string.Empty,            
            "you unlock [{0}], play it!",
            "Confirm to skip?",
            "buy the car first?",
            "Confirm to quit?",
            "It's deadline!",
            "Demo Version",
            "Purchasing...",
            "Loading...",
            "Pay failed, please try again!",
            "Get {0} {1}",
            " ",
            "(",
            ")",
            "*",
            ":",
            "$",
            "TenThousand",
            "Multiple",
            "SKIP",
            "guide00",
            "guide01",
            "guide02",
            "guide03",
            "guide04",
            "guide05",
            "guide06",
            "guide07",
            "guide08",
            "guide09",
            "guide10",
            "guide11",
            "guide12",
            "guide13",
            "guide14",
            "guide15",
            "guide16",
            "guide17",
            "guide18",
            "Good regret it! It was almost pass off.\nDon't be discouraged.\nPlease click [ff0000]Try again[-] to replay.",            
            "Amazing, you win the game~\nLet's see what rewards it!\nPlease click [ff0000]Get Award[-].",
            "guide01",
            "guide02",
            "guide03",
            "guide04",
            "guide05",
            "guide06",
            "guide07",
            "guide08",
            "guide09",
            "guide01",
            "guide02",
            "guide03",
            "guide04",
            "guide05",
            "guide01",
            "guide02",
            "guide03",
            "guide01",
            "guide02",
            "guide03",
            "guide04",
            "guide05",
            "guide06",
            "guide07",
            "guide08",
            "guide09",
            "guide10",
            "guide11",
            "guide01",
            "guide02",
            "guide03",
            "guide04",  
            "guide05",    
            "guide06",
            "guide07",          
            "click to continue",
            "click to control the direction",
            "click to switch operate",
            "control the direction",
            "click the n2o",
            "click the dash",
            "clikc the magnet",
            "click to retry",
            "select a method to win the race easier",
            "click to get the award",
            "click the treasure",
            "click to main view",
            "click to get login award",
            "click to get",
            "click to race",
            "click the level",
            "click to continue",
            "click to upgrade",
            "click twice to upgrade accele",
            "click twice to upgrade control",
            "click to back",
            "click to buy 3 n20",
            "click to start game",
            "click the assistant",
            "click to task",            
            "teach01",
            "teach02",
            "teach03",
            "teach04",
            "teach05",
            "teach06",
            "teach07",
            "teach08",
            "teach09",
            "teach10",
            "teach11",
            "teach12",
            "teach13",
            "teach14",
            "teach15",
            "teach16",
            "teach17",
            "teach18",
            "teach19",
            "teach20",
            "teach21",
            "teach22",
            "teach23",
            "click to continue",
            "click to control the car",
            "click to switch operate",
            "shake to control the car",
            "click to switch view",
            "click the n2o",
            "click the magnet",            
            "click the dash",
            "click to upgrade",
            "click to upgrade acc",
            "click the assistant",
            "click to back",
            "TASK",
            "Got",
            "Reward",
            "Get",
            "GUIDE",
            "THREE",
            "N2O",
            "IMPACT",
            "COIN",
            "LIFE",
            "DRIFT",
            "PASS",
            "MEDAL",
            "UPGRADE",
            "complete the guide",
            "get {0} medals",
            "n20 {0} miles",
            "destroy {0} cars",
            "get {0} coins",
            "be lived",
            "drift {0} miles",
            "first pass {0}",
            "get {0} medals total",
            "any car upgrade max",
            "chat01",
            "chat02",
            "chat03",
            "chat04",
            "chat05",
            "chat06",
            "chat07",
            "chat08",
            "chat09",
            "chat10",
            "chat11",
            "chat12",
            "chat01",
            "chat02",
            "chat03",
            "chat04",
            "chat05",
            "chat06",
            "chat07",
            "chat08",
            "chat09",
            "chat10",
            "chat01",
            "chat02",
            "chat03",
            "chat04",
            "chat05",
            "chat06",
            "chat07",      
            "Rank",
            "none",
            "destroy {0} cars",
            "drif {0}",
            "can get {0}",
            "got {0}",
            "Reward",
            "Rule",
            "No Battle",
            "Network exception",
            "no reward",
            "no reward",
            "connecting",
            "over",
            "player:{0}",
            "Win{0}    Lose{1}",
            "Matching",
            "Is matching...",
            "Fight",
            "Waiting...",
            "Ready...",
            "Fee",
            "Battle",
            "ResultScore",
            "Rank",
            "New Record!!",
            "uploading...",
            "rank {0} [ffffff]{1}[-]",
            "up",
            "down",
            "declare:",
            "rule",
            "award desc:",
            "info",
            "{0} award:",
            "title",
            "title",
            "title",
            "title",
            "rank",
            "rank",
            "rank",
            "rank",
            "_摸不到的爱",
            "那些年的真爱",
            "我同桌是二货@",
            "_追卟起の潮流、",
            "单眼皮也可以很帅",
            "@倒映着_的背影",
            "旺仔小馒头",
            "真心~爱过",
            "",
            "迩给的拥抱_",
            "一直爱着_",
            "思绪停留在那天",
            "眼边痣",
            "DJ少年",
            "安然、失笑",
            "--伤心",
            "在一起°",
            "错亦对",
            "打小哥就帅i",
            "扭曲的心。",
            "⑦夕、孤单",
            "全天下、最在乎你",
            "真爱 100％",
            "日久生情",
            "傻咖i",
            "初绽未绽",
            "萌兽",
            "__の魂",
            "一夕半夏△",
            "空白的心≈",
            "哥、淫领风骚",
            "_浮尘",
            "北鼻丶偶耐迩",
            "夜丶未央",
            "咸蛋超淫",
            "陌上花开_",
            "雨dē印_",
            "此男丶有点拽",
            "执、念",
            "_____",
            "萌小妖zZZ",
            "孤魂",
            "花谢、谁哭泣ぁ",
            "花、_很美",
            "心凉 ∞",
            "那时°年少",
            "断了的剑 _*.",
            "剃平头",
            "一生何求の",
            "黑影子^",            
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,            
            string.Empty,
            string.Empty,         
            string.Empty,
            string.Empty,
            string.Empty,
        },        
    };
}
