/// <summary>
/// Plain data record with public fields and no behaviour. It holds a step counter, many integer
/// levels and tallies, one float amount and a set of bool flags. Every field defaults to zero or
/// false on construction, so a new instance reads as an untouched state until code assigns values.
/// </summary>
public class digerdata {
    public int step;
    public int bulundugu_level;
    public int fmp;
    public int fmt;
    public int fmfa;
    public int fmh;
    public int fmj;
    public int sfSeviye;
    public bool sak;
    public bool bankaya_borcum_varmi;
    public float bankaya_borc_miktari;
    public int odemeye_kalan_adim;
    public int kacinci_taksitteyim;
    public bool banka_kuruldumu;
    public int borcu_aldigim_adim;
    public int kac_taksit_odemedi;
    public bool bu_el_taksit_odendimi;
    public int taksit_bitmesine_kalan_adim;
    public int kredi_notu;
    public bool kredi_bittimi;
    public int teror_seviye;
    public int vergi_seviyem;
    public int OtelSeviye;
    public int TatilKoyuSeviye;
    public int AltyapiSeviye;
    public int HavaalaniSeviye;
    public int CasinoSeviye;
    public int toplamPuan;
    public bool TurizmZamani;
    public int TurizmAdimSay;
    public bool birlikAktifmi;
    public bool casus_Gonder_bu_el_tiklandimi;
    public bool custom_modmu;
}
