/// <summary>
/// Static table of thirteen HelpInfo entries whose ids HELP_1 through HELP_13 run from 0 to 12, so
/// each entry's Id equals its index in datas. _ID_MAX is 13, the entry count, and HelpView uses it
/// as its loop bound. Adding an entry needs a new constant, a larger _ID_MAX and a new row in
/// datas.
/// </summary>
public class HelpInfoData {

    public const int HELP_1 = 0;
    public const int HELP_2 = 1;
    public const int HELP_3 = 2;
    public const int HELP_4 = 3;
    public const int HELP_5 = 4;
    public const int HELP_6 = 5;
    public const int HELP_7 = 6;
    public const int HELP_8 = 7;
    public const int HELP_9 = 8;
    public const int HELP_10 = 9;
    public const int HELP_11 = 10;
    public const int HELP_12 = 11;
    public const int HELP_13 = 12;
    public const int _ID_MAX = 13;

    public static readonly HelpInfo[] datas = {            
          new HelpInfo(HELP_1, 438, 439),
          new HelpInfo(HELP_2, 440, 441),
          new HelpInfo(HELP_3, 442, 443),
          new HelpInfo(HELP_4, 444, 445),
          new HelpInfo(HELP_5, 446, 447),
          new HelpInfo(HELP_6, 448, 449),
          new HelpInfo(HELP_7, 450, 451),
          new HelpInfo(HELP_8, 452, 453),
          new HelpInfo(HELP_9, 454, 455),
          new HelpInfo(HELP_10, 456, 457),
          new HelpInfo(HELP_11, 458, 459),
          new HelpInfo(HELP_12, 460, 461),
          new HelpInfo(HELP_13, 462, 463)
    };
}
