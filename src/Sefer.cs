/// <summary>
/// An expedition queued in its source region (Kim) against a target region (Nereye), fought when
/// the turn runs bolge.Sefere_Cik. The land and air counts can be cut to what is left at home.
/// </summary>
public class Sefer
{
    public Sefer(bolge kim, bolge nereye, int piyade, int tank, int fuzeAtar, int helikopter, int jet, int tasimaGemisi, ulus hangi_ulus, int nukleer, int nukleerTip, int ucakGemisi, int nakliyeUcagi)
    {
        Kim = kim;
        Nereye = nereye;
        Piyade_Sayisi = piyade;
        Tank_Sayisi = tank;
        FuzeAtar_Sayisi = fuzeAtar;
        Helikopter_Sayisi = helikopter;
        Jet_Sayisi = jet;
        TasimaGemisi_Sayisi = tasimaGemisi;
        Hangi_Ulus_Saldirdi = hangi_ulus;
        Nukleer = nukleer;
        NukleerTip = nukleerTip;
        UcakGemisi_Sayisi = ucakGemisi;
        NakliyeUcagi_Sayisi = nakliyeUcagi;
    }

    public bolge Kim { get; }
    public bolge Nereye { get; }
    public ulus Hangi_Ulus_Saldirdi { get; }
    public int Piyade_Sayisi { get; set; }
    public int Tank_Sayisi { get; set; }
    public int FuzeAtar_Sayisi { get; set; }
    public int Helikopter_Sayisi { get; set; }
    public int Jet_Sayisi { get; set; }
    public int TasimaGemisi_Sayisi { get; set; }
    /// <summary>
    /// 1 for a nuclear strike, else 0; NukleerTip 1 means it is launched from a submarine.
    /// </summary>
    public int Nukleer { get; }
    public int NukleerTip { get; }
    public int UcakGemisi_Sayisi { get; }
    public int NakliyeUcagi_Sayisi { get; }
}
