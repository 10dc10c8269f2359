using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A nation, on the object "ulus" + its name. It holds the nation's regions, economy and stocks,
/// its friend and enemy lists, and one relation record and one score record per other nation.
/// </summary>
public class ulus : MonoBehaviour
{
    public string Isim;
    public Color Renk;

    public List<bolge> ulusun_bolgeleri = new List<bolge>();
    public List<ulus> dostlar = new List<ulus>();
    public List<ulus> ulusun_dusmanlari = new List<ulus>();
    public List<ulus> dostluk_yapilabilecekler = new List<ulus>();
    public List<ulus> ateskes_teklif_edilenler = new List<ulus>();
    public List<Diplomacy> diplomacy_iliskiler = new List<Diplomacy>();
    public List<DiplomacyPuan> diplomacy_puanlar = new List<DiplomacyPuan>();

    public bolge ulusun_baskenti;
    public ulus ulusun_baskenti_ilk_sahibi;
    public ulus ulusun_baskenti_kim_aldi;
    public bool ulus_baskenti_kaybettimi;
    public int ulus_baskenti_kaybettiyse_say = 3;
    public bool ulus_baskenti_almak_icin_saldirdimi;
    public int ulus_baskent_yildiz_sayisi;

    public int ulus_money = 100000;
    public int ulusun_elmas_sayisi;
    public int ulus_baslangic_puani;
    public int sandbox_durum;
    public bool ulus_naturalmi;

    public int ulusun_tahil_miktari;
    public int ulusun_tahil_uretim_seviye = 1;
    public int ulusun_tahil_uretim_miktari = 10000;
    public int ulusun_petrol_miktari;
    public int ulusun_petrol_uretim_seviye = 1;
    public int ulusun_petrol_uretim_miktari = 50;
    public int ulus_bakir_miktari;
    public int ulus_demir_miktari;
    public int ulus_elmas_miktari;

    public int ulusun_halk_memnuniyet_yuzde = 100;
    public int ulusun_ordu_memnuniyet_yuzde = 100;

    public int ulusun_nukleer_sayisi;
    public int ulus_kac_nukleer_atti;
    public int ulusun_casus_level;
    public int ulusun_anticasus_level;
    public int ulus_tank_level;
    public int ulus_fatar_level;
    public int ulus_helikopter_level;
    public int ulus_jet_level;

    public bool dost_yaptim_mi_turda;
    public bool ateskes_yaptim_mi_turda;
    public int ulus_kac_adim_saldirmadi;
    public bool ulus_savastami;
    public bool ulus_dusman_yaptimi_bu_adim;
    public bool ulus_tum_komsularla_dostmu;
    public int ulusun_hibe_almadigi_el_sayisi;
    public bool ulus_destekAskeri_verdimi;
    public int ulus_destekAskeri_verdimi_say;

    public bool isBirliktemi;
    public string ulusun_birligi;
    public int ulus_birlik_puani;

    public List<bolge> Ulus_Bolgeleri
    {
        get { return ulusun_bolgeleri; }
    }

    /// <summary>
    /// Total military points of all regions, as last computed by bolge.Askeri_Gucleri_Kontrol_Et.
    /// </summary>
    public int Guc
    {
        get
        {
            int guc = 0;
            foreach (bolge b in ulusun_bolgeleri)
            {
                guc += b.bolge_toplam_askeri_puani;
            }
            return guc;
        }
    }

    /// <summary>
    /// The first region a nation gets is its own capital, so the nation is its capital's first
    /// owner.
    /// </summary>
    public void Bolge_Ekle(bolge b)
    {
        ulusun_bolgeleri.Add(b);
        if (ulusun_baskenti_ilk_sahibi == null)
        {
            ulusun_baskenti_ilk_sahibi = this;
        }
    }

    public void Bolge_Cikar(bolge b)
    {
        ulusun_bolgeleri.Remove(b);
    }

    public void Dusman_Ekle(ulus u)
    {
        if (!ulusun_dusmanlari.Contains(u))
        {
            ulusun_dusmanlari.Add(u);
        }
    }

    public void Dusman_Cikar(ulus u)
    {
        ulusun_dusmanlari.Remove(u);
    }

    /// <summary>
    /// Relation with kimle; Yok when there is no record.
    /// </summary>
    public Diplomacy_Durum Iliski_Kontrol(ulus kimle)
    {
        foreach (Diplomacy d in diplomacy_iliskiler)
        {
            if (d.Hangi_ulusla == kimle)
            {
                return d.Diplomatik_Iliski;
            }
        }
        return Diplomacy_Durum.Yok;
    }

    /// <summary>
    /// Sets this side's relation with kimle, adding the record when there is none.
    /// </summary>
    public void Iliski_Duzeltme(ulus kimle, Diplomacy_Durum durum)
    {
        foreach (Diplomacy d in diplomacy_iliskiler)
        {
            if (d.Hangi_ulusla == kimle)
            {
                d.Diplomatik_Iliski = durum;
                return;
            }
        }
        diplomacy_iliskiler.Add(new Diplomacy(this, kimle, durum));
    }

    /// <summary>
    /// Score with kimle; yok (the value 0) when there is no record.
    /// </summary>
    public Diplomacy_Puan Iliski_Kontrol_Puan(ulus kimle)
    {
        foreach (DiplomacyPuan d in diplomacy_puanlar)
        {
            if (d.Hangi_ulusla == kimle)
            {
                return d.Diplomatik_Iliski;
            }
        }
        return Diplomacy_Puan.yok;
    }

    /// <summary>
    /// Records are made with new: a component added with AddComponent would skip the constructor
    /// and hold no nations.
    /// </summary>
    public void Iliski_Duzeltme_Puan(ulus kimle, Diplomacy_Puan durum)
    {
        foreach (DiplomacyPuan d in diplomacy_puanlar)
        {
            if (d.Hangi_ulusla == kimle)
            {
                d.Diplomatik_Iliski = durum;
                return;
            }
        }
        diplomacy_puanlar.Add(new DiplomacyPuan(this, kimle, durum));
    }

    /// <summary>
    /// One record per other nation, starting at Yok; an existing record is only reset.
    /// </summary>
    public void Diplomacy_Iliskileri_Olustur()
    {
        foreach (ulus u in Tercihler.butun_uluslar)
        {
            if (u != this)
            {
                Iliski_Duzeltme(u, Diplomacy_Durum.Yok);
            }
        }
    }

    /// <summary>
    /// One score record per other nation, starting at notr; an existing record is only reset.
    /// </summary>
    public void Diplomacy_Puanlari_Olustur()
    {
        foreach (ulus u in Tercihler.butun_uluslar)
        {
            if (u != this)
            {
                Iliski_Duzeltme_Puan(u, Diplomacy_Puan.notr);
            }
        }
    }

    /// <summary>
    /// The start score is the nation's power in thousands.
    /// </summary>
    public void Ulus_Baslangic_Puani_Hesapla()
    {
        ulus_baslangic_puani = Guc / 1000;
    }
}
