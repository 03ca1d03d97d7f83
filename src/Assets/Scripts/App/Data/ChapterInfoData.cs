/// <summary>
/// Fixed table of the six chapters. It gives index constants 0 to 5, with _ID_MAX as their count,
/// and one ChapterInfo per index with its id and the index that fills BuyId.
/// </summary>
public class ChapterInfoData
{
    public const int CHAPTER_1 = 0;
    public const int CHAPTER_2 = 1;
    public const int CHAPTER_3 = 2;
    public const int CHAPTER_4 = 3;
    public const int CHAPTER_5 = 4;
    public const int CHAPTER_6 = 5;
    public const int _ID_MAX = 6;

    /// <summary>
    /// Entries are in index order, so datas[CHAPTER_n] is chapter n. The first and sixth entries
    /// have no BuyId chapter.
    /// </summary>
    public static readonly ChapterInfo[] datas = {
            new ChapterInfo(CHAPTER_1, 192, null),
            new ChapterInfo(CHAPTER_2, 193, CHAPTER_1),
            new ChapterInfo(CHAPTER_3, 194, CHAPTER_2),
            new ChapterInfo(CHAPTER_4, 195, CHAPTER_3),
            new ChapterInfo(CHAPTER_5, 196, CHAPTER_4),
            new ChapterInfo(CHAPTER_6, 197, null)
        };
}
