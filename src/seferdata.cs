/// <summary>
/// Plain data record with two bolgedata references, a ulusdata reference and a run of integer
/// fields, including two nuclear-named ones.
/// </summary>
public class seferdata {
    public bolgedata kim_;
    public bolgedata nereye_;
    public int piyade_sayisi_;
    public int tank_sayisi_;
    public int fuzeAtar_sayisi_;
    public int helikopter_sayisi_;
    public int jet_sayisi_;
    public int tasimaGemisi_sayisi_;
    public ulusdata hangi_ulus_;
    public int nucleer_durum_;
    public int nukleerTip_;
    public int ucakGemisi_sayisi_;
    public int nakliyeUcagi_sayisi_;
}
