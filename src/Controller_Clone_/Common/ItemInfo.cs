/// <summary>
/// Holds a display name and an optional count; the parameterless constructor leaves both null, used
/// for unknown item types.
/// </summary>
public class ItemInfo
{
    private string name;
    private int? count;

    public ItemInfo() { }

    public ItemInfo(string name, int count)
    {
        this.name = name;
        this.count = count;
    }

    public string Name { get { return name; } set { name = value; } }

    public int? Count { get { return count; } set { count = value; } }


}
