/*
 * Runs the player's attack dialog: opening it for the region named under the PlayerPrefs key
 * "SonSecilenBolge" hides the other game panels, collects the player's regions that can reach that
 * target and writes their names into up to 16 selection slots. Picking a slot looks the attacker
 * up by that name, caps each unit slider at the attacker's stock and unlocks sliders and nuclear
 * toggles according to adjacency and coastlines. Slider callbacks recompute the grain and oil the
 * force would use and set per-unit flags, which Update reads every frame to switch the attack
 * button. Confirming builds a Sefer and deducts units, resources and any nuclear charge, then
 * Close resets the panel and the game mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class panelAttack : MonoBehaviour {

    /// <summary>
    /// Set by the first Awake only; later copies of the component leave it pointing at the first.
    /// </summary>
    public static panelAttack instance;
    /// <summary>
    /// hedef_bolge is fixed when the dialog opens. saldiran_bolge changes with each slot pick and
    /// is the source of every unit count that is read and deducted.
    /// </summary>
    public bolge hedef_bolge, saldiran_bolge;
    /// <summary>
    /// These are switched off when the dialog opens; p_ust, p_Panel, p_askerSec and p_attack_first
    /// are also toggled by slot selection and Close.
    /// </summary>
    public GameObject p_nufus, p_sinir, p_diplomacy, p_ittifak, p_ordu, p_attack, p_bolge_bilgi, p_money, p_askerSec, p_ust, p_Panel, p_attack_first, b_saldir, p_siraylaOynat;
    public GameObject p_skor, p_pause, p_fly, panel_important, p_nuclear, p_nuclearUp, p_bonus;
    public GameObject p_news, p_haber, p_oyunBil, p_halkMemnuniyet, p_orduMemnuniyet, p_year, p_hibe, p_hibeleri_topla;
    public GameObject p_my_diplomasi, p_my_diplomasi_cevap, p_ayarlar, p_fabrika, p_fabrika_acilis, p_uretim, p_uretim_panel , p_sol, button_sol_ac_kapa , p_banka, p_banka_genel;
    /// <summary>
    /// The s_*_control flags mirror whether each unit slider is above zero, and they are the only
    /// input Update uses to decide whether any force is chosen. doldu marks that all slots are
    /// filled, and buKomsu that the attacker borders the target.
    /// </summary>
    bool doldu, buKomsu, s_piyade_control, s_tank_control, s_fuzeAtar_control, s_helikopter_control, s_jet_control, s_tasima_gemisi_control, s_ucak_gemisi_control, s_nakliye_ucagi_control;
    public Text text_hedef_ulke, nukleer_sayisi_text;
    /// <summary>
    /// komsular holds the player's regions that border the target and fill the first slots. diger
    /// holds the other regions that can reach it and serves only to keep duplicates out of
    /// avantajlar.
    /// </summary>
    public List<bolge> komsular, diger;
    /// <summary>
    /// Runs parallel to diger, pairing each region with its total military score; its sorted order
    /// sets the order of the non-adjacent slots.
    /// </summary>
    List<AvantajDiger> avantajlar;
    [Header("Secim")]
    public GameObject[] pan;
    public Image[] img;
    public Text[] txt;
    /// <summary>
    /// Number of selection slots: Listeyi_Getir stops filling at this count, and Close hides this
    /// many entries of pan.
    /// </summary>
    int max = 16;
    [Header("Askerler")]
    public Text text_saldiran;
    public Text text_hedef;
    public Slider slider_piyade_sayisi_belirle;
    public Text text_piyade_max, text_piyade_value;
    public Slider slider_tank_sayisi_belirle;
    public Text text_tank_max, text_tank_value;
    public Slider slider_fuzeAtar_sayisi_belirle;
    public Text text_fuzeAtar_max, text_fuzeAtar_value;
    public Slider slider_helikopter_sayisi_belirle;
    public Text text_helikopter_max, text_helikopter_value;
    public Slider slider_jet_sayisi_belirle;
    public Text text_jet_max, text_jet_value;
    public Slider slider_tasimaGemisi_sayisi_belirle;
    public Text text_tasimaGemisi_max, text_tasimaGemisi_value;
    public Slider slider_ucakGemisi_sayisi_belirle;
    public Text text_ucakGemisi_max, text_ucakGemisi_value;
    public Slider slider_nakliyeUcagi_sayisi_belirle;
    public Text text_nakliyeUcagi_max, text_nakliyeUcagi_value;
    public Toggle nucleer_toggle, nucleer_toggle_denizalti;
    /// <summary>
    /// Snapshots of the nation's grain and oil, taken when a slot is picked; the cost check
    /// compares against these, not against live values.
    /// </summary>
    int tahil_miktari_mevcut;
    public Text tahil_miktari;
    int petrol_miktari_mevcut;
    public Text petrol_miktari;
    /// <summary>
    /// Grain and oil the current slider settings would use; recomputed on each slider change and
    /// subtracted on confirmation.
    /// </summary>
    int giden_tahil;
    public Text giden_tahil_text;
    int giden_petrol;
    public Text giden_petrol_text;
    /// <summary>
    /// Per-unit rates set in Start: infantry cost grain, and the other four unit types cost oil.
    /// The tasimaGemisi, ucakGemisi and nakliyeUcagi rates are written inline in
    /// Tahil_Petrol_Kontrol.
    /// </summary>
    float ks_piyade, ks_tank, ks_fatar, ks_helikopter, ks_jet;
    /// <summary>
    /// Set when the oil cost reaches or exceeds the oil stock; Update then refuses to enable the
    /// attack button.
    /// </summary>
    bool yetersiz_petrol;
    public GameObject yetersiz_p_t;
    /// <summary>
    /// Set only for a non-adjacent pairing where both regions have a coast.
    /// </summary>
    bool sadece_deniz_yolu;
    /// <summary>
    /// The nation's warhead count, read when the attacker borders the target.
    /// </summary>
    int nukleer_sayisi;
    /// <summary>
    /// True while either nuclear toggle is on; it switches Update into its nuclear branch and marks
    /// the Sefer as nuclear.
    /// </summary>
    bool nucleer_durum;
    /// <summary>
    /// Slot index of the current attacker, kept so that turning a nuclear toggle off can rerun the
    /// selection for that attacker.
    /// </summary>
    int saldiracak_bolgenin_id;
    /// <summary>
    /// Makes Update's nuclear branch run only once per toggle-on; both toggle handlers clear it.
    /// </summary>
    bool durdur;
    bool durum2_denizalti;
    /// <summary>
    /// The attacker's denizalti count, which is the stock behind the submarine nuclear toggle.
    /// </summary>
    int nukleer_sayisi_denizalti;
    /// <summary>
    /// True when the nuclear option comes from the submarine toggle rather than from the national
    /// warhead stock.
    /// </summary>
    bool nucleer_durum_denizalti;
    /// <summary>
    /// Values passed to Sefer: nukleer_int is 1 for a nuclear strike and 0 otherwise, and
    /// nukleertipi is 1 for the submarine path and 0 for national warheads.
    /// </summary>
    int nukleer_int;
    int nukleertipi;



    private void Awake()
    {
        // Keeps the first instance only.
        if(instance == null)
        {
            instance = this;
        }
    }
    /// <summary>
    /// Clears the mode flags and fixes the unit cost rates.
    /// </summary>
    void Start () {
        sadece_deniz_yolu = false;
        durdur = false;
        yetersiz_petrol = false;
        durum2_denizalti = false;
        nucleer_durum_denizalti = false;
        // Example: 100 infantry cost 10 grain, 40 tanks cost 2 oil, and each jet costs 1 oil.
        ks_piyade = 0.1f;
        ks_tank = 0.05f;
        ks_fatar = 0.05f;
        ks_helikopter = 0.2f;
        ks_jet = 1f;
    }
    
    /// <summary>
    /// Recomputes the cost of the current slider settings and updates the oil warning. Every slider
    /// handler calls it before updating its own flag.
    /// </summary>
    void Tahil_Petrol_Kontrol()
    {
        //tahil control
        giden_tahil = Convert.ToInt32((slider_piyade_sayisi_belirle.value * ks_piyade));
        giden_tahil_text.text = giden_tahil.ToString().formatStringWithDot();
        //petrol control
        giden_petrol = Convert.ToInt32((slider_tank_sayisi_belirle.value * ks_tank) + (slider_fuzeAtar_sayisi_belirle.value*ks_fatar) + (slider_helikopter_sayisi_belirle.value*ks_helikopter) + (slider_tasimaGemisi_sayisi_belirle.value * 20) + (slider_ucakGemisi_sayisi_belirle.value * 20) + (slider_nakliyeUcagi_sayisi_belirle.value * 30) + (slider_jet_sayisi_belirle.value * ks_jet));
        giden_petrol_text.text = giden_petrol.ToString().formatStringWithDot();

        if (giden_tahil < tahil_miktari_mevcut)
        {
            giden_tahil = Convert.ToInt32((slider_piyade_sayisi_belirle.value * ks_piyade));
            giden_tahil_text.text = giden_tahil.ToString().formatStringWithDot();
        }

        // The comparison is strict, so a cost equal to the stock counts as too much: needing 50
        // oil with 50 in store raises the warning.
        if (giden_petrol < petrol_miktari_mevcut)
        {
            yetersiz_p_t.SetActive(false);
            yetersiz_petrol = false;
            giden_petrol = Convert.ToInt32((slider_tank_sayisi_belirle.value * ks_tank) + (slider_fuzeAtar_sayisi_belirle.value * ks_fatar) + (slider_helikopter_sayisi_belirle.value * ks_helikopter)
                + (slider_tasimaGemisi_sayisi_belirle.value * 20) + (slider_ucakGemisi_sayisi_belirle.value * 20) + (slider_nakliyeUcagi_sayisi_belirle.value * 30) + (slider_jet_sayisi_belirle.value * ks_jet)) ;
            giden_petrol_text.text = giden_petrol.ToString().formatStringWithDot();

        }
        else
        {
            yetersiz_p_t.SetActive(true);
            // The button is disabled here as well as in Update, so the change shows before the
            // next frame.
            b_saldir.GetComponent<Button>().interactable = false;
            yetersiz_petrol = true;

            giden_petrol = Convert.ToInt32((slider_tank_sayisi_belirle.value * ks_tank) + (slider_fuzeAtar_sayisi_belirle.value * ks_fatar) + (slider_helikopter_sayisi_belirle.value * ks_helikopter)
               + (slider_tasimaGemisi_sayisi_belirle.value * 20) + (slider_ucakGemisi_sayisi_belirle.value * 20) + (slider_nakliyeUcagi_sayisi_belirle.value * 30) + (slider_jet_sayisi_belirle.value * ks_jet));
            giden_petrol_text.text = giden_petrol.ToString().formatStringWithDot();
        }
    }

    /// <summary>
    /// Each frame, switches the attack button from the unit flags; once a nuclear toggle is on, it
    /// instead locks the force to zero.
    /// </summary>
    void Update () {

        if (nucleer_durum == false)
        {
            if (s_piyade_control || s_tank_control || s_fuzeAtar_control || s_helikopter_control || s_jet_control || s_tasima_gemisi_control || s_ucak_gemisi_control || s_nakliye_ucagi_control)
            {
                // Any chosen unit plus enough oil enables the button. The else branch also catches
                // an oil shortage on a land route; there the inner check fails on yetersiz_petrol
                // and the button stays off.
                if (sadece_deniz_yolu == false && yetersiz_petrol == false)
                {
                    b_saldir.GetComponent<Button>().interactable = true;
                }
                else
                {
                   
                    // sadece_deniz_yolu is set only when the regions are not adjacent but both have a coast.
                    // In that case only ships or transport planes may open the attack; land units
                    // alone keep the button disabled.
                    if ((s_tasima_gemisi_control || s_ucak_gemisi_control || s_nakliye_ucagi_control) && (yetersiz_petrol == false))
                    {
                        b_saldir.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        b_saldir.GetComponent<Button>().interactable = false;
                    }
                    

                }
            }
            else
            {
                b_saldir.GetComponent<Button>().interactable = false;
            }
        }
        //nukleer ise
        else if(nucleer_durum == true && durdur == false)
        {
            
            // Runs only on the first frame after a toggle turns on, because durdur is set at the
            // end. A nuclear strike needs no units, so the button is enabled with every slider at
            // zero, whatever the oil flag says.
            b_saldir.GetComponent<Button>().interactable = true;
            // Locks the toggle that is not in use, so the two nuclear kinds cannot be chosen
            // together.
            if (nucleer_durum_denizalti == true)
            {
                nucleer_toggle.interactable = false;
            }
            else
            {
                nucleer_toggle_denizalti.interactable = false;
            }
           
            // Every slider is zeroed and locked so the Sefer carries no conventional units.
            // Turning the toggle off reruns the slot selection, which unlocks them.
            slider_piyade_sayisi_belirle.interactable = false;
            slider_piyade_sayisi_belirle.value = 0;
            slider_tank_sayisi_belirle.interactable = false;
            slider_tank_sayisi_belirle.value = 0;
            slider_fuzeAtar_sayisi_belirle.interactable = false;
            slider_fuzeAtar_sayisi_belirle.value = 0;
            slider_helikopter_sayisi_belirle.interactable = false;
            slider_helikopter_sayisi_belirle.value = 0;
            slider_jet_sayisi_belirle.interactable = false;
            slider_jet_sayisi_belirle.value = 0;
            slider_tasimaGemisi_sayisi_belirle.interactable = false;
            slider_tasimaGemisi_sayisi_belirle.value = 0;
            slider_ucakGemisi_sayisi_belirle.interactable = false;
            slider_ucakGemisi_sayisi_belirle.value = 0;
            slider_nakliyeUcagi_sayisi_belirle.interactable = false;
            slider_nakliyeUcagi_sayisi_belirle.value = 0;
            durdur = true;
            
        }
    }

    /// <summary>
    /// Opens the dialog. Each time, it resets the per-open state and rebuilds the attacker lists
    /// from scratch.
    /// </summary>
    public void Attack_butonuna_basildi()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Saldırı;
        doldu = false;
        buKomsu = false;
        komsular = new List<bolge>();
        diger = new List<bolge>();
        avantajlar = new List<AvantajDiger>();
        // The target is looked up by GameObject name. A region object with exactly the stored name
        // and a bolge component must exist, or this line throws.
        hedef_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_hedef_ulke.text = hedef_bolge.name;
        p_bonus.SetActive(false);
        p_nuclear.SetActive(false);
        p_nuclearUp.SetActive(false);
        p_halkMemnuniyet.SetActive(false);
        p_orduMemnuniyet.SetActive(false);
        p_nufus.SetActive(false);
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
        p_year.SetActive(false);
        p_hibe.SetActive(false);
        p_hibeleri_topla.SetActive(false);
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
       
        // Activated after the other panels are hidden and before the lists are built, so the slots
        // can be shown in the same call.
        gameObject.SetActive(true);

        Hedefin_Komsulari();

        // List.Sort uses AvantajDiger's own comparison, which must exist or Sort throws. The order
        // it defines is the order of the non-adjacent slots.
        avantajlar.Sort();
        Listeyi_Getir();

    }

    /// <summary>
    /// Fills komsular with the player's regions that border the target. It then adds the player's
    /// other regions that can still reach the target to diger and avantajlar.
    /// </summary>
    void Hedefin_Komsulari()
    {
        for (int i = 0; i < hedef_bolge.bolgenin_komsulari.Count; i++)
        {
            // Ownership is tested by comparing the neighbour's nation with the player's nation
            // object.
            if (hedef_bolge.bolgenin_komsulari[i].bolgenin_ulusu == Tercihler.Kendi_ulusum)
            {
                if (komsular.Contains(hedef_bolge.bolgenin_komsulari[i]) == false)
                {
                    komsular.Add(hedef_bolge.bolgenin_komsulari[i]);
                }
                
            }
        }

        for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++)
        {
            // Called on every owned region before its bolge_toplam_askeri_puani is read below.
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].Askeri_Gucleri_Kontrol_Et();
            // When bordering regions exist, the inner loop visits each of them, and the coast test
            // uses that neighbour's coast. diger.Contains stops a region being added once per
            // neighbour.
            if (komsular.Count > 0)
            {
                for (int k = 0; k < komsular.Count; k++)
                {
                    // A region that already borders the target stays only in komsular.
                    if (komsular.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) == false)
                    {
                        // Traced over all k, a region qualifies in either of two cases. The first
                        // is that it has a nakliyeUcagi. The second is that it, the target and at
                        // least one bordering own region are all coastal, and it has a
                        // tasimaGemisi, denizalti, nakliyeUcagi or ucakGemisi.
                        if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].denize_kiyisi_var && komsular[k].denize_kiyisi_var && hedef_bolge.denize_kiyisi_var)
                        {
                            if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi > 0 || Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<denizalti>().bolgenin_denizalti_sayisi > 0 || Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi > 0 || Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi > 0)
                            {
                                if (diger.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) == false)
                                {
                                    diger.Add(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]);
                                    avantajlar.Add(new AvantajDiger(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i], Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_toplam_askeri_puani));
                                }

                            }
                            
                            
                        }
                        else
                        {
                            if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi > 0)
                            {
                                if (diger.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) == false)
                                {
                                    diger.Add(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]);
                                    avantajlar.Add(new AvantajDiger(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i], Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_toplam_askeri_puani));
                                }
                                

                            }
                        }
                    }
                       
                }
                
            }
            else
            {
                // With no bordering own region the rule is the same without the neighbour coast
                // test: any nakliyeUcagi, or a shared coast plus one of the four sea or air unit
                // types.
                if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].denize_kiyisi_var && hedef_bolge.denize_kiyisi_var)
                {
                    if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi > 0 || Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<denizalti>().bolgenin_denizalti_sayisi > 0 || Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi > 0 || Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi > 0)
                    {
                        if (diger.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) == false)
                        {
                            diger.Add(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]);
                            avantajlar.Add(new AvantajDiger(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i], Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_toplam_askeri_puani));
                        }

                    }
                }
                else
                {
                    if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi > 0)
                    {
                        if (diger.Contains(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]) == false)
                        {
                            diger.Add(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i]);
                            avantajlar.Add(new AvantajDiger(Tercihler.Kendi_ulusum.ulusun_bolgeleri[i], Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_toplam_askeri_puani));
                        }

                    }
                }
                
            }
        }
    }

    /// <summary>
    /// Writes region names into the slots: bordering regions first, from slot 0, then avantajlar
    /// entries after them until max slots are used.
    /// </summary>
    void Listeyi_Getir()
    {
        // This loop has no cap, so komsular.Count must fit within pan and txt.
        for(int i = 0; i < komsular.Count;i++)
        {
            pan[i].SetActive(true);
            txt[i].text = komsular[i].name;
        }
        if (komsular.Count < max && !doldu)
        {
            // Example: 3 bordering regions and 20 others fill slots 0–2, then slots 3–15 with the
            // first 13 avantajlar entries. At i = 12 the index reaches 15 and sets doldu.
            for (int i = 0; i < avantajlar.Count && i + komsular.Count < max; i++)
            {
                pan[i + komsular.Count].SetActive(true);
                txt[i + komsular.Count].text = avantajlar[i].Kim.name;
                if (i+ komsular.Count>=max - 1)
                {
                    doldu = true;
                }
            }
        }

    }

    /// <summary>
    /// Called with a slot index; sets up unit selection for the region named in that slot. The slot
    /// text is the only link back to the region, so region object names must be unique.
    /// </summary>
    public void Saldiracak_Bolgeye_Tiklandi(int id)
    {
        
        // These snapshots feed Tahil_Petrol_Kontrol until the next slot pick, so resource changes
        // in between are not seen.
        tahil_miktari_mevcut = Tercihler.Kendi_ulusum.ulusun_tahil_miktari;
        petrol_miktari_mevcut = Tercihler.Kendi_ulusum.ulusun_petrol_miktari;
        tahil_miktari.text = tahil_miktari_mevcut.ToString().formatStringWithDot();
        petrol_miktari.text = petrol_miktari_mevcut.ToString().formatStringWithDot();

        // Starts disabled with every unit flag cleared; Update enables the button only after a
        // slider moves above zero.
        b_saldir.GetComponent<Button>().interactable = false;

        s_piyade_control = false;
        s_tank_control = false;
        s_fuzeAtar_control = false;
        s_helikopter_control = false;
        s_jet_control = false;
        s_tasima_gemisi_control = false;
        s_ucak_gemisi_control = false;
        s_nakliye_ucagi_control = false;

        p_ust.SetActive(false);
        p_Panel.SetActive(false);
        p_askerSec.SetActive(true);
        // Each chosen attacker is checked afresh for adjacency and the sea route notice.
        buKomsu = false;
        panel_important.SetActive(false);
        nucleer_toggle.isOn = false;
        nucleer_toggle_denizalti.isOn = false;
        nucleer_durum = false;
        sadece_deniz_yolu = false;
        saldiracak_bolgenin_id = id;
        // The attacker is found by the name written in the slot, not through the list entry.
        saldiran_bolge = GameObject.Find(txt[id].text).GetComponent<bolge>();
        text_saldiran.text = saldiran_bolge.name;
        text_hedef.text = hedef_bolge.name;

        // Caps infantry by grain: with grain G, at most 5G infantry can go, costing at most 0.5G
        // at 0.1 each. Example: 3000 infantry and 400 grain give a cap of 2000, which would use
        // 200 grain.
        int tahil_maxx = tahil_miktari_mevcut * 5;

        if (saldiran_bolge.GetComponent<piyade>().bolgenin_piyade_sayisi <= tahil_maxx)
        {
            slider_piyade_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<piyade>().bolgenin_piyade_sayisi;
            text_piyade_max.text = slider_piyade_sayisi_belirle.maxValue.ToString().formatStringWithDot();
        }
        else
        {
            slider_piyade_sayisi_belirle.maxValue = tahil_maxx;
            text_piyade_max.text = slider_piyade_sayisi_belirle.maxValue.ToString().formatStringWithDot();
        }
       
        // Each remaining slider is capped at the attacker's own count of that unit type.
        slider_tank_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<tank>().bolgenin_tank_sayisi;
        text_tank_max.text = slider_tank_sayisi_belirle.maxValue.ToString().formatStringWithDot();

        slider_fuzeAtar_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
        text_fuzeAtar_max.text = slider_fuzeAtar_sayisi_belirle.maxValue.ToString().formatStringWithDot();

        slider_helikopter_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
        text_helikopter_max.text = slider_helikopter_sayisi_belirle.maxValue.ToString().formatStringWithDot();

        slider_jet_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<jet>().bolgenin_jet_sayisi;
        text_jet_max.text = slider_jet_sayisi_belirle.maxValue.ToString().formatStringWithDot();

        slider_tasimaGemisi_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;
        text_tasimaGemisi_max.text = slider_tasimaGemisi_sayisi_belirle.maxValue.ToString().formatStringWithDot();

        slider_ucakGemisi_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi;
        text_ucakGemisi_max.text = slider_ucakGemisi_sayisi_belirle.maxValue.ToString().formatStringWithDot();

        slider_nakliyeUcagi_sayisi_belirle.maxValue = saldiran_bolge.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi;
        text_nakliyeUcagi_max.text = slider_nakliyeUcagi_sayisi_belirle.maxValue.ToString().formatStringWithDot();
        // Adjacency is checked by comparing region names against the attacker's neighbour list.
        for (int i = 0;i< saldiran_bolge.bolgenin_komsulari.Count;i++)
        {

            if (hedef_bolge.name== saldiran_bolge.bolgenin_komsulari[i].name)
            {
                //hedef bolge ile saldiran bolge komşu
                buKomsu = true;
            }
        }


        nukleer_sayisi_denizalti = saldiran_bolge.GetComponent<denizalti>().bolgenin_denizalti_sayisi;

        // Adjacent: the national nuclear toggle is available whenever the nation holds at least
        // one warhead.
        if (buKomsu == true)
        {
            nukleer_sayisi = Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi;
            if (nukleer_sayisi < 1)
            {
                nucleer_toggle.interactable = false;
            }
            else
            {
                nucleer_toggle.interactable = true;
            }

            // Adjacent with a shared coast: every unit type may go, and the submarine toggle
            // follows the denizalti count.
            if (saldiran_bolge.denize_kiyisi_var && hedef_bolge.denize_kiyisi_var)
            {
                slider_piyade_sayisi_belirle.interactable = true;
                slider_tank_sayisi_belirle.interactable = true;
                slider_fuzeAtar_sayisi_belirle.interactable = true;
                slider_helikopter_sayisi_belirle.interactable = true;
                slider_jet_sayisi_belirle.interactable = true;
                slider_tasimaGemisi_sayisi_belirle.interactable = true;
                slider_ucakGemisi_sayisi_belirle.interactable = true;
                slider_nakliyeUcagi_sayisi_belirle.interactable = true;

                    if (nukleer_sayisi_denizalti < 1)
                    {
                        nucleer_toggle_denizalti.interactable = false;
                    }
                    else
                    {
                        nucleer_toggle_denizalti.interactable = true;
                    }
               
            }
            else
            {
                // Adjacent without a shared coast: tasimaGemisi and ucakGemisi are locked and the
                // submarine toggle is off. The piyade, tank, fuzeAtar, helikopter, jet and
                // nakliyeUcagi sliders stay open.
                slider_piyade_sayisi_belirle.interactable = true;
                slider_tank_sayisi_belirle.interactable = true;
                slider_fuzeAtar_sayisi_belirle.interactable = true;
                slider_helikopter_sayisi_belirle.interactable = true;
                slider_jet_sayisi_belirle.interactable = true;
                slider_tasimaGemisi_sayisi_belirle.interactable = false;
                slider_ucakGemisi_sayisi_belirle.interactable = false;
                slider_nakliyeUcagi_sayisi_belirle.interactable = true;
                nucleer_toggle_denizalti.interactable = false;
            }
        }
        else
        {
            // Not adjacent: the national nuclear toggle is always off.
            nucleer_toggle.interactable = false;
            if (saldiran_bolge.denize_kiyisi_var && hedef_bolge.denize_kiyisi_var)
            {
                // Shared coast only: the land-based sliders are locked and the sea sliders and
                // nakliyeUcagi are open. The notice panel is shown, and sadece_deniz_yolu makes
                // Update require one of those transport units.
                slider_piyade_sayisi_belirle.interactable = false;
                slider_tank_sayisi_belirle.interactable = false;
                slider_fuzeAtar_sayisi_belirle.interactable = false;
                slider_helikopter_sayisi_belirle.interactable = false;
                slider_jet_sayisi_belirle.interactable = false;
                slider_tasimaGemisi_sayisi_belirle.interactable = true;
                slider_ucakGemisi_sayisi_belirle.interactable = true;
                slider_nakliyeUcagi_sayisi_belirle.interactable = true;
                if (nukleer_sayisi_denizalti < 1)
                {
                    nucleer_toggle_denizalti.interactable = false;
                }
                else
                {
                    nucleer_toggle_denizalti.interactable = true;
                }
                panel_important.SetActive(true);
                sadece_deniz_yolu = true;
            }
            else
            {
                // No border and no shared coast: only nakliyeUcagi can be sent. The candidate list
                // admits such a region only through that unit.
                slider_piyade_sayisi_belirle.interactable = false;
                slider_tank_sayisi_belirle.interactable = false;
                slider_fuzeAtar_sayisi_belirle.interactable = false;
                slider_helikopter_sayisi_belirle.interactable = false;
                slider_jet_sayisi_belirle.interactable = false;
                slider_tasimaGemisi_sayisi_belirle.interactable = false;
                slider_ucakGemisi_sayisi_belirle.interactable = false;
                slider_nakliyeUcagi_sayisi_belirle.interactable = true;
                nucleer_toggle_denizalti.interactable = false;
    
            }
        }
    }



    

    /// <summary>
    /// Turns the chosen force into a Sefer and deducts its cost. The unit counts are read straight
    /// from the sliders, so this must finish before any slider is reset.
    /// </summary>
    public void Saldiri_Onaylandi()
    {
        //attack baslat
        //belirlenen asker sayısını düşür

        if(nucleer_durum == true)
        {
            if(nucleer_durum_denizalti == true)
            {
                //denizalti ile nük
                nukleertipi = 1;
            }
            else
            {
                nukleertipi = 0;
                //normal nük
            }
            nukleer_int = 1;
        }
        else
        {
            nukleer_int = 0;
        }

        // Sefer's argument order differs from the slider order: ucakGemisi and nakliyeUcagi come
        // after the nation and the two nuclear values.
        Sefer sef = new Sefer(saldiran_bolge, hedef_bolge, Convert.ToInt32(slider_piyade_sayisi_belirle.value), Convert.ToInt32(slider_tank_sayisi_belirle.value), Convert.ToInt32(slider_fuzeAtar_sayisi_belirle.value), Convert.ToInt32(slider_helikopter_sayisi_belirle.value), Convert.ToInt32(slider_jet_sayisi_belirle.value), Convert.ToInt32(slider_tasimaGemisi_sayisi_belirle.value), saldiran_bolge.bolgenin_ulusu, nukleer_int, nukleertipi, Convert.ToInt32(slider_ucakGemisi_sayisi_belirle.value), Convert.ToInt32(slider_nakliyeUcagi_sayisi_belirle.value));
        saldiran_bolge.bolgenin_seferleri.Add(sef);
        // A map marker is placed only when the attacker borders the target.
        if (sef.Kim.bolgenin_komsulari.Contains(sef.Nereye))
        {
            okScript.instance.AddMarkerOnRandomCity(sef.Kim.bolge_countryIndex, sef.Nereye.bolge_countryIndex);
        }

        // Resets the nation's count of steps taken without attacking.
        Tercihler.Kendi_ulusum.ulus_kac_adim_saldirmadi = 0;

        // The costs are the ones last computed by Tahil_Petrol_Kontrol, and the totals are clamped
        // at 0. Example: 30 oil left and a cost of 45 gives 0, not -15.
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - giden_tahil;
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari - giden_petrol;
        if(Tercihler.Kendi_ulusum.ulusun_tahil_miktari <= 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 0;
        }
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari <= 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 0;
        }
        // Units leave the attacker immediately. The slider caps set at selection keep each
        // subtraction within the counts read then.
        saldiran_bolge.GetComponent<piyade>().bolgenin_piyade_sayisi = saldiran_bolge.GetComponent<piyade>().bolgenin_piyade_sayisi - Convert.ToInt32(slider_piyade_sayisi_belirle.value);
        saldiran_bolge.GetComponent<tank>().bolgenin_tank_sayisi = saldiran_bolge.GetComponent<tank>().bolgenin_tank_sayisi - Convert.ToInt32(slider_tank_sayisi_belirle.value);
        saldiran_bolge.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = saldiran_bolge.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi - Convert.ToInt32(slider_fuzeAtar_sayisi_belirle.value);
        saldiran_bolge.GetComponent<helikopter>().bolgenin_helikopter_sayisi = saldiran_bolge.GetComponent<helikopter>().bolgenin_helikopter_sayisi - Convert.ToInt32(slider_helikopter_sayisi_belirle.value);
        saldiran_bolge.GetComponent<jet>().bolgenin_jet_sayisi = saldiran_bolge.GetComponent<jet>().bolgenin_jet_sayisi - Convert.ToInt32(slider_jet_sayisi_belirle.value);
        saldiran_bolge.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi = saldiran_bolge.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi - Convert.ToInt32(slider_tasimaGemisi_sayisi_belirle.value);
        saldiran_bolge.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi= saldiran_bolge.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi- Convert.ToInt32(slider_ucakGemisi_sayisi_belirle.value);
        saldiran_bolge.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi = saldiran_bolge.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi - Convert.ToInt32(slider_nakliyeUcagi_sayisi_belirle.value);

        // A national strike uses one of the nation's warheads, and a submarine strike uses one of
        // the attacker's denizalti. Both counts are clamped at 0.
        if (nucleer_durum == true)
        {
            if (nucleer_durum_denizalti == false)
            {
                saldiran_bolge.bolgenin_ulusu.ulusun_nukleer_sayisi = saldiran_bolge.bolgenin_ulusu.ulusun_nukleer_sayisi - 1;
                if (saldiran_bolge.bolgenin_ulusu.ulusun_nukleer_sayisi < 0)
                {
                    saldiran_bolge.bolgenin_ulusu.ulusun_nukleer_sayisi = 0;
                }
            }
            else
            {
                saldiran_bolge.GetComponent<denizalti>().bolgenin_denizalti_sayisi = saldiran_bolge.GetComponent<denizalti>().bolgenin_denizalti_sayisi - 1;
                if (saldiran_bolge.GetComponent<denizalti>().bolgenin_denizalti_sayisi < 0)
                {
                    saldiran_bolge.GetComponent<denizalti>().bolgenin_denizalti_sayisi = 0;
                }
            }

        }

        // Shows the national warhead count, even after a submarine strike.
        nukleer_sayisi_text.text = saldiran_bolge.bolgenin_ulusu.ulusun_nukleer_sayisi.ToString();
        
        // Sliders are zeroed only after every read above; Close zeroes them again.
        slider_piyade_sayisi_belirle.value = 0;
        slider_tank_sayisi_belirle.value = 0;
        slider_fuzeAtar_sayisi_belirle.value = 0;
        slider_helikopter_sayisi_belirle.value = 0;
        slider_jet_sayisi_belirle.value = 0;
        slider_tasimaGemisi_sayisi_belirle.value = 0;
        slider_ucakGemisi_sayisi_belirle.value = 0;
        slider_nakliyeUcagi_sayisi_belirle.value = 0;
        Close();






    }


    /// <summary>
    /// Turning on selects the submarine strike and clears durdur so Update's nuclear branch runs
    /// once. Turning off reruns the slot selection, which unlocks the sliders and toggle that
    /// branch locked, and then both nuclear flags are cleared.
    /// </summary>
    public void nucleer_toggle_denizalti_changed()
    {
        if (nucleer_toggle_denizalti.isOn)
        {
            nucleer_durum_denizalti = true;
            nucleer_durum = true;
            durdur = false;
            
           

        }
        else
        {
            Saldiracak_Bolgeye_Tiklandi(saldiracak_bolgenin_id);


            nucleer_durum = false;
            nucleer_durum_denizalti = false;

        }


    }

    /// <summary>
    /// Works like the submarine handler but for the national warhead stock. nucleer_durum_denizalti
    /// is cleared so that confirmation takes the warhead path.
    /// </summary>
    public void nucleer_toggle_changed()
    {
        if (nucleer_toggle.isOn)
        {

            nucleer_durum = true;
            nucleer_durum_denizalti = false;
            durdur = false;
        }
        else
        {
            Saldiracak_Bolgeye_Tiklandi(saldiracak_bolgenin_id);


            nucleer_durum = false;
            nucleer_durum_denizalti = false;

        }
    }

    /// <summary>
    /// All slider handlers follow this pattern: recompute costs, show the value, and set the unit's
    /// flag for Update.
    /// </summary>
    public void slider_piyade_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_piyade_value.text = slider_piyade_sayisi_belirle.value.ToString().formatStringWithDot();
        if(slider_piyade_sayisi_belirle.value > 0)
        {
            s_piyade_control = true;

        }
        else
        {
            s_piyade_control = false;
            
        }
    }

    public void slider_tank_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_tank_value.text = slider_tank_sayisi_belirle.value.ToString().formatStringWithDot();
        if (slider_tank_sayisi_belirle.value > 0)
        {
            s_tank_control = true;

        }
        else
        {
            s_tank_control = false;
            
        }
    }

    public void slider_fuzeAtar_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_fuzeAtar_value.text = slider_fuzeAtar_sayisi_belirle.value.ToString().formatStringWithDot();
        if (slider_fuzeAtar_sayisi_belirle.value > 0)
        {
            s_fuzeAtar_control = true;

        }
        else
        {
            s_fuzeAtar_control = false;

        }
    }

    public void slider_helikopter_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_helikopter_value.text = slider_helikopter_sayisi_belirle.value.ToString().formatStringWithDot();
        if (slider_helikopter_sayisi_belirle.value > 0)
        {
            s_helikopter_control = true;

        }
        else
        {
            s_helikopter_control = false;

        }

    }

    public void slider_jet_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_jet_value.text = slider_jet_sayisi_belirle.value.ToString().formatStringWithDot();
        if (slider_jet_sayisi_belirle.value > 0)
        {
            s_jet_control = true;

        }
        else
        {
            s_jet_control = false;

        }
    }

    public void slider_tasimaGemisi_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        // This handler and the next two show the raw value without formatStringWithDot.
        text_tasimaGemisi_value.text = slider_tasimaGemisi_sayisi_belirle.value.ToString();
        if (slider_tasimaGemisi_sayisi_belirle.value > 0)
        {
            s_tasima_gemisi_control = true;

        }
        else
        {
            s_tasima_gemisi_control = false;

        }
    }

    public void slider_ucakGemisi_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_ucakGemisi_value.text = slider_ucakGemisi_sayisi_belirle.value.ToString();
        if (slider_ucakGemisi_sayisi_belirle.value > 0)
        {
            s_ucak_gemisi_control = true;

        }
        else
        {
            s_ucak_gemisi_control = false;

        }
    }

    public void slider_nakliyeUcagi_sayisi_change()
    {
        Tahil_Petrol_Kontrol();
        text_nakliyeUcagi_value.text = slider_nakliyeUcagi_sayisi_belirle.value.ToString();
        if (slider_nakliyeUcagi_sayisi_belirle.value > 0)
        {
           
            s_nakliye_ucagi_control = true;

        }
        else
        {
           
            s_nakliye_ucagi_control = false;
         
        }
    }


    /// <summary>
    /// Returns to the map view: hides every slot, restores the top panels, zeroes all sliders and
    /// sets the game mode back to Sınır. The nuclear flags are left as they are; the next slot pick
    /// clears them.
    /// </summary>
    public void Close()
    {
        // The loop count is max, the length of pan; a shorter array would throw here.
        for (int i = 0; i < max; i++)
        {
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
        slider_ucakGemisi_sayisi_belirle.value = 0;
        slider_nakliyeUcagi_sayisi_belirle.value = 0;
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;

    }
}
