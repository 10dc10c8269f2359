/// <summary>
/// Plain data record holding two ulusdata references and one integer, ateskes_.
/// </summary>
public class ateskesdata {
    public ulusdata kim_;
    public ulusdata nereye_;
    public int ateskes_;
}
