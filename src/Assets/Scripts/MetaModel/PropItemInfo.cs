/// <summary>
/// Mutable record holding an id and four float rates, one per pickup kind, set through the
/// constructor or the properties. The parameterless constructor leaves all five at zero, and
/// nothing here bounds or normalizes the rates.
/// </summary>
public class PropItemInfo
{
    private int id;

    public int Id
    {
        get { return id; }
        set { id = value; }
    }


    private float rateN2O;

    public float RateN2O
    {
        get { return rateN2O; }
        set { rateN2O = value; }
    }
    private float rateCrash;

    public float RateCrash
    {
        get { return rateCrash; }
        set { rateCrash = value; }
    }
    private float rateMagnet;

    public float RateMagnet
    {
        get { return rateMagnet; }
        set { rateMagnet = value; }
    }
    private float rateBomb;

    public float RateBomb
    {
        get { return rateBomb; }
        set { rateBomb = value; }
    }


    public PropItemInfo()
    {
    }

    public PropItemInfo(int id, float rateN2O,
        float rateCrash, float rateMagnet,
        float rateBomb)
    {
        this.id = id;
        this.rateN2O = rateN2O;
        this.rateCrash = rateCrash;
        this.rateMagnet = rateMagnet;
        this.rateBomb = rateBomb;
    }
}
