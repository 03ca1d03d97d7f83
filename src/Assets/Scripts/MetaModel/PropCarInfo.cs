/// <summary>
/// Mutable record holding an id, five float rates (one per kind of traffic vehicle) and an integer
/// refresh time. Values can be set through the full constructor or through the properties
/// afterward. The parameterless constructor leaves every field at zero. Nothing here bounds or
/// normalizes the rates, so any range or total they must keep is up to the code that fills them.
/// </summary>
public class PropCarInfo
{
    private int id;

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    private float rateTaxi;

    public float RateTaxi
    {
        get { return rateTaxi; }
        set { rateTaxi = value; }
    }
    private float rateSedan;

    public float RateSedan
    {
        get { return rateSedan; }
        set { rateSedan = value; }
    }
    private float rateTruck;

    public float RateTruck
    {
        get { return rateTruck; }
        set { rateTruck = value; }
    }
    private float rateTanker;

    public float RateTanker
    {
        get { return rateTanker; }
        set { rateTanker = value; }
    }
    private float rateCashTruck;

    public float RateCashTruck
    {
        get { return rateCashTruck; }
        set { rateCashTruck = value; }
    }

    private int refreshTime;

    public int RefreshTime
    {
        get { return refreshTime; }
        set { refreshTime = value; }
    }

    public PropCarInfo()
    {
    }

    public PropCarInfo(int id, float rateTaxi, float rateSedan, float rateTruck, float rateTanker, float rateCashTruck, int refreshTime)
    {
        this.id = id;
        this.rateTaxi = rateTaxi;
        this.rateSedan = rateSedan;
        this.rateTruck = rateTruck;
        this.rateTanker = rateTanker;
        this.rateCashTruck = rateCashTruck;
        this.refreshTime = refreshTime;
    }
}
