/*
 * Lets the player send troops from one of their own regions into a chosen target region, and
 * separately grants the player a share of an allied nation's units. Destek_Butonuna_Basildi or
 * Attack_butonuna_basildi reads the target from PlayerPrefs. It then collects candidate regions in
 * Hedefin_Komsulari, sorts the non-neighbour candidates and fills up to max list slots in
 * Listeyi_Getir. Clicking a slot (Destekci_Bolgeye_Tiklandi) sets slider limits and enables unit
 * types based on alliance, adjacency and coastline. The slider callbacks set flags that Update
 * reads to enable the send button, and Destek_Onaylandi moves the chosen counts and calls Close. A
 * listing method must run before a slot click, because the click depends on hedef_bolge and on the
 * names written into txt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Bölgeler arasında destek gönderimini yöneten panel
/// </summary>
public class panelDestek : MonoBehaviour {

    /// <summary>
    /// Set by Awake to the first instance that wakes up, so other scripts can reach this panel
    /// without holding a reference to it.
    /// </summary>
    public static panelDestek instance;

    /// <summary>
    /// Region that receives the units. Each listing method reassigns it from the name stored under
    /// the "SonSecilenBolge" preference.
    /// </summary>
    public bolge hedef_bolge;

    /// <summary>
    /// Region the units leave from. It is found by the name shown in the clicked slot, so region
    /// GameObject names must be unique for the lookup to hit the intended region.
    /// </summary>
    public bolge saldiran_bolge;

    /// <summary>
    /// This and the other panel references below are hidden by Attack_butonuna_basildi, so only
    /// this panel stays on screen while a target is handled.
    /// </summary>
    public GameObject p_nufus;

    public GameObject p_sinir;

    public GameObject p_year;

    public GameObject p_diplomacy;

    public GameObject p_ittifak;

    public GameObject p_ordu;

    public GameObject p_attack;

    public GameObject p_bolge_bilgi;

    public GameObject p_money;

    public GameObject p_askerSec;

    public GameObject p_ust;

    public GameObject p_Panel;

    public GameObject p_attack_first;

    public GameObject b_saldir;

    public GameObject p_siraylaOynat;

    public GameObject p_skor;

    public GameObject p_pause;

    public Text text_hedef_ulke;

    public GameObject p_fly;

    public GameObject panel_important;

    public GameObject p_nuclear;

    public GameObject p_nuclearUp;

    public GameObject p_bonus;

    public Text nukleer_sayisi_text;

    public GameObject p_news;

    public GameObject p_haber;

    public GameObject p_oyunBil;

    public GameObject p_halkMemnuniyet;

    public GameObject p_orduMemnuniyet;

    public GameObject p_hibe;

    public GameObject p_hibeleri_topla;

    public GameObject p_my_diplomasi;

    public GameObject p_my_diplomasi_cevap;

    public GameObject p_ayarlar;

    public GameObject p_fabrika;

    public GameObject p_fabrika_acilis;

    public GameObject p_uretim;

    public GameObject p_uretim_panel;

    public GameObject p_sol;

    public GameObject p_banka;

    public GameObject p_banka_genel;

    public GameObject button_sol_ac_kapa;

    public GameObject mesaj_box;

    /// <summary>
    /// Page that shows the result of Muttefikten_Destek_Sayfasini_Ac: the supporting region, the
    /// receiving region and the unit counts granted.
    /// </summary>
    public GameObject p_muttefikten_destek;

    public Text text_from;

    public Text text_where;

    public Text text_piyade;

    public Text text_tank;

    public Text text_fatar;

    public Text text_helikopter;

    public Text text_jet;

    /// <summary>
    /// Number of list slots. Close hides pan[0..max-1] and Listeyi_Getir stops at this count, so
    /// pan and txt must each hold at least 16 entries.
    /// </summary>
    private int max = 16;

    /// <summary>
    /// Region of the target's nation that is picked at random as the source of allied units.
    /// </summary>
    private bolge destekci_bolge;

    /// <summary>
    /// Player region that is picked at random to receive allied units.
    /// </summary>
    private bolge benim_bolgem;

    /// <summary>
    /// Turn threshold compared with the target nation's support counter: 8 when that nation's Guc
    /// exceeds the player's, otherwise 11.
    /// </summary>
    private int asker_destegi_el;

    /// <summary>
    /// Becomes true once Listeyi_Getir fills the last slot. Both listing methods reset it before
    /// they rebuild the list.
    /// </summary>
    private bool doldu;

    /// <summary>
    /// True when the chosen source region neighbours the target. Only the two listing methods reset
    /// it; a slot click can set it but never clears it.
    /// </summary>
    private bool buKomsu;

    /// <summary>
    /// This and the next five flags record whether the matching slider is above zero. Update
    /// combines them to decide whether the send button is clickable.
    /// </summary>
    private bool s_piyade_control;

    private bool s_tank_control;

    private bool s_fuzeAtar_control;

    private bool s_helikopter_control;

    private bool s_jet_control;

    private bool s_tasima_gemisi_control;

    /// <summary>
    /// True when the source does not border the target. Update then enables the send button only if
    /// jets or transport ships are chosen.
    /// </summary>
    private bool komsu_degil;

    private int nukleer_sayisi;

    private bool nucleer_durum;

    private int saldiracak_bolgenin_id;

    private bool durdur;

    /// <summary>
    /// Player-owned neighbours of the target that have not yet sent support. They are shown first
    /// in the list, in their neighbour order, and are not sorted.
    /// </summary>
    public List<bolge> komsular;

    /// <summary>
    /// Other player regions eligible to send support. This list is kept alongside avantajlar so no
    /// region is added twice.
    /// </summary>
    public List<bolge> diger;

    /// <summary>
    /// Pairs of a non-neighbour region and its total military points. List.Sort orders them by
    /// AvantajDiger's own comparison before they fill the remaining slots.
    /// </summary>
    private List<AvantajDiger> avantajlar; 

    [Header("Secim")]
    public GameObject[] pan;

    public Image[] img;

    /// <summary>
    /// Slot labels. Each one holds a region name that Destekci_Bolgeye_Tiklandi later passes to
    /// GameObject.Find, so the label text is also the lookup key.
    /// </summary>
    public Text[] txt;

    [Header("Askerler")]
    public Text text_saldiran;

    public Text text_hedef;

    /// <summary>
    /// This slider and the five below have their maxValue reset on every slot click, based on the
    /// source region's current unit counts.
    /// </summary>
    public Slider slider_piyade_sayisi_belirle;

    public Text text_piyade_max;

    public Text text_piyade_value;

    public Slider slider_tank_sayisi_belirle;

    public Text text_tank_max;

    public Text text_tank_value;

    public Slider slider_fuzeAtar_sayisi_belirle;

    public Text text_fuzeAtar_max;

    public Text text_fuzeAtar_value;

    public Slider slider_helikopter_sayisi_belirle;

    public Text text_helikopter_max;

    public Text text_helikopter_value;

    public Slider slider_jet_sayisi_belirle;

    public Text text_jet_max;

    public Text text_jet_value;

    public Slider slider_tasimaGemisi_sayisi_belirle;

    public Text text_tasimaGemisi_max;

    public Text text_tasimaGemisi_value;

    public Toggle nucleer_toggle;

    /// <summary>
    /// Singleton
    /// </summary>
    void Awake() {
        // Only the first instance registers itself. A later duplicate leaves instance pointing at
        // the first one.
        if (instance == null) {
            instance = this;
        }
    }

    void Start() {
        // Starts with the adjacency restriction off. Destekci_Bolgeye_Tiklandi sets komsu_degil
        // again for each chosen source.
        komsu_degil = false;
        durdur = false;
    }
    /// <summary>
    /// Recomputes the send button state every frame from the slider flags. For example, a
    /// non-adjacent source with only infantry above zero leaves the button disabled, while adding
    /// any jets enables it.
    /// </summary>
    void Update() {
        // button enabling
        if (s_piyade_control || s_tank_control || s_fuzeAtar_control || s_helikopter_control || s_jet_control || s_tasima_gemisi_control) {
            if (!komsu_degil) {
                b_saldir.GetComponent<Button>().interactable = true;
            } else if (s_jet_control || s_tasima_gemisi_control) {
                b_saldir.GetComponent<Button>().interactable = true;
            } else {
                b_saldir.GetComponent<Button>().interactable = false;
            }

        } else {
            b_saldir.GetComponent<Button>().interactable = false;
        }
    }
    /// <summary>
    /// Destek butonuna basıldığı zaman uygun olmayan destek istekleri engelleniyor.
    /// </summary>
    public void Destek_Butonuna_Basildi() {
        // Resets the list state so a new target starts with empty candidate lists and no full-list
        // marker.
        doldu = false;
        buKomsu = false;
        mesaj_box.SetActive(false);
        komsular = new List<bolge>();
        diger = new List<bolge>();
        avantajlar = new List<AvantajDiger>();
        // GameObject.Find returns null when no object has the stored name, and calling
        // GetComponent on that null throws. The preference must therefore name an existing region.
        hedef_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_hedef_ulke.text = hedef_bolge.name;

        // Hedefin ulusu benimden daha güçlü ise farklı bir destek el sınırı uygulanır.
        if (hedef_bolge.bolgenin_ulusu.Guc > Tercihler.Kendi_ulusum.Guc) {
            asker_destegi_el = 8;
        } else {
            asker_destegi_el = 11;
        }
        // The allied-support message appears only when the target nation has not already given
        // support, its counter has reached the threshold, it has gone fewer than 3 turns without a
        // grant, and it is not the player's own nation. Example: threshold 8, counter 9, grant
        // count 2, foreign nation → box shown.
        if (!hedef_bolge.bolgenin_ulusu.ulus_destekAskeri_verdimi && hedef_bolge.bolgenin_ulusu.ulus_destekAskeri_verdimi_say >= asker_destegi_el && hedef_bolge.bolgenin_ulusu.ulusun_hibe_almadigi_el_sayisi < 3)
        {
            if (hedef_bolge.bolgenin_ulusu != Tercihler.Kendi_ulusum) { 
                mesaj_box.SetActive(true);
            }     
        } else
        {
            mesaj_box.SetActive(false);
        }
        // The order matters: candidates must be collected before sorting, and sorted before the
        // slots are filled.
        Hedefin_Komsulari();
        avantajlar.Sort();
        Listeyi_Getir();
    }

    /// <summary>
    /// Mesaj kutusuna gelen emre tıklandı ve destek gönderme sayfası açıldı.
    /// </summary>
    public void Muttefikten_Destek_Sayfasini_Ac() {
        // Opened from the message box. The helper is the target's nation, so hedef_bolge must
        // already be set by a listing method.
        p_muttefikten_destek.SetActive(true);
        // Random.Range with int arguments excludes the upper bound, so the index is 0..Count-1 and
        // the loop keeps the region at that index. With an empty region list nothing is assigned,
        // and destekci_bolge keeps its previous value.
        int random_number_destekci_bolge = UnityEngine.Random.Range(0, hedef_bolge.bolgenin_ulusu.ulusun_bolgeleri.Count);

        for (int i = 0; i < hedef_bolge.bolgenin_ulusu.ulusun_bolgeleri.Count; i++) {
            if (i == random_number_destekci_bolge) {
                destekci_bolge = hedef_bolge.bolgenin_ulusu.ulusun_bolgeleri[i];
            }
        }
        if (hedef_bolge.bolgenin_ulusu.Guc > Tercihler.Kendi_ulusum.Guc) {
            asker_destegi_el = 8;
        } else {
            asker_destegi_el = 11;
        }
        // The receiving region is picked the same way, with a uniform random index into the
        // player's own regions.
        int random_number_benim_bolgem = UnityEngine.Random.Range(0, Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count);
        for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++) {
            if (i == random_number_benim_bolgem) {
                benim_bolgem = Tercihler.Kendi_ulusum.ulusun_bolgeleri[i];
            }
        }

        text_from.text = destekci_bolge.name;
        text_where.text = benim_bolgem.name;

        // Integer division grants one twelfth of the helper's infantry, e.g. 250 gives 20 and
        // anything under 12 gives 0. The helper's own counts are never reduced, so these units are
        // added to the player rather than moved. Both the real count and the displayed count are
        // raised.
        text_piyade.text = ExtensionMethod.formatStringWithDot(((destekci_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi / 12).ToString());
        (benim_bolgem).GetComponent<piyade>().bolgenin_piyade_sayisi += (destekci_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi / 12;
        (benim_bolgem).GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += (destekci_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi / 12;
        benim_bolgem.Askeri_Gucleri_Kontrol_Et();

        // Tanks use a divisor of 15 (e.g. 40 gives 2). Rocket launchers below also use 15,
        // helicopters 20 and jets 25. Transport ships are not granted.
        text_tank.text = ExtensionMethod.formatStringWithDot(((destekci_bolge).GetComponent<tank>().bolgenin_tank_sayisi / 15).ToString());
        (benim_bolgem).GetComponent<tank>().bolgenin_tank_sayisi += (destekci_bolge).GetComponent<tank>().bolgenin_tank_sayisi / 15;
        (benim_bolgem).GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += (destekci_bolge).GetComponent<tank>().bolgenin_tank_sayisi / 15;
        benim_bolgem.Askeri_Gucleri_Kontrol_Et();

        text_fatar.text = ExtensionMethod.formatStringWithDot(((destekci_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 15).ToString());
        (benim_bolgem).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += (destekci_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 15;
        (benim_bolgem).GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += (destekci_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 15;
        benim_bolgem.Askeri_Gucleri_Kontrol_Et();

        text_helikopter.text = ExtensionMethod.formatStringWithDot(((destekci_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi / 20).ToString());
        (benim_bolgem).GetComponent<helikopter>().bolgenin_helikopter_sayisi += (destekci_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi / 20;
        (benim_bolgem).GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += (destekci_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi / 20;
        benim_bolgem.Askeri_Gucleri_Kontrol_Et();

        text_jet.text = ExtensionMethod.formatStringWithDot(((destekci_bolge).GetComponent<jet>().bolgenin_jet_sayisi / 25).ToString());
        (benim_bolgem).GetComponent<jet>().bolgenin_jet_sayisi += (destekci_bolge).GetComponent<jet>().bolgenin_jet_sayisi / 25;
        (benim_bolgem).GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += (destekci_bolge).GetComponent<jet>().bolgenin_jet_sayisi / 25;
        benim_bolgem.Askeri_Gucleri_Kontrol_Et();

        // Marking the nation as having given support and zeroing its counter makes the message-box
        // condition in Destek_Butonuna_Basildi false, so the grant cannot be repeated right away.
        hedef_bolge.bolgenin_ulusu.ulus_destekAskeri_verdimi = true;
        hedef_bolge.bolgenin_ulusu.ulus_destekAskeri_verdimi_say = 0;
    }

    /// <summary>
    /// Hides the message box as well as the page, so the grant cannot be reopened until
    /// Destek_Butonuna_Basildi shows the box again.
    /// </summary>
    public void Muttefikten_Destek_Sayfasi_Kapat() {
        mesaj_box.SetActive(false);
        text_from.text = string.Empty;
        text_where.text = string.Empty;
        text_piyade.text = string.Empty;
        text_tank.text = string.Empty;
        text_fatar.text = string.Empty;
        text_helikopter.text = string.Empty;
        text_jet.text = string.Empty;
        p_muttefikten_destek.SetActive(false);
    }

    /// <summary>
    /// Attack butonuna basılınca şu anki panel hariç diğerleri kapanıyor. Hedef listeleme işlemi yapılıyor.
    /// </summary>
    public void Attack_butonuna_basildi() {
        // Switches the game to attack mode. Close sets it back to border mode when the panel is
        // left.
        Oyunn.Oyun_Modu = Oyun_Modları.Saldırı;
        doldu = false;
        buKomsu = false;
        komsular = new List<bolge>();
        diger = new List<bolge>();
        avantajlar = new List<AvantajDiger>();
        hedef_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_hedef_ulke.text = hedef_bolge.name;

        // Hides every other panel so only this one is on screen while a support source is chosen.
        p_bonus.SetActive(false);
        p_nuclear.SetActive(false);
        p_nuclearUp.SetActive(false);
        p_halkMemnuniyet.SetActive(false);
        p_orduMemnuniyet.SetActive(false);
        p_nufus.SetActive(false);
        p_year.SetActive(false);
        p_hibe.SetActive(false);
        p_hibeleri_topla.SetActive(false);
        p_diplomacy.SetActive(false);
        p_sinir.SetActive(false);
        p_ittifak.SetActive(false);
        p_ordu.SetActive(false);
        p_attack.SetActive(false);
        p_bolge_bilgi.SetActive(false);
        p_fly.SetActive(false);
        p_money.SetActive(false);
        p_siraylaOynat.SetActive(false);
        p_skor.SetActive(false);
        p_pause.SetActive(false);
        p_news.SetActive(false);
        p_haber.SetActive(false);
        p_oyunBil.SetActive(false);
        p_my_diplomasi.SetActive(false);
        p_my_diplomasi_cevap.SetActive(false);
        p_ayarlar.SetActive(false);
        p_fabrika.SetActive(false);
        p_fabrika_acilis.SetActive(false);
        p_uretim.SetActive(false);
        p_uretim_panel.SetActive(false);
        p_banka.SetActive(false);
        p_banka_genel.SetActive(false);
        p_sol.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        
        // Activates this panel's own object before building the list, because the slot panels live
        // under it.
        this.gameObject.SetActive(true);
        Hedefin_Komsulari();
        avantajlar.Sort();
        Listeyi_Getir();
    }

    /// <summary>
    /// Hedef bölgenin komşularını ve destek verebilecek diğer bölgeleri askeri puanlarıyla topluyor.
    /// </summary>
    private void Hedefin_Komsulari() {
        // First pass: collects the target's neighbours that belong to the player and have not sent
        // support. Contains keeps a region from being added twice.
        for (int i = 0; i < hedef_bolge.bolgenin_komsulari.Count; i++) {
            if (hedef_bolge.bolgenin_komsulari[i].bolgenin_ulusu == Tercihler.Kendi_ulusum && !komsular.Contains(hedef_bolge.bolgenin_komsulari[i]) && !hedef_bolge.bolgenin_komsulari[i].destek_gonderdimi) {
                komsular.Add(hedef_bolge.bolgenin_komsulari[i]);
            }
        }
        // Second pass over every player region. Askeri_Gucleri_Kontrol_Et is called before
        // bolge_toplam_askeri_puani is read, so the score stored in avantajlar reflects current
        // counts.
        for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++) {
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].Askeri_Gucleri_Kontrol_Et();

            // The inner loop does not use k. The Contains checks limit each region to one
            // addition, so running it once per neighbour adds nothing extra. Both branches apply
            // the same filters: not a neighbour, not the target, not listed yet, and not already a
            // support sender.
            if (komsular.Count > 0) {
                for (int k = 0; k < komsular.Count; k++)
                {
                    if (!komsular.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) && Tercihler.Kendi_ulusum.ulusun_bolgeleri[i] != hedef_bolge && !diger.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) && Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].destek_gonderdimi == false)
                        {
                            diger.Add(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]);
                            avantajlar.Add(new AvantajDiger(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i], Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_toplam_askeri_puani));
                        }
                }
            } else if(!diger.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) && Tercihler.Kendi_ulusum.ulusun_bolgeleri[i] != hedef_bolge && Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].destek_gonderdimi == false)
            {
                // When the target has no player-owned neighbours, every eligible player region
                // goes here. Example: own regions A, C and D with target C give diger = [A, D].
                diger.Add(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]);
                avantajlar.Add(new AvantajDiger(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i], Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_toplam_askeri_puani));
            }
        }
    }
    
    /// <summary>
    /// Listeyi destekçilere göre doldur, Listede ilk önce komşular görünecek sonra sıralanmış diğer bölgeler gelecek.
    /// </summary>
    private void Listeyi_Getir() {
        // The neighbours fill slots from 0 upward. This loop has no cap at max, so pan and txt
        // must hold at least as many entries as there are neighbours.
        for (int i = 0; i < komsular.Count; i++) {
            pan[i].SetActive(true);
            txt[i].text = komsular[i].name;
        }

        // Komşu sayısı 16'dan azsa, liste bitmemiş demektir, doldurmaya devam ediyoruz.
        if (komsular.Count < max && !doldu) {
            // Sorted regions follow the neighbours and stop at slot max-1. Example: 3 neighbours
            // and 20 others place 13 others in slots 3..15, and i = 12 sets doldu.
            for (int i = 0; i < avantajlar.Count && i + komsular.Count < max; i++) {
                pan[i + komsular.Count].SetActive(true);
                txt[i + komsular.Count].text = avantajlar[i].Kim.name;

                // Filling the last slot marks the list as full, as in panelAttack.
                if (i + komsular.Count >= max - 1) {
                    doldu = true;
                }
            }
        }
    }
    /// <summary>
    /// Destek isteği gönderilecek bölgeye tıklandı, desteğin yola çıkacağı bölge
    /// </summary>
    public void Destekci_Bolgeye_Tiklandi(int id) {
        // Clears the previous selection and switches from the list view to the unit-selection
        // view.
        b_saldir.GetComponent<Button>().interactable = false;
        s_piyade_control = false;
        s_tank_control = false;
        s_fuzeAtar_control = false;
        s_helikopter_control = false;
        s_jet_control = false;
        s_tasima_gemisi_control = false;
        p_ust.SetActive(false);
        p_Panel.SetActive(false);
        p_askerSec.SetActive(true);
        komsu_degil = false;
        // Keeps the clicked slot index. The region itself is resolved from the slot's label text
        // on the next line.
        saldiracak_bolgenin_id = id;
        saldiran_bolge = GameObject.Find(txt[id].text).GetComponent<bolge>();
        text_saldiran.text = saldiran_bolge.name;
        text_hedef.text = hedef_bolge.name;

        // When both nations are in the same union, the source may send all its units. Otherwise,
        // including when either nation is in no union, it may send a third, rounded down by
        // integer division (e.g. 100 infantry gives a limit of 33).
        if (saldiran_bolge.bolgenin_ulusu.isBirliktemi && hedef_bolge.bolgenin_ulusu.isBirliktemi) { // Her ikisi de bir birlikteyse
            if (saldiran_bolge.bolgenin_ulusu.ulusun_birligi == hedef_bolge.bolgenin_ulusu.ulusun_birligi) {
                slider_piyade_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi;
                text_piyade_max.text = ExtensionMethod.formatStringWithDot(slider_piyade_sayisi_belirle.maxValue.ToString());

                slider_tank_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<tank>().bolgenin_tank_sayisi;
                text_tank_max.text = ExtensionMethod.formatStringWithDot(slider_tank_sayisi_belirle.maxValue.ToString());

                slider_fuzeAtar_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
                text_fuzeAtar_max.text = ExtensionMethod.formatStringWithDot(slider_fuzeAtar_sayisi_belirle.maxValue.ToString());

                slider_helikopter_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi;
                text_helikopter_max.text = ExtensionMethod.formatStringWithDot(slider_helikopter_sayisi_belirle.maxValue.ToString());

                slider_jet_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<jet>().bolgenin_jet_sayisi;
                text_jet_max.text = ExtensionMethod.formatStringWithDot(slider_jet_sayisi_belirle.maxValue.ToString());

                slider_tasimaGemisi_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;
                text_tasimaGemisi_max.text = slider_tasimaGemisi_sayisi_belirle.maxValue.ToString();
            } else {
                slider_piyade_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi / 3;
                text_piyade_max.text = ExtensionMethod.formatStringWithDot(slider_piyade_sayisi_belirle.maxValue.ToString());

                slider_tank_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<tank>().bolgenin_tank_sayisi / 3;
                text_tank_max.text = ExtensionMethod.formatStringWithDot(slider_tank_sayisi_belirle.maxValue.ToString());

                slider_fuzeAtar_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 3;
                text_fuzeAtar_max.text = ExtensionMethod.formatStringWithDot(slider_fuzeAtar_sayisi_belirle.maxValue.ToString());

                slider_helikopter_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi / 3;
                text_helikopter_max.text = ExtensionMethod.formatStringWithDot(slider_helikopter_sayisi_belirle.maxValue.ToString());

                slider_jet_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<jet>().bolgenin_jet_sayisi / 3;
                text_jet_max.text = ExtensionMethod.formatStringWithDot(slider_jet_sayisi_belirle.maxValue.ToString());

                slider_tasimaGemisi_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi / 3;
                text_tasimaGemisi_max.text = slider_tasimaGemisi_sayisi_belirle.maxValue.ToString();
            }
        } else {
            slider_piyade_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi / 3;
            text_piyade_max.text = ExtensionMethod.formatStringWithDot(slider_piyade_sayisi_belirle.maxValue.ToString());

            slider_tank_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<tank>().bolgenin_tank_sayisi / 3;
            text_tank_max.text = ExtensionMethod.formatStringWithDot(slider_tank_sayisi_belirle.maxValue.ToString());

            slider_fuzeAtar_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 3;
            text_fuzeAtar_max.text = ExtensionMethod.formatStringWithDot(slider_fuzeAtar_sayisi_belirle.maxValue.ToString());

            slider_helikopter_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi / 3;
            text_helikopter_max.text = ExtensionMethod.formatStringWithDot(slider_helikopter_sayisi_belirle.maxValue.ToString());

            slider_jet_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<jet>().bolgenin_jet_sayisi / 3;
            text_jet_max.text = ExtensionMethod.formatStringWithDot(slider_jet_sayisi_belirle.maxValue.ToString());

            slider_tasimaGemisi_sayisi_belirle.maxValue = (saldiran_bolge).GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi / 3;
            text_tasimaGemisi_max.text = slider_tasimaGemisi_sayisi_belirle.maxValue.ToString();
        }

        // Eğer hedef bölgenin komşusuysa
        for (int i = 0; i < saldiran_bolge.bolgenin_komsulari.Count; i++) {
            if (hedef_bolge.name == saldiran_bolge.bolgenin_komsulari[i].name) {
                buKomsu = true;
            }
        }
        // Adjacent source: all land and air units may go, and transport ships are added only when
        // both regions have a coastline.
        if (buKomsu) {
            if (saldiran_bolge.denize_kiyisi_var && hedef_bolge.denize_kiyisi_var) {
                slider_piyade_sayisi_belirle.enabled = true;
                slider_tank_sayisi_belirle.enabled = true;
                slider_fuzeAtar_sayisi_belirle.enabled = true;
                slider_helikopter_sayisi_belirle.enabled = true;
                slider_jet_sayisi_belirle.enabled = true;
                slider_tasimaGemisi_sayisi_belirle.enabled = true;
            } else {
                slider_piyade_sayisi_belirle.enabled = true;
                slider_tank_sayisi_belirle.enabled = true;
                slider_fuzeAtar_sayisi_belirle.enabled = true;
                slider_helikopter_sayisi_belirle.enabled = true;
                slider_jet_sayisi_belirle.enabled = true;
                slider_tasimaGemisi_sayisi_belirle.enabled = false;
            }


        } else if (saldiran_bolge.denize_kiyisi_var && hedef_bolge.denize_kiyisi_var) {
            slider_piyade_sayisi_belirle.enabled = false;
            slider_tank_sayisi_belirle.enabled = false;
            slider_fuzeAtar_sayisi_belirle.enabled = false;
            slider_helikopter_sayisi_belirle.enabled = false;
            slider_jet_sayisi_belirle.enabled = true;
            slider_tasimaGemisi_sayisi_belirle.enabled = true;
            komsu_degil = true;
        } else if (saldiran_bolge.denize_kiyisi_var == false || hedef_bolge.denize_kiyisi_var == false) {
            slider_piyade_sayisi_belirle.enabled = false;
            slider_tank_sayisi_belirle.enabled = false;
            slider_fuzeAtar_sayisi_belirle.enabled = false;
            slider_helikopter_sayisi_belirle.enabled = false;
            slider_jet_sayisi_belirle.enabled = true;
            slider_tasimaGemisi_sayisi_belirle.enabled = false;
            komsu_degil = true;
        } else {
            Close();
        }
    }
    /// <summary>
    /// Destek Gönder butonuna basıldı
    /// </summary>
    public void Destek_Onaylandi() {
        (saldiran_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi -= Convert.ToInt32(slider_piyade_sayisi_belirle.value);
        (saldiran_bolge).GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi -= Convert.ToInt32(slider_piyade_sayisi_belirle.value);
        saldiran_bolge.Askeri_Gucleri_Kontrol_Et();
        (hedef_bolge).GetComponent<piyade>().bolgenin_piyade_sayisi += Convert.ToInt32(slider_piyade_sayisi_belirle.value);
        (hedef_bolge).GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += Convert.ToInt32(slider_piyade_sayisi_belirle.value);
        hedef_bolge.Askeri_Gucleri_Kontrol_Et();


        (saldiran_bolge).GetComponent<tank>().bolgenin_tank_sayisi -= Convert.ToInt32(slider_tank_sayisi_belirle.value);
        (saldiran_bolge).GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi -= Convert.ToInt32(slider_tank_sayisi_belirle.value);
        saldiran_bolge.Askeri_Gucleri_Kontrol_Et();
        (hedef_bolge).GetComponent<tank>().bolgenin_tank_sayisi += Convert.ToInt32(slider_tank_sayisi_belirle.value);
        (hedef_bolge).GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += Convert.ToInt32(slider_tank_sayisi_belirle.value);
        hedef_bolge.Askeri_Gucleri_Kontrol_Et();


        (saldiran_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi -= Convert.ToInt32(slider_fuzeAtar_sayisi_belirle.value);
        (saldiran_bolge).GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi -= Convert.ToInt32(slider_fuzeAtar_sayisi_belirle.value);
        saldiran_bolge.Askeri_Gucleri_Kontrol_Et();
        (hedef_bolge).GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += Convert.ToInt32(slider_fuzeAtar_sayisi_belirle.value);
        (hedef_bolge).GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += Convert.ToInt32(slider_fuzeAtar_sayisi_belirle.value);
        hedef_bolge.Askeri_Gucleri_Kontrol_Et();


        (saldiran_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi -= Convert.ToInt32(slider_helikopter_sayisi_belirle.value);
        (saldiran_bolge).GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi -= Convert.ToInt32(slider_helikopter_sayisi_belirle.value);
        saldiran_bolge.Askeri_Gucleri_Kontrol_Et();
        (hedef_bolge).GetComponent<helikopter>().bolgenin_helikopter_sayisi += Convert.ToInt32(slider_helikopter_sayisi_belirle.value);
        (hedef_bolge).GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += Convert.ToInt32(slider_helikopter_sayisi_belirle.value);
        hedef_bolge.Askeri_Gucleri_Kontrol_Et();

        (saldiran_bolge).GetComponent<jet>().bolgenin_jet_sayisi -= Convert.ToInt32(slider_jet_sayisi_belirle.value);
        (saldiran_bolge).GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi -= Convert.ToInt32(slider_jet_sayisi_belirle.value);
        saldiran_bolge.Askeri_Gucleri_Kontrol_Et();
        (hedef_bolge).GetComponent<jet>().bolgenin_jet_sayisi += Convert.ToInt32(slider_jet_sayisi_belirle.value);
        (hedef_bolge).GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += Convert.ToInt32(slider_jet_sayisi_belirle.value);
        hedef_bolge.Askeri_Gucleri_Kontrol_Et();

        (saldiran_bolge).GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi -= Convert.ToInt32(slider_tasimaGemisi_sayisi_belirle.value);
        (saldiran_bolge).GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi -= Convert.ToInt32(slider_tasimaGemisi_sayisi_belirle.value);
        saldiran_bolge.Askeri_Gucleri_Kontrol_Et();
        (hedef_bolge).GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += Convert.ToInt32(slider_tasimaGemisi_sayisi_belirle.value);
        (hedef_bolge).GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += Convert.ToInt32(slider_tasimaGemisi_sayisi_belirle.value);
        hedef_bolge.Askeri_Gucleri_Kontrol_Et();


        // Flags the source so Hedefin_Komsulari leaves it out of later candidate lists.
        saldiran_bolge.destek_gonderdimi = true;
        // Zeroes the sliders so the next selection starts empty.
        slider_piyade_sayisi_belirle.value = 0;
        slider_tank_sayisi_belirle.value = 0;
        slider_fuzeAtar_sayisi_belirle.value = 0;
        slider_helikopter_sayisi_belirle.value = 0;
        slider_jet_sayisi_belirle.value = 0;
        slider_tasimaGemisi_sayisi_belirle.value = 0;
        // A completed support lowers the target nation's count of turns without a grant by one,
        // stopping at zero.
        if (hedef_bolge.bolgenin_ulusu.ulusun_hibe_almadigi_el_sayisi > 0)
        {
            hedef_bolge.bolgenin_ulusu.ulusun_hibe_almadigi_el_sayisi = hedef_bolge.bolgenin_ulusu.ulusun_hibe_almadigi_el_sayisi - 1;
        }
        Close();
    }
    /// <summary>
    /// Slider her güncelendiğinde text verisi güncelleniyor, asker türünün seçilip seçilmediği belirleniyor.
    /// </summary>
    public void slider_piyade_sayisi_change() {
        // Updates the infantry label and records whether any infantry is chosen. The five handlers
        // below do the same for their own unit type.
        text_piyade_value.text = ExtensionMethod.formatStringWithDot(slider_piyade_sayisi_belirle.value.ToString());

        if (slider_piyade_sayisi_belirle.value > 0) {
            s_piyade_control = true;
        } else {
            s_piyade_control = false;
        }
    }
    public void slider_tank_sayisi_change() {
        text_tank_value.text = ExtensionMethod.formatStringWithDot(slider_tank_sayisi_belirle.value.ToString());

        if (slider_tank_sayisi_belirle.value > 0) {
            s_tank_control = true;
        } else {
            s_tank_control = false;
        }
    }
    public void slider_fuzeAtar_sayisi_change() {
        text_fuzeAtar_value.text = ExtensionMethod.formatStringWithDot(slider_fuzeAtar_sayisi_belirle.value.ToString());

        if (slider_fuzeAtar_sayisi_belirle.value > 0) {
            s_fuzeAtar_control = true;
        } else {
            s_fuzeAtar_control = false;
        }
    }
    public void slider_helikopter_sayisi_change() {
        text_helikopter_value.text = ExtensionMethod.formatStringWithDot(slider_helikopter_sayisi_belirle.value.ToString());

        if (slider_helikopter_sayisi_belirle.value > 0) {
            s_helikopter_control = true;
        } else {
            s_helikopter_control = false;
        }
    }
    public void slider_jet_sayisi_change() {
        text_jet_value.text = ExtensionMethod.formatStringWithDot(slider_jet_sayisi_belirle.value.ToString());

        if (slider_jet_sayisi_belirle.value > 0) {
            s_jet_control = true;
        } else {
            s_jet_control = false;
        }
    }
    public void slider_tasimaGemisi_sayisi_change() {
        text_tasimaGemisi_value.text = ExtensionMethod.formatStringWithDot(slider_tasimaGemisi_sayisi_belirle.value.ToString());

        if (slider_tasimaGemisi_sayisi_belirle.value > 0) {
            s_tasima_gemisi_control = true;
        } else {
            s_tasima_gemisi_control = false;
        }
    }
    /// <summary>
    /// Paneli kapatır ve Destek listesi ekranına geri döner
    /// </summary>
    public void Close() {
        // Hides every slot up to max, restores the list view and zeroes all sliders before
        // returning the game to border mode.
        for (int i = 0; i < max; i++) {
            pan[i].SetActive(false);
        }
        p_ust.SetActive(true);
        p_Panel.SetActive(true);
        p_askerSec.SetActive(false);
        p_attack_first.SetActive(false);
        panel_important.SetActive(false);
        slider_piyade_sayisi_belirle.value = 0;
        slider_tank_sayisi_belirle.value = 0;
        slider_fuzeAtar_sayisi_belirle.value = 0;
        slider_helikopter_sayisi_belirle.value = 0;
        slider_jet_sayisi_belirle.value = 0;
        slider_tasimaGemisi_sayisi_belirle.value = 0;
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
}
