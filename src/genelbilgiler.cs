/*
 * Runs a multi-page info panel for the player's nation, read from Tercihler.Kendi_ulusum. The main
 * page shows summed income, resources and unit counts; the army page lists the player's regions in
 * a dropdown; the tax and tourism pages sell levels for money; the ally pages list allies and one
 * ally's details. Each page-opening method sets the same group of panel and button GameObjects so
 * that one page panel is active, then fills that page's Text fields. The refresh methods cache
 * prices in fields (v_fiyat and the *upgradeBedel fields), and the purchase methods charge those
 * cached values, so a refresh has to run before a purchase. Haber and Haber_Diplomasi are
 * read-only records of two parties and an int result.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;

/// <summary>
/// Single scene component reached through the static instance field; Start must have run before any
/// page is opened, because it creates the name list and sets the base prices the pages use.
/// </summary>
public class genelbilgiler : MonoBehaviour {
    /// <summary>
    /// Set by the first component to run Awake; any later copy leaves it unchanged.
    /// </summary>
    public static genelbilgiler instance;
    WMSK map;
    // Anasayfa
    public Text bolge_sayisi;
    public Text toplam_para;
    public Text adim_basi_gelir;
    public Text toplam_tahil;
    public Text adim_basi_tahilgideri;
    public Text adim_basi_tahilgeliri;
    public Text toplam_petrol;
    public Text adim_basi_petrol_geliri;
    public Text toplam_piyade;
    public Text toplam_tank;
    public Text toplam_fatar;
    public Text toplam_antitank;
    public Text toplam_antifatar;
    public Text toplam_helikopter;
    public Text toplam_jet;
    public Text toplam_ucaksavar;
    public Text toplam_gemi;
    /// <summary>
    /// Per-step income after Guncelle scales the regions' summed income down by region count.
    /// </summary>
    public int abgelir;
    public int tpiyade;
    private int ttank;
    private int tfatar;
    private int tantitank;
    private int tantifatar;
    private int thelikopter;
    private int tjet;
    private int tucaksavar;
    private int tgemi;
    public GameObject b_ordular;
    public GameObject p_anasayfa;
    // Ordular
    public GameObject p_ordular;
    public Text secilen_bolge;
    private bolge bolge_;
    public Text pyd, tnk, fat, atnk, afat, jt, hel, uck, tge;
    /// <summary>
    /// Unit counts of the region picked in the dropdown, overwritten on every Ordu_ve_Bolge_Kontrol
    /// call.
    /// </summary>
    private int spyd, stnk, sfat, safat, satnk, shel, sjet, suck, stge;
    public Dropdown dropdown;
    /// <summary>
    /// Region names in the nation's list order; the dropdown gets them in this order, so option
    /// index i is region i.
    /// </summary>
    private List<string> ulus_secim_list;
    public GameObject p_fly;
    public GameObject p_pause;
    public GameObject panel_diplomasi;
    public GameObject panel_nufus;
    public GameObject panel_sınır;
    public GameObject panel_ordu;
    public GameObject panel_bolge_bilgi;
    public GameObject panel_ordu_bilgi;
    public GameObject p_genel_bilgiler;
    // Vergi Siyaseti
    public GameObject b_vergi;
    public GameObject p_vergi;
    /// <summary>
    /// Kept between 0 and 100 by Vergi_Seviye_Kontrol each time the tax page is drawn.
    /// </summary>
    public int vergi_seviyem;
    public Text vergi_seviye_now, vergi_etki_yuzde, vergi_bedeli;
    public Button vergi_upgrade;
    /// <summary>
    /// vergi_para is the base tax price set in Start; v_fiyat is the next level's price, cached by
    /// Vergi_Seviye_Kontrol and charged by Vergi_Upgrade_Et.
    /// </summary>
    private int vergi_para, v_fiyat;
    // Turizm Siyaseti
    public GameObject p_turizm, b_turizm;
    /// <summary>
    /// Points each level of a tourism item adds to the total, set in Start.
    /// </summary>
    private int OtelPuani, TatilKoyuPuani, AltyapiPuani, HavaalaniPuani, CasinoPuani;
    public int OtelSeviye, TatilKoyuSeviye, AltyapiSeviye, HavaalaniSeviye, CasinoSeviye;
    /// <summary>
    /// Base cost per item; the next level costs (level + 1) times this.
    /// </summary>
    private int OtelBedel, TatilKoyuBedel, AltyapiBedel, HavaalaniBedel, CasinoBedel;
    /// <summary>
    /// Next-level prices cached by Turizm_SeviyeButon_Kontrol and charged by the Upgrade_* methods.
    /// </summary>
    private int OtelupgradeBedel, TatilkoyuupgradeBedel, AltyapiupgradeBedel, HavaalaniupgradeBedel, CasinoupgradeBedel;
    public Button OtelUpgrade, TatilKoyuUpgrade, AltyapiUpgrade, HavaalaniUpgrade, CasinoUpgrade;
    public Text textOtelSeviye, textTatilKoyuSeviye, textAltyapiSeviye, textHavaalaniSeviye, textCasinoSeviye;
    public Text textOtelBedel, textTatilKoyuBedel, textAltyapiBedel, textHavaalaniBedel, textCasinoBedel;
    public Text textOtelPuan, textTatilKoyuPuan, textAltyapiPuan, textHavaalaniPuan, textCasinoPuan;
    public int toplamPuan;
    public Text textToplamPuan;
    /// <summary>
    /// Level cap for every tourism item, set to 100 in Start.
    /// </summary>
    private int maxTurizmSeviye;
    // Müttefikler Siyaseti
    public GameObject p_muttefikler, p_muttefik, b_muttefikler;
    /// <summary>
    /// Ten ally slots and their labels; Panelleri_Kapat indexes 0 to 9, so both arrays need at
    /// least ten entries.
    /// </summary>
    public GameObject[] muttefikler;
    public Text[] t_muttefikler;
    public Text muttefikName;
    private ulus muttefikUlus;
    public Text m_dostlar, m_dusmanlar;
    private bolge muttefikEnZayifBolge;
    public Text enZayifBolge;
    public GameObject yes, no;
    public Text m_bolge_sayisi;
    public Text durumumuz;
    /// <summary>
    /// Rebuilt for each ally opened, holding one entry per ally region with its attack total.
    /// </summary>
    private List<avantajMuttefik> avantajlar;

    void Awake() {
        if (instance == null)
            instance = this;
    }

    void Start() {
        // The map is used by Orduya_Git to turn off dragging.
        map = WMSK.instance;
        ulus_secim_list = new List<string>();
        // Vergi Siyaseti
        vergi_para = 25000;
        // Turizm Siyaseti
        OtelBedel = 5000; TatilKoyuBedel = 7000; AltyapiBedel = 10000; HavaalaniBedel = 12000; CasinoBedel = 15000;
        OtelPuani = 5; TatilKoyuPuani = 7; AltyapiPuani = 10; HavaalaniPuani = 12; CasinoPuani = 15;
        maxTurizmSeviye = 100;
    }

    // Anasayfa
    public void Guncelle() {
        // The main page is shown and the army, tax, tourism and ally buttons become visible again.
        p_anasayfa.SetActive(true);
        p_ordular.SetActive(false);
        b_ordular.SetActive(true);

        p_vergi.SetActive(false);
        b_vergi.SetActive(true);

        p_turizm.SetActive(false);
        b_turizm.SetActive(true);
        // Müttefikler
        p_muttefik.SetActive(false);
        p_muttefikler.SetActive(false);
        b_muttefikler.SetActive(true);//Müttefikler buton
        
        // In custom mode the tourism button stays visible but cannot be pressed.
        if (Tiklamaa.instance.custom_modmu)
            b_turizm.GetComponent<Button>().interactable = false;
        // Genel
        abgelir = 0;
        // These totals are fields kept between calls, so they are zeroed first; otherwise a second
        // refresh would add onto the last one.
        tpiyade = 0; ttank = 0; tfatar = 0; tantitank = 0; tantifatar = 0; thelikopter = 0; tjet = 0; tucaksavar = 0; tgemi = 0;
        // Every region needs all nine unit components, because each GetComponent result is read
        // without a null check.
        foreach (var item in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
            abgelir += item.bolge_geliri;
            tpiyade += item.GetComponent<piyade>().bolgenin_piyade_sayisi;
            ttank += item.GetComponent<tank>().bolgenin_tank_sayisi;
            tfatar += item.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
            tantitank += item.GetComponent<antiTank>().bolgenin_antiTanksayisi;
            tantifatar += item.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi;
            thelikopter += item.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
            tjet += item.GetComponent<jet>().bolgenin_jet_sayisi;
            tucaksavar += item.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi;
            tgemi += item.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;
        }
        // Income is scaled by region count: up to 10 regions 100%, 11–20 80%, 21–40 60%, 41–60
        // 50%, more than 60 40%. Integer math multiplies before dividing, so 1234 with 15 regions
        // gives 9872 / 10 = 987.
        if (Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count <= 10)
            abgelir = abgelir;
        else if (Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count > 10 && Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count <= 20)
            abgelir = abgelir * 8 / 10;
        else if (Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count > 20 && Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count <= 40)
            abgelir = abgelir * 6 / 10;
        else if (Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count > 40 && Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count <= 60)
            abgelir = abgelir * 5 / 10;
        else
            abgelir = abgelir * 4 / 10;

        // Anasayfa
        bolge_sayisi.text = Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count.ToString();
        // Every number on this page is passed through formatStringWithDot before it is shown.
        toplam_para.text = "$ " + Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        adim_basi_gelir.text = "$ " + abgelir.ToString().formatStringWithDot();
        toplam_tahil.text = Tercihler.Kendi_ulusum.ulusun_tahil_miktari.ToString().formatStringWithDot();
        // Grain spent per step is shown as infantry / 10 with integer division, so 95 infantry
        // shows 9.
        adim_basi_tahilgideri.text = (tpiyade / 10).ToString().formatStringWithDot();
        adim_basi_tahilgeliri.text = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari.ToString().formatStringWithDot();
        toplam_petrol.text = Tercihler.Kendi_ulusum.ulusun_petrol_miktari.ToString().formatStringWithDot();
        adim_basi_petrol_geliri.text = Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari.ToString().formatStringWithDot();
        toplam_piyade.text = tpiyade.ToString().formatStringWithDot();
        toplam_tank.text = ttank.ToString().formatStringWithDot();
        toplam_fatar.text = tfatar.ToString().formatStringWithDot();
        toplam_antitank.text = tantitank.ToString().formatStringWithDot();
        toplam_antifatar.text = tantifatar.ToString().formatStringWithDot();
        toplam_helikopter.text = thelikopter.ToString().formatStringWithDot();
        toplam_jet.text = tjet.ToString().formatStringWithDot();
        toplam_ucaksavar.text = tucaksavar.ToString().formatStringWithDot();
        toplam_gemi.text = tgemi.ToString().formatStringWithDot();
    }
    //////////////////////////
    // Ordular
    public void Ordulari_Goster() {
        // All page buttons are hidden while the army page is open.
        p_anasayfa.SetActive(false);
        p_ordular.SetActive(true);
        b_ordular.SetActive(false);

        p_vergi.SetActive(false);
        b_vergi.SetActive(false);

        p_turizm.SetActive(false);
        b_turizm.SetActive(false);
        // Müttefikler
        p_muttefik.SetActive(false);
        p_muttefikler.SetActive(false);
        b_muttefikler.SetActive(false);

        // The list is cleared and the dropdown options replaced so repeat visits don't duplicate
        // entries; Ordu_ve_Bolge_Kontrol then reads the first option, so the nation needs at least
        // one region.
        ulus_secim_list.Clear();
        Ulkeler();
        dropdown.ClearOptions();
        dropdown.AddOptions(ulus_secim_list);
        Ordu_ve_Bolge_Kontrol();
    }
    void Ordu_ve_Bolge_Kontrol() {
        // The dropdown text is resolved back to a region with GameObject.Find, which only finds
        // active objects and takes the first match, so region object names must be unique and the
        // objects active.
        string m = dropdown.options[dropdown.value].text;
        bolge_ = GameObject.Find(m).GetComponent<bolge>();

        // The chosen name is also written to PlayerPrefs under the same key that
        // Muttefik_Destek_Ver writes.
        secilen_bolge.text = bolge_.name;
        // Seçilen bölgeyi yaz
        if (PlayerPrefs.HasKey("SonSecilenBolge"))
            PlayerPrefs.SetString("SonSecilenBolge", bolge_.name);
        else
            PlayerPrefs.SetString("SonSecilenBolge", bolge_.name);

        // Counts are copied into fields and then shown; they are not kept in sync with the region
        // afterwards.
        spyd = bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi;
        stnk = bolge_.GetComponent<tank>().bolgenin_tank_sayisi;
        sfat = bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
        safat = bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi;
        satnk = bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi;
        shel = bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
        sjet = bolge_.GetComponent<jet>().bolgenin_jet_sayisi;
        suck = bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi;
        stge = bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;

        pyd.text = spyd.ToString().formatStringWithDot();
        tnk.text = stnk.ToString().formatStringWithDot();
        fat.text = sfat.ToString().formatStringWithDot();
        afat.text = safat.ToString().formatStringWithDot();
        atnk.text = satnk.ToString().formatStringWithDot();
        hel.text = shel.ToString().formatStringWithDot();
        jt.text = sjet.ToString().formatStringWithDot();
        uck.text = suck.ToString().formatStringWithDot();
        tge.text = stge.ToString().formatStringWithDot();
    }
    /// <summary>
    /// Dropdown change handler; it redraws the army page for the newly selected option.
    /// </summary>
    public void Secim_Degisti() {
        Ordu_ve_Bolge_Kontrol();
    }
    /// <summary>
    /// Navigation back to the main page.
    /// </summary>
    public void Geri_Don() {
        // Back on the main page the totals are rebuilt, so a purchase on a sub-page shows.
        Guncelle();
    }
    /// <summary>
    /// Disables map dragging, hides the other panels and this info panel, then activates the army
    /// info panel before asking it to show a region's army.
    /// </summary>
    public void Orduya_Git() {
        map.allowUserDrag = false;
        p_fly.SetActive(false);
        p_pause.SetActive(false);
        panel_diplomasi.SetActive(false);
        panel_nufus.SetActive(false);
        panel_sınır.SetActive(false);
        panel_ordu.SetActive(false);
        panel_bolge_bilgi.SetActive(false);
        p_genel_bilgiler.SetActive(false);

        panel_ordu_bilgi.SetActive(true);
        panelOrduBilgi.instance.Bolgenin_Ordusunu_Goster();
    }
    /// <summary>
    /// Appends to ulus_secim_list without clearing it; Ordulari_Goster clears the list before
    /// calling this.
    /// </summary>
    void Ulkeler() {
        foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
            ulus_secim_list.Add(b.name);
        }
    }
    // Vergi Siyaseti İşlevleri
    public void Vergi_Butonuna_Basildi() {
        p_anasayfa.SetActive(false);
        p_ordular.SetActive(false);
        b_ordular.SetActive(false);

        // The tax page is shown and every page button is hidden.
        p_vergi.SetActive(true);
        b_vergi.SetActive(false);

        p_turizm.SetActive(false);
        b_turizm.SetActive(false);
        // Müttefikler
        p_muttefik.SetActive(false);
        p_muttefikler.SetActive(false);
        b_muttefikler.SetActive(false);

        Vergi_Seviye_Kontrol();
    }
    void Vergi_Seviye_Kontrol() {
        // Out-of-range levels are clamped before the price is computed, so the price multiplier
        // stays between 1 and 101.
        if (vergi_seviyem < 0) vergi_seviyem = 0; if (vergi_seviyem > 100) vergi_seviyem = 100;

        vergi_seviye_now.text = vergi_seviyem.ToString();
        vergi_etki_yuzde.text = "% " + vergi_seviyem.ToString();

        // Price is base * (level + 1): level 0 costs 25000 and level 4 costs 125000.
        v_fiyat = vergi_para * (vergi_seviyem + 1);
        vergi_bedeli.text = "$ " + v_fiyat.ToString().formatStringWithDot();

        // The button is enabled only if the nation can pay and the level is below 100.
        if (v_fiyat <= Tercihler.Kendi_ulusum.ulus_money && vergi_seviyem < 100)
            vergi_upgrade.interactable = true;
        else
            vergi_upgrade.interactable = false;
    }
    public void Vergi_Upgrade_Et() {
        // Charges the cached v_fiyat without checking money again, so it relies on
        // Vergi_Seviye_Kontrol having enabled the button.
        Tercihler.Kendi_ulusum.ulus_money -= v_fiyat;
        // Negatif Olmasını Engellemek için.
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
            Tercihler.Kendi_ulusum.ulus_money = 10000;
        // Güncelle
        panelMoney.Parayi_Guncelle();
        // The level rises only after the charge, and Halk_On_Puan_Azalt is called on every
        // purchase.
        vergi_seviyem++; memnuniyet.instance.Halk_On_Puan_Azalt();
        // Reopening the tax page recomputes the price for the new level and re-checks the button.
        Vergi_Butonuna_Basildi();
    }
    // Turizm Siyaseti İşlevleri
    public void Turizm_Panelini_Ac() {
        p_anasayfa.SetActive(false);
        p_ordular.SetActive(false);
        b_ordular.SetActive(false);

        p_vergi.SetActive(false);
        b_vergi.SetActive(false);

        // The tourism page is shown and every page button is hidden.
        p_turizm.SetActive(true);
        b_turizm.SetActive(false);
        // Müttefikler
        p_muttefik.SetActive(false);
        p_muttefikler.SetActive(false);
        b_muttefikler.SetActive(false);

        Turizm_Degerleri_Kontrol();
    }
    void Turizm_Degerleri_Kontrol() {
        // Prices and the total are recomputed first because the texts below read those fields.
        Turizm_SeviyeButon_Kontrol();

        // Points shown per item are level * per-level points; Otel at level 4 shows 20.
        textOtelSeviye.text = OtelSeviye.ToString(); textOtelPuan.text = (OtelSeviye * OtelPuani).ToString().formatStringWithDot(); textOtelBedel.text = "$ " + OtelupgradeBedel.ToString().formatStringWithDot();
        textTatilKoyuSeviye.text = TatilKoyuSeviye.ToString(); textTatilKoyuPuan.text = (TatilKoyuSeviye * TatilKoyuPuani).ToString().formatStringWithDot(); textTatilKoyuBedel.text = "$ " + TatilkoyuupgradeBedel.ToString().formatStringWithDot();
        textAltyapiSeviye.text = AltyapiSeviye.ToString(); textAltyapiPuan.text = (AltyapiSeviye * AltyapiPuani).ToString().formatStringWithDot(); textAltyapiBedel.text = "$ " + AltyapiupgradeBedel.ToString().formatStringWithDot();
        textHavaalaniSeviye.text = HavaalaniSeviye.ToString(); textHavaalaniPuan.text = (HavaalaniSeviye * HavaalaniPuani).ToString().formatStringWithDot(); textHavaalaniBedel.text = "$ " + HavaalaniupgradeBedel.ToString().formatStringWithDot();
        textCasinoSeviye.text = CasinoSeviye.ToString(); textCasinoPuan.text = (CasinoSeviye * CasinoPuani).ToString().formatStringWithDot(); textCasinoBedel.text = "$ " + CasinoupgradeBedel.ToString().formatStringWithDot();

        textToplamPuan.text = toplamPuan.ToString().formatStringWithDot();
    }
    void Turizm_SeviyeButon_Kontrol() {
        // Casino at level 2 costs 2 * 15000 + 15000 = 45000 for its next level.
        OtelupgradeBedel = (OtelSeviye) * OtelBedel + OtelBedel;
        TatilkoyuupgradeBedel = (TatilKoyuSeviye) * TatilKoyuBedel + TatilKoyuBedel;
        AltyapiupgradeBedel = (AltyapiSeviye) * AltyapiBedel + AltyapiBedel;
        HavaalaniupgradeBedel = (HavaalaniSeviye) * HavaalaniBedel + HavaalaniBedel;
        CasinoupgradeBedel = (CasinoSeviye) * CasinoBedel + CasinoBedel;

        // Total points across items; Otel at level 2 and Casino at level 1 give 10 + 15 = 25.
        toplamPuan = (OtelSeviye) * OtelPuani + (TatilKoyuSeviye) * TatilKoyuPuani + (AltyapiSeviye) * AltyapiPuani + (HavaalaniSeviye) * HavaalaniPuani + (CasinoSeviye) * CasinoPuani;

        // Each button is checked in this order: level at the cap, then not enough money, then
        // Siralama.instance.TurizmZamani being true. Any of these disables it.
        if (OtelSeviye >= maxTurizmSeviye)
            OtelUpgrade.interactable = false;
        else if (Tercihler.Kendi_ulusum.ulus_money < OtelupgradeBedel) {
            OtelUpgrade.interactable = false;
        } else if (Siralama.instance.TurizmZamani)
            OtelUpgrade.interactable = false;
        else
            OtelUpgrade.interactable = true;

        if (TatilKoyuSeviye >= maxTurizmSeviye)
            TatilKoyuUpgrade.interactable = false;
        else if (Tercihler.Kendi_ulusum.ulus_money < TatilkoyuupgradeBedel) {
            TatilKoyuUpgrade.interactable = false;
        } else if (Siralama.instance.TurizmZamani)
            TatilKoyuUpgrade.interactable = false;
        else
            TatilKoyuUpgrade.interactable = true;

        if (AltyapiSeviye >= maxTurizmSeviye)
            AltyapiUpgrade.interactable = false;
        else if (Tercihler.Kendi_ulusum.ulus_money < AltyapiupgradeBedel) {
            AltyapiUpgrade.interactable = false;
        } else if (Siralama.instance.TurizmZamani)
            AltyapiUpgrade.interactable = false;
        else
            AltyapiUpgrade.interactable = true;

        if (HavaalaniSeviye >= maxTurizmSeviye)
            HavaalaniUpgrade.interactable = false;
        else if (Tercihler.Kendi_ulusum.ulus_money < HavaalaniupgradeBedel) {
            HavaalaniUpgrade.interactable = false;
        } else if (Siralama.instance.TurizmZamani)
            HavaalaniUpgrade.interactable = false;
        else
            HavaalaniUpgrade.interactable = true;

        if (CasinoSeviye >= maxTurizmSeviye)
            CasinoUpgrade.interactable = false;
        else if (Tercihler.Kendi_ulusum.ulus_money < CasinoupgradeBedel) {
            CasinoUpgrade.interactable = false;
        } else if (Siralama.instance.TurizmZamani)
            CasinoUpgrade.interactable = false;
        else
            CasinoUpgrade.interactable = true;
    }
    public void Upgrade_Otel() {
        // Money is checked again here, but the cap and TurizmZamani are not; the price charged is
        // the one cached at the last refresh.
        if (Tercihler.Kendi_ulusum.ulus_money >= OtelupgradeBedel) {
            Tercihler.Kendi_ulusum.ulus_money -= OtelupgradeBedel; panelMoney.Parayi_Guncelle(); OtelSeviye++;
        }
        // The page is redrawn whether or not the purchase happened, so the next price and the
        // button states match the new level and balance.
        Turizm_Degerleri_Kontrol();
    }
    public void Upgrade_TatilKoyu() {
        if (Tercihler.Kendi_ulusum.ulus_money >= TatilkoyuupgradeBedel) {
            Tercihler.Kendi_ulusum.ulus_money -= TatilkoyuupgradeBedel; panelMoney.Parayi_Guncelle(); TatilKoyuSeviye++;
        }
        Turizm_Degerleri_Kontrol();
    }
    public void Upgrade_Altyapi() {
        if (Tercihler.Kendi_ulusum.ulus_money >= AltyapiupgradeBedel) {
            Tercihler.Kendi_ulusum.ulus_money -= AltyapiupgradeBedel; panelMoney.Parayi_Guncelle(); AltyapiSeviye++;
        }
        Turizm_Degerleri_Kontrol();
    }
    public void Upgrade_Havaalani() {
        if (Tercihler.Kendi_ulusum.ulus_money >= HavaalaniupgradeBedel) {
            Tercihler.Kendi_ulusum.ulus_money -= HavaalaniupgradeBedel; panelMoney.Parayi_Guncelle(); HavaalaniSeviye++;
        }
        Turizm_Degerleri_Kontrol();
    }
    public void Upgrade_Casino() {
        if (Tercihler.Kendi_ulusum.ulus_money >= CasinoupgradeBedel) {
            Tercihler.Kendi_ulusum.ulus_money -= CasinoupgradeBedel; panelMoney.Parayi_Guncelle(); CasinoSeviye++;
        }
        Turizm_Degerleri_Kontrol();
    }

    // Müttefikler Siyaseti İşlevleri
    public void Muttefikler_Panelini_Ac() {
        p_anasayfa.SetActive(false);
        p_ordular.SetActive(false);
        b_ordular.SetActive(false);

        p_vergi.SetActive(false);
        b_vergi.SetActive(false);

        p_turizm.SetActive(false);
        b_turizm.SetActive(false);

        p_muttefik.SetActive(false);
        // The ally list is shown and every page button is hidden.
        p_muttefikler.SetActive(true);
        b_muttefikler.SetActive(false);

        // All slots are blanked before filling, so slots left over from a longer earlier list
        // don't stay visible.
        Panelleri_Kapat();
        // At most ten allies are shown, to match the ten slots.
        int muttefik = Tercihler.Kendi_ulusum.dostlar.Count;
        if (muttefik > 10)
            muttefik = 10;

        if (muttefik > 0) {
            for (int i = 0; i < muttefik; i++) {
                muttefikler[i].SetActive(true);
                // Slot i shows dostlar[i]; Muttefik_Tiklandi(id) indexes the same list, so each
                // slot's id must equal its position.
                t_muttefikler[i].text = Tercihler.Kendi_ulusum.dostlar[i].Isim;
            }
        }
    }
    void Panelleri_Kapat() {
        for (int i = 0; i < 10; i++) {
            t_muttefikler[i].text = string.Empty;
            muttefikler[i].SetActive(false);
        }
    }
    public void Muttefik_Tiklandi(int id) {
        p_anasayfa.SetActive(false);
        p_ordular.SetActive(false);
        b_ordular.SetActive(false);

        p_vergi.SetActive(false);
        b_vergi.SetActive(false);

        p_turizm.SetActive(false);
        b_turizm.SetActive(false);

        // The single-ally page is shown and every page button is hidden.
        p_muttefik.SetActive(true);
        p_muttefikler.SetActive(false);
        b_muttefikler.SetActive(false);

        // Cleared first because the friend and enemy texts are built with +=.
        Muttefik_Temizle();

        avantajlar = new List<avantajMuttefik>();

        // id indexes the player's allies in the same order as the list slots.
        muttefikUlus = Tercihler.Kendi_ulusum.dostlar[id];
        muttefikName.text = muttefikUlus.Isim;
        // Müttefik Dostları
        if (muttefikUlus.dostlar.Count > 0) {
            foreach (var item in muttefikUlus.dostlar) {
                m_dostlar.text += "  -" + item.Isim;
            }
        }
        // Müttefik Düşmanları
        if (muttefikUlus.ulusun_dusmanlari.Count > 0) {
            foreach (var item in muttefikUlus.ulusun_dusmanlari) {
                m_dusmanlar.text += "  -" + item.Isim;
            }
        }
        // Devlet Burada mı?
        if (muttefikUlus.ulus_baskenti_kaybettimi)
            yes.SetActive(true);
        else
            no.SetActive(true);
        // Bölgeler
        m_bolge_sayisi.text = muttefikUlus.ulusun_bolgeleri.Count.ToString();
        // Destek Verilecek Bölge
        EnKotuBolge_Hesapla();
        // Sort uses avantajMuttefik's own comparison, and the first entry is the region offered
        // for support; this needs the ally to have at least one region.
        avantajlar.Sort();
        muttefikEnZayifBolge = avantajlar[0].Kim;
        enZayifBolge.text = muttefikEnZayifBolge.name;
        // Rounds without a grant: 0 or 1 shows "Good", 2 or 3 "Normal", 4 or more "Bad".
        if (muttefikUlus.ulusun_hibe_almadigi_el_sayisi <= 1)
            durumumuz.text = "Good";
        else if (1 < muttefikUlus.ulusun_hibe_almadigi_el_sayisi && muttefikUlus.ulusun_hibe_almadigi_el_sayisi < 4)
            durumumuz.text = "Normal";
        else
            durumumuz.text = "Bad";
    }
    void EnKotuBolge_Hesapla() {
        foreach (var item in muttefikUlus.Ulus_Bolgeleri) {
            // Askeri_Gucleri_Kontrol_Et runs on each region before its air and land attack points
            // are read and added as a long.
            item.Askeri_Gucleri_Kontrol_Et();
            long saldiri_gucum = item.bolge_toplam_hava_saldiri_puani + item.bolge_toplam_kara_saldiri_puani;
            avantajlar.Add(new avantajMuttefik(item, saldiri_gucum));
        }
    }
    public void Muttefik_Destek_Ver() {
        // Stores the chosen ally region under the same PlayerPrefs key, then closes the info
        // panels and starts support through Tiklamaa.
        PlayerPrefs.SetString("SonSecilenBolge", muttefikEnZayifBolge.name);
        Muttefik_Temizle();
        Tiklamaa.instance.Toplu_Bilgilerimi_Kapat();
        Tiklamaa.instance.Destek_Butonuna_Basildi();
    }
    /// <summary>
    /// Clears the ally page, closes the panels and starts a grant to the ally that is open.
    /// </summary>
    public void Muttefik_Bagis_Yap() {
        Muttefik_Temizle();
        Tiklamaa.instance.Toplu_Bilgilerimi_Kapat();
        Tiklamaa.instance.Hibeye_Tiklandi_Muttefik(muttefikUlus);
    }
    /// <summary>
    /// Returns to the ally list, which is rebuilt from the current allies.
    /// </summary>
    public void Muttefik_Back() {
        Muttefik_Temizle();
        Muttefikler_Panelini_Ac();
    }
    /// <summary>
    /// Resets every field filled by Muttefik_Tiklandi so the next ally doesn't inherit text or the
    /// yes/no state.
    /// </summary>
    void Muttefik_Temizle() {
        muttefikName.text = string.Empty;
        m_dostlar.text = string.Empty;
        m_dusmanlar.text = string.Empty;
        yes.SetActive(false);
        no.SetActive(false);
        m_bolge_sayisi.text = string.Empty;
        enZayifBolge.text = string.Empty;
        durumumuz.text = string.Empty;
    }
}

/// <summary>
/// Immutable record of a source region, a target region and an int result, set only through the
/// constructor.
/// </summary>
public class Haber {
    private bolge kim_;
    private bolge nereye_;
    private int sefer_sonuc_;

    public Haber(bolge kim, bolge nereye, int sefer_sonuc) {
        this.kim_ = kim;
        this.nereye_ = nereye;
        this.sefer_sonuc_ = sefer_sonuc;
    }
    public bolge Kim {
        get { return kim_; }
    }
    public bolge Nereye {
        get { return nereye_; }
    }
    public int Sefer_Sonuc {
        get { return sefer_sonuc_; }
    }
}
/// <summary>
/// Immutable record of two nations and an int diplomacy result, set only through the constructor.
/// </summary>
public class Haber_Diplomasi {
    private ulus kim_;
    private ulus nereye_;
    private int diplomasi_sonuc_;

    public Haber_Diplomasi(ulus kim, ulus nereye, int diplomasi_sonuc) {
        this.kim_ = kim;
        this.nereye_ = nereye;
        this.diplomasi_sonuc_ = diplomasi_sonuc;
    }
    public ulus Kim {
        get { return kim_; }
    }
    public ulus Nereye {
        get { return nereye_; }
    }
    public int Diplomasi_Sonuc {
        get { return diplomasi_sonuc_; }
    }
}
