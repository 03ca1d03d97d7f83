/// <summary>
/// Static upgrade table with one inner array for each car id from 0 to 11, each holding nine
/// entries whose second value runs from 2 to 10 in order. UpgradeInfoModel finds a car's array by
/// the car id of its first entry, so each inner array must start with its own car id and be
/// non-empty. Cars 0, 3 and 7 have two entries with a sixth value of 1 and a non-null last value;
/// every other car has only its first entry set that way. The readonly modifier fixes only the
/// outer array reference, so its elements can still be replaced.
/// </summary>
public class UpgradeInfoData
{
    public static readonly UpgradeInfo[][] datas = new UpgradeInfo[][]
    {
        new UpgradeInfo[]
        {
            new UpgradeInfo(0, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(0, 3, 3f, 0.3f, 1.5f, 1, 72, 81),
            new UpgradeInfo(0, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(0, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(0, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(0, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(0, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(0, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(0, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(1, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(1, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(1, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(1, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(1, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(1, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(1, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(1, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(1, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(2, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(2, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(2, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(2, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(2, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(2, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(2, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(2, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(2, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(3, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(3, 3, 3f, 0.3f, 1.5f, 1, 72, 81),
            new UpgradeInfo(3, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(3, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(3, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(3, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(3, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(3, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(3, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(4, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(4, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(4, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(4, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(4, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(4, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(4, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(4, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(4, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(5, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(5, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(5, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(5, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(5, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(5, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(5, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(5, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(5, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(6, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(6, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(6, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(6, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(6, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(6, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(6, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(6, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(6, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(7, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(7, 3, 3f, 0.3f, 1.5f, 1, 72, 81),
            new UpgradeInfo(7, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(7, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(7, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(7, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(7, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(7, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(7, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(8, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(8, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(8, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(8, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(8, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(8, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(8, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(8, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(8, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(9, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(9, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(9, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(9, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(9, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(9, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(9, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(9, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(9, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(10, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(10, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(10, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(10, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(10, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(10, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(10, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(10, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(10, 10, 5f, 0.6f, 2f, 0, 79, null)
        },
        new UpgradeInfo[]
        {
            new UpgradeInfo(11, 2, 3f, 0.3f, 1.5f, 1, 71, 80),
            new UpgradeInfo(11, 3, 3f, 0.3f, 1.5f, 0, 72, null),
            new UpgradeInfo(11, 4, 3f, 0.3f, 1.5f, 0, 73, null),
            new UpgradeInfo(11, 5, 3f, 0.3f, 1.5f, 0, 74, null),
            new UpgradeInfo(11, 6, 3f, 0.6f, 2f, 0, 75, null),
            new UpgradeInfo(11, 7, 5f, 0.6f, 2f, 0, 76, null),
            new UpgradeInfo(11, 8, 5f, 0.6f, 2f, 0, 77, null),
            new UpgradeInfo(11, 9, 5f, 0.6f, 2f, 0, 78, null),
            new UpgradeInfo(11, 10, 5f, 0.6f, 2f, 0, 79, null)
        }
    };
}
