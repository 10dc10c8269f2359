/*
 * Drives the alliance window, a set of tabbed panels built on the player's alliance: the Birlik
 * found by the name in Tercihler.Kendi_ulusum.ulusun_birligi. The panels show the alliance's
 * members, per-step quotas, current turn holder and pooled resources. The offer panel sends war,
 * price and joint-war offers. Each offer resolves after a four-second coroutine, either by a
 * random roll or by scanning member borders, and each is limited by a once-per-turn flag on
 * Siralama.instance. The use panel moves pooled resources into the player's nation and first
 * region. Each tab handler calls Hepsini_Kapat first, and birligim_Go must already be set by Start
 * or Back_To_Tab before any handler runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class panelBirlik : MonoBehaviour {
    public Text t_birlik_adi;
    public GameObject tab_uyeler;
    public GameObject tab_sartlar;
    public GameObject tab_teklifet;
    public GameObject tab_aktifulus;
    public GameObject tab_toplananlar;
    public GameObject tab_kullan;
    public GameObject panel_tab;
    public GameObject panel_uyeler;
    public GameObject panel_sartlar;
    public GameObject panel_teklif;
    public GameObject panel_aktifulus;
    public GameObject panel_toplananlar;
    public GameObject panel_kullan;

    /// <summary>
    /// Name of the player's alliance object. It is re-read in Start and Back_To_Tab. birligim_Go is
    /// the GameObject found by that name, and every handler takes its Birlik component from it.
    /// </summary>
    private string birligim;
    private GameObject birligim_Go;
    /// <summary>
    /// Both navigation buttons are hidden while an incoming offer waits for an answer, and only
    /// Gelen_Teklif_Kabul or Gelen_Teklif_Red turns them back on.
    /// </summary>
    public GameObject back_button_Teklif;
    public GameObject kapat_buton;

    [Header("Uyeler Kısmı")]
    public Text[] t_uye;
    public Text[] t_uyeBolge;
    public Text[] t_uyeMoney;

    [Header("Sartlar Kısmı")]
    public Text t_para;
    public Text t_tahil;
    public Text t_petrol;
    public Text t_piyade;
    public Text t_tank;
    public Text t_fatar;
    public Text t_helikopter;
    public Text t_jet;

    [Header("Teklif Kısmı")]
    public Button b_savasTeklifi;
    public Button b_fiyatTeklifi;
    public Button b_gelenTeklif;
    public Button b_beraberSavasTeklifi;
    //savas teklifi
    public GameObject dropdown;
    public GameObject tSavas;        
    public GameObject b_warRequest;
    //fiyat teklifi
    public GameObject tFiyat;
    public GameObject b_fiyatRequest;
    public GameObject dropdownAttack;
    public GameObject tSavasTeklifiUlke;
    public GameObject b_attackRequest;
    public GameObject savasTeklifiOrtakYok;
    /// <summary>
    /// Names offered in the joint-war dropdown. An option's index in dropdownAttack is also its
    /// index here, which is how a selection is mapped back to a nation.
    /// </summary>
    List<string> ulke_list2;
    /// <summary>
    /// Target of the joint-war offer, resolved from ulke_list2 whenever the joint-war dropdown is
    /// filled or changed.
    /// </summary>
    ulus savas_acilacak_ulus2;
    /// <summary>
    /// Reset at the start of each joint-war coroutine run and set to true once any member launches
    /// an expedition, which decides between the accepted and rejected banners.
    /// </summary>
    bool beraber_attack;

    //gelen teklif
    public Text t_gelenTeklifUlke;
    public GameObject gelenTeklifYok;
    public GameObject gelenTeklifKabulEt;
    public GameObject gelenTeklifRed;        
    /// <summary>
    /// Nation named in the current incoming offer. It is null when no offer is on screen, and
    /// Gelen_Teklif_Kabul reads it directly.
    /// </summary>
    ulus gelenTeklifUlusu;

    /// <summary>
    /// Enemy names shown in the war-offer dropdown, in the same order as its options, so the
    /// dropdown value indexes straight into this list.
    /// </summary>
    List<string> ulke_list;
    ulus savas_acilacak_ulus;

    public GameObject teklifYapiliyor;
    public GameObject teklifKabul;
    public GameObject teklifRed;

    [Header("Aktif ulus Kısmı")]
    public Text t_aktifUlus;
    public Text t_kalanAdim;

    [Header("Toplananlar Kısmı")]
    public Text t_toplanan_para;
    public Text t_toplanan_tahil;
    public Text t_toplanan_petrol;
    public Text t_toplanan_piyade;
    public Text t_toplanan_tank;
    public Text t_toplanan_fatar;
    public Text t_toplanan_helikopter;
    public Text t_toplanan_jet;

    [Header("Kullan Kısmı")]
    public Button b_kullan_para;
    public Button b_kullan_tahil;
    public Button b_kullan_petrol;
    public Button b_kullan_piyade;
    public Button b_kullan_tank;
    public Button b_kullan_fatar;
    public Button b_kullan_helikopter;
    public Button b_kullan_jet;
    public Button b_kullan_all;
    public Button b_kullan_tab;

    /// <summary>
    /// Back_To_Tab runs first because it sets birligim_Go, which the title line below reads. The
    /// two name lists are only created here, so every offer handler that fills them depends on
    /// Start having run.
    /// </summary>
    void Start () {
        Back_To_Tab();
        birligim = Tercihler.Kendi_ulusum.ulusun_birligi;
        birligim_Go = GameObject.Find(birligim);
        t_birlik_adi.text = birligim_Go.name;
        ulke_list = new List<string>();
        ulke_list2 = new List<string>();
    }

    public void Back_To_Tab()
    {
        // The alliance is looked up again on every return to the tab view, so the cached object
        // always follows the player's current ulusun_birligi value.
        birligim = Tercihler.Kendi_ulusum.ulusun_birligi;
        birligim_Go = GameObject.Find(birligim);
        panel_tab.SetActive(true);
        panel_uyeler.SetActive(false);
        panel_sartlar.SetActive(false);
        panel_teklif.SetActive(false);
        panel_aktifulus.SetActive(false);
        panel_toplananlar.SetActive(false);
        panel_kullan.SetActive(false);

        // The use tab is clickable only when the alliance's siradaki_hak is the player's own
        // nation object, which is a reference comparison; in any other case the pooled resources
        // cannot be claimed from here.
        if (birligim_Go.GetComponent<Birlik>().siradaki_hak!= Tercihler.Kendi_ulusum)
        {
            b_kullan_tab.interactable = false;
        }
        else
        {
            b_kullan_tab.interactable = true;
        }


    }
    /// <summary>
    /// Hides all seven panels, including the tab bar itself. Every tab handler calls this and then
    /// enables only its own panel, so at most one content panel is visible at a time.
    /// </summary>
    void Hepsini_Kapat()
    {
        panel_tab.SetActive(false);
        panel_uyeler.SetActive(false);
        panel_sartlar.SetActive(false);
        panel_teklif.SetActive(false);
        panel_aktifulus.SetActive(false);
        panel_toplananlar.SetActive(false);
        panel_kullan.SetActive(false);
    }
    public void Tab_Uyelere_Basildi()
    {
        Hepsini_Kapat();

        panel_uyeler.SetActive(true);
        // Uye_Kontrol decides which rows are visible. The loop below only writes text into them.
        Uye_Kontrol();
        // Text is written for every member holding at least one region, including members on the
        // player's enemy list, whose rows Uye_Kontrol has just hidden. Members with no regions
        // keep whatever text their slot held before, but their rows stay hidden.
        for (int i = 0; i < birligim_Go.GetComponent<Birlik>().uyeler.Count; i++)
        {
            if (birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_bolgeleri.Count > 0)
            {
                t_uye[i].text = birligim_Go.GetComponent<Birlik>().uyeler[i].Isim;
                t_uyeBolge[i].text = birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_bolgeleri.Count.ToString();
                t_uyeMoney[i].text = birligim_Go.GetComponent<Birlik>().uyeler[i].ulus_money.ToString().formatStringWithDot();
            }
        }
    }
    void Uye_Kontrol()
    {
        // Every row is hidden first so that slots left over from an earlier, longer member list do
        // not stay on screen.
        for(int i = 0; i < t_uye.Length; i++)
        {
            t_uye[i].gameObject.SetActive(false);
            t_uyeBolge[i].gameObject.SetActive(false);
            t_uyeMoney[i].gameObject.SetActive(false);
        }
        for(int i = 0; i < birligim_Go.GetComponent<Birlik>().uyeler.Count; i++)
        {
            // A row is shown only when its member holds at least one region and is not in the
            // player's enemy list. The player's own row passes whenever the player still has
            // regions.
            if (birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_bolgeleri.Count > 0 && !Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]))
            { 
                t_uye[i].gameObject.SetActive(true);
                t_uyeBolge[i].gameObject.SetActive(true);
                t_uyeMoney[i].gameObject.SetActive(true);
            }
        }
    }

    public void Tab_Sartlara_Basildi()
    {
        Hepsini_Kapat();

        panel_sartlar.SetActive(true);
        // Per-step quota values of the alliance, each formatted through formatStringWithDot. Only
        // the money line gets a dollar sign.
        t_para.text = "$" + birligim_Go.GetComponent<Birlik>().adim_basi_para.ToString().formatStringWithDot();
        t_tahil.text = birligim_Go.GetComponent<Birlik>().adim_basi_tahil.ToString().formatStringWithDot();
        t_petrol.text = birligim_Go.GetComponent<Birlik>().adim_basi_petrol.ToString().formatStringWithDot();
        t_piyade.text = birligim_Go.GetComponent<Birlik>().adim_basi_piyade.ToString().formatStringWithDot();
        t_tank.text = birligim_Go.GetComponent<Birlik>().adim_basi_tank.ToString().formatStringWithDot();
        t_fatar.text = birligim_Go.GetComponent<Birlik>().adim_basi_fatar.ToString().formatStringWithDot();
        t_helikopter.text = birligim_Go.GetComponent<Birlik>().adim_basi_helikopter.ToString().formatStringWithDot();
        t_jet.text = birligim_Go.GetComponent<Birlik>().adim_basi_jet.ToString().formatStringWithDot();
    }
    
    public void Tab_Teklife_Basildi()
    {
        Hepsini_Kapat();

        panel_teklif.SetActive(true);       
        // The four offer buttons are shown again because every offer sub-screen hides them. Their
        // interactable state is then set from the per-turn flags below.
        b_savasTeklifi.gameObject.SetActive(true);
        b_fiyatTeklifi.gameObject.SetActive(true);
        b_gelenTeklif.gameObject.SetActive(true);
        b_beraberSavasTeklifi.gameObject.SetActive(true);
        //her adimda bir defa savas teklifi yapilabilir ve dusmani yoksa yapilamaz
        if (Siralama.instance.birlik_bu_el_savas_teklifi_yapildimi == false && Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count>0)
        {
            b_savasTeklifi.interactable = true;
        }
        else
        {
            b_savasTeklifi.interactable = false;
        }
        // The joint-war offer has its own per-turn flag but the same rule as the war offer: the
        // player must have at least one enemy.
        if (Siralama.instance.birlik_bu_el_beraber_savas_teklifi_yapildimi==false && Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count > 0)
        {
            b_beraberSavasTeklifi.interactable = true;
        }
        else
        {
            b_beraberSavasTeklifi.interactable = false;
        }
        // The price offer depends only on its per-turn flag and does not need any enemies.
        if (Siralama.instance.birlik_bu_el_fiyat_teklifi_yapildimi == false)
        {
            b_fiyatTeklifi.interactable = true;
        }
        else
        {
            b_fiyatTeklifi.interactable = false;
        }

        //panelkapat
        //savas teklifi
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);
        //fiyat teklifi
        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);
        //gelen teklif
        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);

        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);
    }
    #region teklif tipine bagli methodlar
    //savas teklifi
    public void Savas_Teklifine_Basildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(true);
        tSavas.SetActive(true);
        b_warRequest.SetActive(true);

        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);

        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);
        // The enemy-name list is rebuilt only when the player has enemies. The war button is only
        // interactable in that case, because Tab_Teklife_Basildi checks the same count.
        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count>0)
        {
            Ulkeleri_Olustur();
        }        
        // The value is set to 0 before the options are replaced, so the target read below is the
        // first enemy in the list. Nation objects are found by the name "ulus" followed by Isim;
        // for example, an enemy whose Isim is "X" is looked up as "ulusX".
        dropdown.GetComponent<Dropdown>().value = 0;
        dropdown.GetComponent<Dropdown>().ClearOptions();
        dropdown.GetComponent<Dropdown>().AddOptions(ulke_list);
        savas_acilacak_ulus = GameObject.Find("ulus" + ulke_list[dropdown.GetComponent<Dropdown>().value]).GetComponent<ulus>();
    }
    /// <summary>
    /// Clears the list and refills it in the order of the player's enemy list, which is also the
    /// dropdown option order used to map a choice back to a nation.
    /// </summary>
    void Ulkeleri_Olustur()
    {
        ulke_list.Clear();
        foreach(ulus item in Tercihler.Kendi_ulusum.ulusun_dusmanlari)
        {
            ulke_list.Add(item.Isim);
        }
    }
    /// <summary>
    /// Runs when the war dropdown selection changes. It maps the chosen index to a name in
    /// ulke_list, then to the nation object found under "ulus" plus that name.
    /// </summary>
    public void Dropdown_Degisti_Savas_Teklifi()
    {
        int menuIndex = dropdown.GetComponent<Dropdown>().value;
        savas_acilacak_ulus = GameObject.Find("ulus" + ulke_list[menuIndex]).GetComponent<ulus>();
    }
    /// <summary>
    /// Hides every offer widget so only the waiting banner from the coroutine is visible.
    /// </summary>
    public void Savas_Teklifi_Yapildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);

        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);

        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);

        // The flag is set before the coroutine starts, so reopening the offer tab during the
        // four-second wait already finds the war button disabled.
        Siralama.instance.birlik_bu_el_savas_teklifi_yapildimi = true;
        StartCoroutine(Savas_Teklifi_Yapiliyor());

    }
   /// <summary>
   /// Shows the waiting banner for four seconds, then rolls an integer. Random.Range(0, 6) yields 0
   /// to 5, and only 0 and 1 accept, so a war offer succeeds 2 times in 6, or one in three.
   /// </summary>
   IEnumerator Savas_Teklifi_Yapiliyor() {
        teklifYapiliyor.SetActive(true);
        yield return new WaitForSeconds(4);
        int rd = Random.Range(0, 6);
        if (rd<2)
        {
            teklifYapiliyor.SetActive(false);
            Savas_Teklifi_Kabul();
        }
        else
        {
            teklifYapiliyor.SetActive(false);
            Savas_Teklifi_Red();
        }
    }
    /// <summary>
    /// For each member other than the player that is not on the player's enemy list, both sides are
    /// set to Savas through Iliski_Duzeltme, each is removed from the other's dostlar, and each is
    /// added to the other's enemy list only if it is missing. Repeated acceptances therefore never
    /// duplicate entries. The player's own relations are left as they are.
    /// </summary>
    void Savas_Teklifi_Kabul()
    {
        teklifKabul.SetActive(true);
        for (int i = 0; i < birligim_Go.GetComponent<Birlik>().uyeler.Count; i++)
        {
            if (birligim_Go.GetComponent<Birlik>().uyeler[i] != Tercihler.Kendi_ulusum && !Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]))
            {
                birligim_Go.GetComponent<Birlik>().uyeler[i].Iliski_Duzeltme(savas_acilacak_ulus, Diplomacy_Durum.Savas);
                savas_acilacak_ulus.Iliski_Duzeltme(birligim_Go.GetComponent<Birlik>().uyeler[i], Diplomacy_Durum.Savas);
                if (birligim_Go.GetComponent<Birlik>().uyeler[i].dostlar.Contains(savas_acilacak_ulus))
                {
                    birligim_Go.GetComponent<Birlik>().uyeler[i].dostlar.Remove(savas_acilacak_ulus);
                }
                if (!birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Contains(savas_acilacak_ulus))
                {
                    birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Add(savas_acilacak_ulus);
                }

                if(savas_acilacak_ulus.dostlar.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]))
                {
                    savas_acilacak_ulus.dostlar.Remove(birligim_Go.GetComponent<Birlik>().uyeler[i]);
                }
                if (!savas_acilacak_ulus.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]))
                {
                    savas_acilacak_ulus.ulusun_dusmanlari.Add(birligim_Go.GetComponent<Birlik>().uyeler[i]);
                }
            }
        }
    }
    void Savas_Teklifi_Red()
    {
        teklifRed.SetActive(true);
    }

    //fiyat teklifi
    public void Fiyat_Teklifine_Basildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);

        tFiyat.SetActive(true);
        b_fiyatRequest.SetActive(true);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);
        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);
    }
    public void Fiyat_Teklifi_Yapildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);

        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);
        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);

        // The flag is set before the wait, like the war offer, so the price button is disabled for
        // the rest of the turn even before the result is known.
        Siralama.instance.birlik_bu_el_fiyat_teklifi_yapildimi = true;
        StartCoroutine(Fiyat_Teklifi_Yapiliyor());
    }
    IEnumerator Fiyat_Teklifi_Yapiliyor()
    {
        teklifYapiliyor.SetActive(true);
        yield return new WaitForSeconds(4);
        // Random.Range(0, 7) yields 0 to 6, and only 0 and 1 accept, so a price offer succeeds 2
        // times in 7, slightly less often than a war offer.
        int rd = Random.Range(0, 7);
        if (rd < 2)
        {
            teklifYapiliyor.SetActive(false);
            Fiyat_Teklifi_Kabul();
        }
        else
        {
            teklifYapiliyor.SetActive(false);
            Fiyat_Teklifi_Red();
        }
    }
    void Fiyat_Teklifi_Kabul()
    {
        teklifKabul.SetActive(true);
        // Each per-step quota rises by artis percent of its current value; for example, 200
        // becomes 200 + 200 * 5 / 100 = 210. Because the current value is used, later acceptances
        // build on the raised amounts.
        int artis = 5;

        birligim_Go.GetComponent<Birlik>().adim_basi_para = birligim_Go.GetComponent<Birlik>().adim_basi_para + (birligim_Go.GetComponent<Birlik>().adim_basi_para * artis /100);
        birligim_Go.GetComponent<Birlik>().adim_basi_tahil = birligim_Go.GetComponent<Birlik>().adim_basi_tahil + (birligim_Go.GetComponent<Birlik>().adim_basi_tahil * artis /100);
        birligim_Go.GetComponent<Birlik>().adim_basi_petrol = birligim_Go.GetComponent<Birlik>().adim_basi_petrol + (birligim_Go.GetComponent<Birlik>().adim_basi_petrol * artis /100);
        birligim_Go.GetComponent<Birlik>().adim_basi_piyade = birligim_Go.GetComponent<Birlik>().adim_basi_piyade + (birligim_Go.GetComponent<Birlik>().adim_basi_piyade * artis / 100);
        birligim_Go.GetComponent<Birlik>().adim_basi_tank = birligim_Go.GetComponent<Birlik>().adim_basi_tank + (birligim_Go.GetComponent<Birlik>().adim_basi_tank * artis / 100);
        birligim_Go.GetComponent<Birlik>().adim_basi_fatar = birligim_Go.GetComponent<Birlik>().adim_basi_fatar + (birligim_Go.GetComponent<Birlik>().adim_basi_fatar * artis / 100);
        birligim_Go.GetComponent<Birlik>().adim_basi_helikopter = birligim_Go.GetComponent<Birlik>().adim_basi_helikopter + (birligim_Go.GetComponent<Birlik>().adim_basi_helikopter * artis / 100);
        birligim_Go.GetComponent<Birlik>().adim_basi_jet = birligim_Go.GetComponent<Birlik>().adim_basi_jet + (birligim_Go.GetComponent<Birlik>().adim_basi_jet * artis / 100);
    }
    void Fiyat_Teklifi_Red()
    {
        teklifRed.SetActive(true);
    }
    //gelen Teklif
    public void Gelen_Teklifine_Basildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);

        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);
        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);

        // Cleared first so that an offer nation found on an earlier press cannot be reused when
        // this press finds none.
        gelenTeklifUlusu = null;
        // Random.Range(0, 7) yields 0 to 6, and values 0 to 4 mean no incoming offer, so 5 times
        // in 7 the none label appears at once. The turn flag is set on this path and on both paths
        // below.
        int randTeklif = Random.Range(0, 7);
        if (randTeklif<5)
        {
            Siralama.instance.birlik_bu_el_gelen_teklifi_yapildimi = true;
            t_gelenTeklifUlke.gameObject.SetActive(false);
            gelenTeklifYok.SetActive(true);
            gelenTeklifRed.SetActive(false);
            gelenTeklifKabulEt.SetActive(false);
        }
        else
        {
            // Scans members other than the player that are not hostile to the player and have at
            // least one enemy, and takes that member's first enemy. Later matches overwrite
            // earlier ones, so the last such member in uyeler decides which nation is offered.
            for (int i = 0; i < birligim_Go.GetComponent<Birlik>().uyeler.Count; i++)
            {
                if (birligim_Go.GetComponent<Birlik>().uyeler[i] != Tercihler.Kendi_ulusum && !Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]) &&
                    birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Count>0)
                {
                    gelenTeklifUlusu = birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari[0];
                }
            }
            // The offer is shown only if a candidate was found and no incoming offer was handled
            // earlier this turn. Otherwise the none label appears, which also happens when the tab
            // is reopened after an offer in the same turn.
            if (gelenTeklifUlusu != null && !Siralama.instance.birlik_bu_el_gelen_teklifi_yapildimi)
            {
                Siralama.instance.birlik_bu_el_gelen_teklifi_yapildimi = true;
                t_gelenTeklifUlke.gameObject.SetActive(true);
                gelenTeklifYok.SetActive(false);
                gelenTeklifRed.SetActive(true);
                gelenTeklifKabulEt.SetActive(true);
                t_gelenTeklifUlke.text = gelenTeklifUlusu.Isim;
                // The back and close buttons are hidden so the player can leave this screen only
                // through the accept or reject buttons, both of which turn them back on.
                back_button_Teklif.SetActive(false);
                kapat_buton.SetActive(false);
            }
            else
            {
                Siralama.instance.birlik_bu_el_gelen_teklifi_yapildimi = true;
                t_gelenTeklifUlke.gameObject.SetActive(false);
                gelenTeklifYok.SetActive(true);
                gelenTeklifRed.SetActive(false);
                gelenTeklifKabulEt.SetActive(false);
            }
            
        }

    }
    public void Gelen_Teklif_Kabul()
    {
        // Every member not yet listing gelenTeklifUlusu as an enemy goes to war with it in both
        // directions, with the same dostlar and enemy-list bookkeeping as an accepted war offer.
        // Unlike that path, the player and members hostile to the player are not skipped.
        // gelenTeklifUlusu is non-null here because the accept button is only shown when a
        // candidate was found.
        for (int i = 0; i < birligim_Go.GetComponent<Birlik>().uyeler.Count; i++)
        {
            if (!birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Contains(gelenTeklifUlusu))
            {
                birligim_Go.GetComponent<Birlik>().uyeler[i].Iliski_Duzeltme(gelenTeklifUlusu, Diplomacy_Durum.Savas);
                gelenTeklifUlusu.Iliski_Duzeltme(birligim_Go.GetComponent<Birlik>().uyeler[i], Diplomacy_Durum.Savas);
                if (birligim_Go.GetComponent<Birlik>().uyeler[i].dostlar.Contains(gelenTeklifUlusu))
                {
                    birligim_Go.GetComponent<Birlik>().uyeler[i].dostlar.Remove(gelenTeklifUlusu);
                }
                if (!birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Contains(gelenTeklifUlusu))
                {
                    birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Add(gelenTeklifUlusu);
                }
                if (gelenTeklifUlusu.dostlar.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]))
                {
                   gelenTeklifUlusu.dostlar.Remove(birligim_Go.GetComponent<Birlik>().uyeler[i]);
                }
                if (!gelenTeklifUlusu.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]))
                {
                    gelenTeklifUlusu.ulusun_dusmanlari.Add(birligim_Go.GetComponent<Birlik>().uyeler[i]);
                }
            }
        }
        // Navigation is restored before returning to the tab view. Back_To_Tab also refreshes the
        // alliance reference and the use-tab button.
        back_button_Teklif.SetActive(true);
        kapat_buton.SetActive(true);
        Back_To_Tab();
    }
    /// <summary>
    /// Rejecting changes no relations. It only restores the navigation buttons and returns to the
    /// tab view.
    /// </summary>
    public void Gelen_Teklif_Red()
    {
        back_button_Teklif.SetActive(true);
        kapat_buton.SetActive(true);
        Back_To_Tab();
    }    
    //beraber savas teklifi
    public void Beraber_Savas_Teklifine_Basildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);

        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);
        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);
        // The candidate list is rebuilt only when the player has enemies, which the joint-war
        // button already requires before it becomes interactable.
        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count > 0)
        {
            Ulkeleri_Olustur2();
        }
        // With no shared enemy, only the no-partner label is shown and the dropdown and request
        // button stay hidden.
        if (ulke_list2.Count<=0)
        {
            savasTeklifiOrtakYok.SetActive(true);           
        }
        else
        {
            dropdownAttack.SetActive(true);
            tSavasTeklifiUlke.SetActive(true);
            b_attackRequest.SetActive(true);

            // As with the war dropdown, the value is reset to 0 before the options are replaced,
            // so the initial target is the first shared enemy.
            dropdownAttack.GetComponent<Dropdown>().value = 0;
            dropdownAttack.GetComponent<Dropdown>().ClearOptions();
            dropdownAttack.GetComponent<Dropdown>().AddOptions(ulke_list2);
            savas_acilacak_ulus2 = GameObject.Find("ulus" + ulke_list2[dropdownAttack.GetComponent<Dropdown>().value]).GetComponent<ulus>();
        }
    }
    /// <summary>
    /// Collects each enemy of the player that at least one other member also lists as an enemy,
    /// provided that member holds regions and is not hostile to the player. Names are added once;
    /// for example, if the player's enemies are [A, B] and one member's enemies are [B], the list
    /// becomes [B].
    /// </summary>
    void Ulkeleri_Olustur2()
    {
        ulke_list2.Clear();
        foreach (ulus item in Tercihler.Kendi_ulusum.ulusun_dusmanlari)
        {
            for (int i=0; i< birligim_Go.GetComponent<Birlik>().uyeler.Count;i++)
            {
                if (birligim_Go.GetComponent<Birlik>().uyeler[i] != Tercihler.Kendi_ulusum && birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_bolgeleri.Count>0 &&
                    !Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i]) && birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Contains(item)
                    && !ulke_list2.Contains(item.Isim))
                {
                    ulke_list2.Add(item.Isim);
                }
            }
        }
    }
    /// <summary>
    /// Runs when the joint-war dropdown changes and maps the selected index back through ulke_list2
    /// to the nation object named "ulus" plus the name.
    /// </summary>
    public void Dropdown_Degisti_Savas_Teklifi2()
    {
        int menuIndex = dropdownAttack.GetComponent<Dropdown>().value;
        savas_acilacak_ulus2 = GameObject.Find("ulus" + ulke_list2[menuIndex]).GetComponent<ulus>();
    }
    public void Beraber_Savas_Teklifi_Yapildi()
    {
        b_savasTeklifi.gameObject.SetActive(false);
        b_fiyatTeklifi.gameObject.SetActive(false);
        b_gelenTeklif.gameObject.SetActive(false);
        b_beraberSavasTeklifi.gameObject.SetActive(false);
        dropdown.gameObject.SetActive(false);
        tSavas.SetActive(false);
        b_warRequest.SetActive(false);

        tFiyat.SetActive(false);
        b_fiyatRequest.SetActive(false);

        teklifYapiliyor.SetActive(false);
        teklifKabul.SetActive(false);
        teklifRed.SetActive(false);

        t_gelenTeklifUlke.gameObject.SetActive(false);
        gelenTeklifYok.SetActive(false);
        gelenTeklifRed.SetActive(false);
        gelenTeklifKabulEt.SetActive(false);
        dropdownAttack.SetActive(false);
        tSavasTeklifiUlke.SetActive(false);
        b_attackRequest.SetActive(false);
        savasTeklifiOrtakYok.SetActive(false);

        // Set before the wait, so the joint-war button stays disabled for the rest of the turn
        // whatever the outcome.
        Siralama.instance.birlik_bu_el_beraber_savas_teklifi_yapildimi = true;
        StartCoroutine(Beraber_Savas_Teklifi_Yapiliyor());
    }
    /// <summary>
    /// Unlike the other offers, this one has no random roll. After the four-second wait, the offer
    /// is accepted only if some qualifying member owns a region next to a region of the target and
    /// Iliski_Kontrol reports Savas between their owners.
    /// </summary>
    IEnumerator Beraber_Savas_Teklifi_Yapiliyor()
    {
        teklifYapiliyor.SetActive(true);
        yield return new WaitForSeconds(4);
        teklifYapiliyor.SetActive(false);
        beraber_attack = false;
        for (int i = 0; i < birligim_Go.GetComponent<Birlik>().uyeler.Count; i++)
        {
            if (birligim_Go.GetComponent<Birlik>().uyeler[i] != Tercihler.Kendi_ulusum
                && birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_bolgeleri.Count > 0 &&
                !Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(birligim_Go.GetComponent<Birlik>().uyeler[i])
                && birligim_Go.GetComponent<Birlik>().uyeler[i].ulusun_dusmanlari.Contains(savas_acilacak_ulus2))
            {
                // Each border pair found this way sends an expedition from the member's region
                // into the target's neighbouring region.
                foreach (bolge item in birligim_Go.GetComponent<Birlik>().uyeler[i].Ulus_Bolgeleri)
                {                              
                    foreach (bolge item2 in item.bolgenin_komsulari)
                    {
                        if (item.bolgenin_ulusu != item2.bolgenin_ulusu &&
                            item2.bolgenin_ulusu == savas_acilacak_ulus2 &&
                            item.bolgenin_ulusu.Iliski_Kontrol(item2.bolgenin_ulusu)==Diplomacy_Durum.Savas)
                        {
                            //attack
                            //-gonderilen piyadelerin yuzde 60''i

                            int piyadeSayisi = (item.GetComponent<piyade>().bolgenin_piyade_sayisi * 60) / 100;
                            // Ground forces leave at 60 percent and air and rocket units at 40
                            // percent, rounded down by integer division; for example, 25 tanks
                            // gives 1500 / 100 = 15 and 7 jets gives 280 / 100 = 2. The results
                            // are int, so the source counts are integral.
                            int tankSayisi = (item.GetComponent<tank>().bolgenin_tank_sayisi * 60) / 100;
                            int jetSayisi = (item.GetComponent<jet>().bolgenin_jet_sayisi * 40) / 100;
                            int helikopterSayisi = (item.GetComponent<helikopter>().bolgenin_helikopter_sayisi * 40) / 100;
                            int fuzeAtarSayisi = (item.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi * 40) / 100;

                            // These counts are all zero, so no ships, nuclear strike or transport
                            // planes join the expedition.
                            int tasimaGemisiSayisi = 0;
                            int nukleer = 0;
                            int nukleerTip = 0;
                            int ucakGemisiSayisi = 0;
                            int nakliyeUcagiSayisi = 0;

                            // No ships, planes or nuclear strike go with this expedition.
                            Sefer seferR = new Sefer(item, item2, piyadeSayisi, tankSayisi, fuzeAtarSayisi, helikopterSayisi, jetSayisi, tasimaGemisiSayisi,
                               item.bolgenin_ulusu, nukleer, nukleerTip, ucakGemisiSayisi, nakliyeUcagiSayisi);
                            

                            // The origin region's counts are reduced by the numbers the Sefer
                            // object reports, not by the local values passed to it, so the
                            // garrison stays in step with what the expedition actually carries.
                            item.GetComponent<piyade>().bolgenin_piyade_sayisi = item.GetComponent<piyade>().bolgenin_piyade_sayisi - seferR.Piyade_Sayisi;
                            item.GetComponent<tank>().bolgenin_tank_sayisi = item.GetComponent<tank>().bolgenin_tank_sayisi - seferR.Tank_Sayisi;
                            item.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = item.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi -
                                seferR.FuzeAtar_Sayisi;
                            item.GetComponent<helikopter>().bolgenin_helikopter_sayisi = item.GetComponent<helikopter>().bolgenin_helikopter_sayisi -
                                seferR.Helikopter_Sayisi;
                            item.GetComponent<jet>().bolgenin_jet_sayisi = item.GetComponent<jet>().bolgenin_jet_sayisi - seferR.Jet_Sayisi;
                            item.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi = item.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi -
                                seferR.TasimaGemisi_Sayisi;

                            // The expedition is stored in the origin region's bolgenin_seferleri
                            // list.
                            item.bolgenin_seferleri.Add(seferR);

                            // Each launched expedition shows the accepted banner again and marks
                            // the run as accepted.
                            Beraber_Savas_Teklifi_Kabul();
                            beraber_attack = true;
                            // The break ends only this region's neighbour loop. The region and
                            // member loops continue, so one member can send from several regions
                            // and several members can each send an expedition.
                            break;
                        }                        
                    }
                }                
            }
        }
        // No qualifying border pair was found anywhere, so the offer counts as rejected.
        if (!beraber_attack)
        {
            Beraber_Savas_Teklifi_Red();
        }
    }
    void Beraber_Savas_Teklifi_Kabul()
    {
        teklifKabul.SetActive(true);
        
    }
    void Beraber_Savas_Teklifi_Red()
    {
        teklifRed.SetActive(true);
    }
    #endregion
    #region aktif ulus

    public void Tab_AktifUlusa_Basildi()
    {
        Hepsini_Kapat();

        // Shows the nation whose turn it is in the alliance and the value of hak_sayaci beside it.
        panel_aktifulus.SetActive(true);
        t_aktifUlus.text = birligim_Go.GetComponent<Birlik>().siradaki_hak.Isim;
        t_kalanAdim.text = birligim_Go.GetComponent<Birlik>().hak_sayaci.ToString();
    }
    #endregion
    #region toplanan ve kullan
    public void Tab_Toplananlara_Basildi()
    {
        Hepsini_Kapat();

        // Shows the pooled totals waiting in the alliance, formatted like the quota tab, with the
        // dollar sign again only on money.
        panel_toplananlar.SetActive(true);
        t_toplanan_para.text = "$" + birligim_Go.GetComponent<Birlik>().biriken_toplam_para.ToString().formatStringWithDot();
        t_toplanan_tahil.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil.ToString().formatStringWithDot();
        t_toplanan_petrol.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol.ToString().formatStringWithDot();
        t_toplanan_piyade.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade.ToString().formatStringWithDot();
        t_toplanan_tank.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_tank.ToString().formatStringWithDot();
        t_toplanan_fatar.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar.ToString().formatStringWithDot();
        t_toplanan_helikopter.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter.ToString().formatStringWithDot();
        t_toplanan_jet.text = birligim_Go.GetComponent<Birlik>().biriken_toplam_jet.ToString().formatStringWithDot();
    }
    public void Tab_Kullana_Basildi()
    {
        Hepsini_Kapat();

        panel_kullan.SetActive(true);

        // Each use button is interactable only while its pool is above zero, so an empty or
        // negative pool cannot be claimed.
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_para > 0)
        {
            b_kullan_para.interactable = true;
        }
        else
        {
            b_kullan_para.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil > 0)
        {
            b_kullan_tahil.interactable = true;
        }
        else
        {
            b_kullan_tahil.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol > 0)
        {
            b_kullan_petrol.interactable = true;
        }
        else
        {
            b_kullan_petrol.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade > 0)
        {
            b_kullan_piyade.interactable = true;
        }
        else
        {
            b_kullan_piyade.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_tank > 0)
        {
            b_kullan_tank.interactable = true;
        }
        else
        {
            b_kullan_tank.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar > 0)
        {
            b_kullan_fatar.interactable = true;
        }
        else
        {
            b_kullan_fatar.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter > 0)
        {
            b_kullan_helikopter.interactable = true;
        }
        else
        {
            b_kullan_helikopter.interactable = false;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_jet > 0)
        {
            b_kullan_jet.interactable = true;
        }
        else
        {
            b_kullan_jet.interactable = false;
        }
        // The use-all button is disabled only when every one of the eight pools is zero or below.
        // A single positive pool enables it.
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_para <= 0 && birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil <= 0
            && birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol <= 0 && birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade <= 0 &&
            birligim_Go.GetComponent<Birlik>().biriken_toplam_tank <= 0 && birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar <= 0 &&
            birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter <= 0 && birligim_Go.GetComponent<Birlik>().biriken_toplam_jet <= 0)
        {
            b_kullan_all.interactable = false;
        }
        else
        {
            b_kullan_all.interactable = true;
        }
    }
    public void Kullan_Paraya_Basildi()
    {
        // Adds the money pool to the player's nation and empties it. The money display is
        // refreshed, and the tab is redrawn so the button turns off now that the pool is zero.
        Tercihler.Kendi_ulusum.ulus_money += birligim_Go.GetComponent<Birlik>().biriken_toplam_para;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_para = 0;
        panelMoney.Parayi_Guncelle();
        Tab_Kullana_Basildi();
    }
    public void Kullan_Tahila_Basildi()
    {
        // Same move for grain: the nation total grows, the pool is zeroed, and the grain display
        // is updated before the button states are recomputed.
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari += birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil = 0;
        tahil.instance.Tahil_Miktari_Guncelle();
        Tab_Kullana_Basildi();
    }
    public void Kullan_Petrola_Basildi()
    {
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari += birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol = 0;
        petrol.instance.Petrol_Miktari_Guncelle();
        Tab_Kullana_Basildi();
    }
    public void Kullan_Piyadeye_Basildi()
    {
        // Units go to the player's first region, ulusun_bolgeleri[0], which must exist. Both the
        // real count and the displayed count rise by the pool so that the two stay equal.
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<piyade>().bolgenin_piyade_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade;
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade = 0;
        Tab_Kullana_Basildi();  
    }
    public void Kullan_Tanka_Basildi()
    {
        // Tanks follow the same rule as infantry: both the real and displayed counts of the first
        // region grow before the pool is zeroed.
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<tank>().bolgenin_tank_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_tank;
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_tank;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_tank = 0;
        Tab_Kullana_Basildi();
    }
    public void Kullan_Fatara_Basildi()
    {
        // Rocket launchers are added to the first region's counts in the same way.
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar;
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar = 0;
        Tab_Kullana_Basildi();
    }
    public void Kullan_Helikoptere_Basildi()
    {
        // Helicopters are added to the first region's counts in the same way.
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<helikopter>().bolgenin_helikopter_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter;
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter = 0;
        Tab_Kullana_Basildi();
    }
    public void Kullan_Jete_Basildi()
    {
        // Jets are added to the first region's counts in the same way.
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<jet>().bolgenin_jet_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_jet;
        Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_jet;
        birligim_Go.GetComponent<Birlik>().biriken_toplam_jet = 0;
        Tab_Kullana_Basildi();
    }
    public void Kullan_All_Basildi()
    {
        // Each pool moves only when it is above zero; pools at zero or below are left untouched.
        // Units all go to the player's first region as in the single-item handlers.
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_para >0)
        {
            Tercihler.Kendi_ulusum.ulus_money += birligim_Go.GetComponent<Birlik>().biriken_toplam_para;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_para = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil >0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari += birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_tahil = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol >0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari += birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_petrol = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade >0)
        {
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<piyade>().bolgenin_piyade_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade;
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_piyade = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_tank >0)
        {
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<tank>().bolgenin_tank_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_tank;
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_tank;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_tank = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar >0)
        {
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar;
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_fatar = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter >0)
        {
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<helikopter>().bolgenin_helikopter_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter;
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_helikopter = 0;
        }
        if (birligim_Go.GetComponent<Birlik>().biriken_toplam_jet >0)
        {
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<jet>().bolgenin_jet_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_jet;
            Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += birligim_Go.GetComponent<Birlik>().biriken_toplam_jet;
            birligim_Go.GetComponent<Birlik>().biriken_toplam_jet = 0;
        }
        // The money, grain and oil displays are refreshed once after all transfers, and the tab is
        // redrawn so every use button reflects the emptied pools.
        panelMoney.Parayi_Guncelle();
        tahil.instance.Tahil_Miktari_Guncelle();
        petrol.instance.Petrol_Miktari_Guncelle();
        Tab_Kullana_Basildi();
    }
    #endregion
    #region diger butonlar
    public void Oyuna_Don()
    {
        // The tab bar is left active so the window opens on the tab view next time. The window
        // itself is then hidden and the game mode set to Oyun_Modları.Sınır.
        Hepsini_Kapat();
        panel_tab.SetActive(true);
        this.gameObject.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
    #endregion
}
