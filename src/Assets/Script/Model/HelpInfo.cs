/// <summary>
/// Plain data holder that pairs an entry id with two more integer ids, TxtQuestionId and
/// TxtAnswerId. Both constructors and every property only store or return these fields.
/// </summary>
public class HelpInfo {
    private int id;
    private int txtQuestionId;
    private int txtAnswerId;

    public HelpInfo() {
    }

    public HelpInfo(int id, int txtQuestionId, int txtAnswerId) {
        this.id = id;
        this.txtQuestionId = txtQuestionId;
        this.txtAnswerId = txtAnswerId;
    }

    public int Id {
        get{return id;}
        set{id = value;}
    }
    public int TxtQuestionId {
        get{return txtQuestionId;}
        set{txtQuestionId = value;}
    }
    public int TxtAnswerId {
        get{return txtAnswerId;}
        set{txtAnswerId = value;}
    }

}
