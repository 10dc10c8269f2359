using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The turn order, on "Main Camera": the step counter, the tourism period and the once-per-turn
/// union offer flags. Entering the Sira mode (Tiklamaa.Sonraki_Sira) plays one turn; a missed bank
/// instalment stops it in the Bankaceza mode until bankaceza.Close calls Devam.
/// </summary>
public class Siralama : MonoBehaviour
{
    public static Siralama instance;
    public int step;
    public Text text_step;

    public bool TurizmZamani;
    public int TurizmAdimSay;

    public bool birlik_bu_el_savas_teklifi_yapildimi;
    public bool birlik_bu_el_beraber_savas_teklifi_yapildimi;
    public bool birlik_bu_el_fiyat_teklifi_yapildimi;
    public bool birlik_bu_el_gelen_teklifi_yapildimi;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        Oyunn.mode_degisti += Oyunn_mode_degisti;
    }

    private void OnDestroy()
    {
        Oyunn.mode_degisti -= Oyunn_mode_degisti;
    }

    private void Oyunn_mode_degisti(object sender, Oyunn.EventArgss args)
    {
        if (Oyunn.Oyun_Modu == Oyun_Modları.Sira)
        {
            StartCoroutine(Sira_Oyna());
        }
    }

    /// <summary>
    /// A new game starts at step 1; a load then writes the saved step over it.
    /// </summary>
    public void Ilk_Sira()
    {
        step = 1;
        text_step.text = step.ToString();
        if (year.instance != null)
        {
            year.instance.Year_Guncelle();
        }
    }

    IEnumerator Sira_Oyna()
    {
        // One frame first, so every listener has handled the Sira mode before the turn changes it.
        yield return null;

        // Expeditions queued in any region are fought. A battle result panel stops the game time;
        // the turn goes on once it is closed.
        foreach (bolge b in Tercihler.butun_bolgeler.ToArray())
        {
            if (b.bolgenin_seferleri.Count > 0)
            {
                yield return StartCoroutine(b.Sefere_Cik());
                while (Time.timeScale == 0)
                {
                    yield return null;
                }
            }
        }

        // Each computer nation makes its move.
        foreach (ulus u in Tercihler.butun_uluslar.ToArray())
        {
            if (u.GetComponent<Bilgisayar_kontrolu>() != null)
            {
                u.GetComponent<Bilgisayar_kontrolu>().Sira_Oyna();
            }
        }

        Gelir_Gider();
        Ateskes_Say();
        Bu_El_Sifirla();

        // Each active union's step.
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("Birlik"))
        {
            if (g.GetComponent<Birlik>().birlik_aktifmi)
            {
                g.GetComponent<Birlik>().Adim_Kontrol();
            }
        }

        // The penalty panel is shown over the loading panel; its Close resumes through Devam.
        if (Taksit_Kontrol())
        {
            Oyunn.Oyun_Modu = Oyun_Modları.Bankaceza;
            bankaceza.instance.Ceza_Ana_Sayfa();
            yield break;
        }
        Devam();
    }

    /// <summary>
    /// The player's income, grain and oil per step as the overview panel shows them (money,
    /// production minus one grain per ten infantry, oil production), and the ore of the mines panel.
    /// </summary>
    void Gelir_Gider()
    {
        ulus ben = Tercihler.Kendi_ulusum;
        genelbilgiler.instance.Guncelle();
        ben.ulus_money += genelbilgiler.instance.abgelir;
        ben.ulusun_tahil_miktari += ben.ulusun_tahil_uretim_miktari - genelbilgiler.instance.tpiyade / 10;
        if (ben.ulusun_tahil_miktari < 0)
        {
            ben.ulusun_tahil_miktari = 0;
        }
        ben.ulusun_petrol_miktari += ben.ulusun_petrol_uretim_miktari;
        foreach (bolge b in ben.ulusun_bolgeleri)
        {
            if (b.isBakir) ben.ulus_bakir_miktari += b.adimBasi_bakir;
            else if (b.isDemir) ben.ulus_demir_miktari += b.adimBasi_demir;
            else if (b.isElmas) ben.ulus_elmas_miktari += b.adimBasi_elmas;
        }
        panelMoney.Parayi_Guncelle();
        tahil.instance.Tahil_Miktari_Guncelle();
        petrol.instance.Petrol_Miktari_Guncelle();
        Elmas.instance.Elmas_Sayisi_Kontrol();
    }

    /// <summary>
    /// Each ceasefire loses one step; at 0 it ends and both sides are back to no relation.
    /// </summary>
    void Ateskes_Say()
    {
        var liste = Ateskesler.instance.ateskes_listesi;
        for (int i = liste.Count - 1; i >= 0; i--)
        {
            liste[i].AteskesSay--;
            if (liste[i].AteskesSay <= 0)
            {
                if (liste[i].Kim.Iliski_Kontrol(liste[i].Nereye) == Diplomacy_Durum.Ateskes)
                {
                    liste[i].Kim.Iliski_Duzeltme(liste[i].Nereye, Diplomacy_Durum.Yok);
                    liste[i].Nereye.Iliski_Duzeltme(liste[i].Kim, Diplomacy_Durum.Yok);
                }
                liste.RemoveAt(i);
            }
        }
    }

    void Bu_El_Sifirla()
    {
        CountrySelector.instance.casus_Gonder_bu_el_tiklandimi = false;
        sabotaj.instance.bu_el_sabotaj_yapildimi = false;
        birlik_bu_el_savas_teklifi_yapildimi = false;
        birlik_bu_el_beraber_savas_teklifi_yapildimi = false;
        birlik_bu_el_fiyat_teklifi_yapildimi = false;
        birlik_bu_el_gelen_teklifi_yapildimi = false;
        foreach (bolge b in Tercihler.butun_bolgeler)
        {
            b.destek_gonderdimi = false;
        }
        foreach (ulus u in Tercihler.butun_uluslar)
        {
            u.dost_yaptim_mi_turda = false;
            u.ateskes_yaptim_mi_turda = false;
            u.ulus_dusman_yaptimi_bu_adim = false;
            u.ulus_destekAskeri_verdimi = false;
            u.ulus_destekAskeri_verdimi_say++;
            u.ulus_kac_adim_saldirmadi++;
        }
    }

    /// <summary>
    /// With a loan, the first 3 steps cannot be paid; after that each step is one instalment and an
    /// unpaid one is counted as missed. The countdown stops at the last instalment, which stays due
    /// (banka divides the debt by it). Returns whether an instalment was missed this step.
    /// </summary>
    bool Taksit_Kontrol()
    {
        banka b = banka.instance;
        bool kacirdi = false;
        if (b.bankaya_borcum_varmi)
        {
            if (b.odemeye_kalan_adim > 0)
            {
                b.odemeye_kalan_adim--;
            }
            else
            {
                if (!b.bu_el_taksit_odendimi)
                {
                    b.kac_taksit_odemedi++;
                    kacirdi = true;
                }
                if (b.taksit_bitmesine_kalan_adim > 1)
                {
                    b.taksit_bitmesine_kalan_adim--;
                }
            }
        }
        b.bu_el_taksit_odendimi = false;
        b.Taksit_Tutari_Kontrol();
        return kacirdi;
    }

    /// <summary>
    /// Ends the turn: the step and date move on, an autosave is written every 7, 3 or 1 steps
    /// (AutoAc 0, 1, 2) when AutoSave is on, and the map mode returns unless the game is over.
    /// </summary>
    public void Devam()
    {
        step++;
        text_step.text = step.ToString();
        year.instance.Year_Guncelle();

        if (Oyun_Bitti())
        {
            return;
        }
        int[] aralik = { 7, 3, 1 };
        if (PlayerPrefs.GetInt("AutoSave") == 1 && step % aralik[PlayerPrefs.GetInt("AutoAc")] == 0)
        {
            SaveManager.instance.Auto_Save();
        }
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    /// <summary>
    /// The game is over when the player holds no region or every region. The score is the player's
    /// military points / 1000, the measure of the nation's start score; a higher one is kept as the
    /// best score the menus show.
    /// </summary>
    bool Oyun_Bitti()
    {
        ulus ben = Tercihler.Kendi_ulusum;
        if (ben.ulusun_bolgeleri.Count > 0 && ben.ulusun_bolgeleri.Count < Tercihler.butun_bolgeler.Count)
        {
            return false;
        }
        int skor = ben.Guc / 1000;
        if (!PlayerPrefs.HasKey("EnYuksekSkor") || skor > PlayerPrefs.GetInt("EnYuksekSkor"))
        {
            PlayerPrefs.SetInt("EnYuksekSkor", skor);
        }
        Oyunn.Oyun_Modu = Oyun_Modları.Finish;
        return true;
    }
}
