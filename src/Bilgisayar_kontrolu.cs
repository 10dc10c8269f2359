using UnityEngine;

/// <summary>
/// The computer's control of a nation, on every nation object but the player's. Natural nations
/// and nations without regions do nothing.
/// </summary>
public class Bilgisayar_kontrolu : MonoBehaviour
{
    /// <summary>
    /// Drawn at random; its value (0 to 2) sets how often the nation attacks.
    /// </summary>
    public Diplomacy_Style stil;
    ulus ben;

    void Awake()
    {
        stil = (Diplomacy_Style)Random.Range(0, 3);
    }

    /// <summary>
    /// This nation's move, called by Siralama once a turn, after the queued expeditions are fought:
    /// its regions' income, then an attack (by the turns counted in ulus_kac_adim_saldirmadi,
    /// Aggresive attacks every turn, Kurnaz every second and Destekci every third), then its offer
    /// and its grant to the player.
    /// </summary>
    public void Sira_Oyna()
    {
        ben = GetComponent<ulus>();
        if (ben.ulus_naturalmi || ben.ulusun_bolgeleri.Count == 0)
        {
            return;
        }
        foreach (bolge b in ben.ulusun_bolgeleri)
        {
            ben.ulus_money += b.bolge_geliri;
        }
        if (ben.ulus_kac_adim_saldirmadi > 2 - (int)stil)
        {
            Saldir();
        }
        Teklif_Yap();
        Hibe_Ver();
    }

    /// <summary>
    /// Of every own region and foreign neighbour not at peace or in ceasefire with this nation nor
    /// in its union, the pair with the highest advantage (military points over the target's) is
    /// attacked if that is above 0. It sends what a union's joint attack sends (60% of infantry and
    /// tanks, 40% of missile launchers, helicopters and jets), queued as the attack panel does.
    /// </summary>
    void Saldir()
    {
        Avantaj en = null;
        foreach (bolge kim in ben.ulusun_bolgeleri)
        {
            kim.Askeri_Gucleri_Kontrol_Et();
            foreach (bolge nereye in kim.bolgenin_komsulari)
            {
                ulus o = nereye.bolgenin_ulusu;
                if (o == ben || ben.Iliski_Kontrol(o) == Diplomacy_Durum.Baris || ben.Iliski_Kontrol(o) == Diplomacy_Durum.Ateskes || (ben.isBirliktemi && o.isBirliktemi && ben.ulusun_birligi == o.ulusun_birligi))
                {
                    continue;
                }
                nereye.Askeri_Gucleri_Kontrol_Et();
                int avantaj = kim.bolge_toplam_askeri_puani - nereye.bolge_toplam_askeri_puani;
                if (en == null || avantaj > en.Avantaj_miktari)
                {
                    en = new Avantaj(kim, nereye, avantaj);
                }
            }
        }
        if (en == null || en.Avantaj_miktari <= 0)
        {
            return;
        }
        bolge k = en.Kim;
        Sefer sef = new Sefer(k, en.Nereye, k.GetComponent<piyade>().bolgenin_piyade_sayisi * 60 / 100, k.GetComponent<tank>().bolgenin_tank_sayisi * 60 / 100,
            k.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi * 40 / 100, k.GetComponent<helikopter>().bolgenin_helikopter_sayisi * 40 / 100,
            k.GetComponent<jet>().bolgenin_jet_sayisi * 40 / 100, 0, ben, 0, 0, 0, 0);
        k.GetComponent<piyade>().bolgenin_piyade_sayisi -= sef.Piyade_Sayisi;
        k.GetComponent<tank>().bolgenin_tank_sayisi -= sef.Tank_Sayisi;
        k.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi -= sef.FuzeAtar_Sayisi;
        k.GetComponent<helikopter>().bolgenin_helikopter_sayisi -= sef.Helikopter_Sayisi;
        k.GetComponent<jet>().bolgenin_jet_sayisi -= sef.Jet_Sayisi;
        k.bolgenin_seferleri.Add(sef);
        ben.ulus_kac_adim_saldirmadi = 0;
    }

    /// <summary>
    /// The player's pending ceasefire or friendship request to this nation is answered: unless the
    /// score toward the player is below notr, it comes back as this nation's offer in
    /// diplomasiCevapla (1 ceasefire, 0 peace); a score above notr offers peace unasked. One
    /// offer at a time, none to an ally.
    /// </summary>
    void Teklif_Yap()
    {
        ulus oyuncu = Tercihler.Kendi_ulusum;
        bool ateskes = oyuncu.ateskes_teklif_edilenler.Remove(ben);
        bool dostluk = oyuncu.dostluk_yapilabilecekler.Remove(ben);
        Diplomacy_Puan puan = ben.Iliski_Kontrol_Puan(oyuncu);
        var liste = GelenDiplomasiler.instance.gelendiplomasi_listesi;
        if (puan < Diplomacy_Puan.notr || oyuncu.dostlar.Contains(ben) || liste.Exists(g => g.Kim == ben))
        {
            return;
        }
        if (ateskes)
        {
            liste.Add(new GelenDiplomasi(ben, oyuncu, 1));
        }
        else if (dostluk || puan > Diplomacy_Puan.notr)
        {
            liste.Add(new GelenDiplomasi(ben, oyuncu, 0));
        }
    }

    /// <summary>
    /// An ally of the player (each in the other's dostlar) sends a grant of a tenth of its money,
    /// one at a time; benimHibelerim takes the money from it when the player collects.
    /// </summary>
    void Hibe_Ver()
    {
        ulus oyuncu = Tercihler.Kendi_ulusum;
        if (ben.dostlar.Contains(oyuncu) && oyuncu.dostlar.Contains(ben) && !Hibeler.instance.hibe_listesi.Exists(h => h.Kim == ben))
        {
            Hibeler.instance.hibe_listesi.Add(new Hibe(ben, oyuncu, ben.ulus_money / 10));
        }
    }
}
