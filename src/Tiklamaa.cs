/*
 * Drives the in-game interface for the player's nation. Buttons call its public methods, which
 * show and hide panels, change the shared Oyunn.Oyun_Modu value, and change diplomacy, money and
 * resources on Tercihler.Kendi_ulusum and a chosen target. Most handlers find the target through
 * the region object whose name is stored under the PlayerPrefs key SonSecilenBolge, so that key
 * must name a live scene object with a bolge component. FlytoCountry starts play: it sets up the
 * HUD and the mode and then sets oyun_start, which Update reads to decide what Escape does.
 * Relationship scores move one step at a time, and a war declaration only goes through once the
 * score has reached eksi3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using TMPro;
using WorldMapStrategyKit;
using System.Linq;
using UnityEngine.Audio;
using KetosGames.SceneTransition;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI.Extensions;

public class Tiklamaa : MonoBehaviour
{
    /// <summary>
    /// Singleton handle. Awake sets it only on the first instance, so a second copy in the scene
    /// leaves it pointing at the first one.
    /// </summary>
    public static Tiklamaa instance;

    /// <summary>
    /// Taken from WMSK.instance in Start, so the methods that fly, lock dragging or recolor through
    /// it must run after Start.
    /// </summary>
    WMSK map;
    
    public GameObject p_loading;
    public GameObject p_sol;

    public GameObject panel_bolge_bilgi;
    public GameObject panel_nufus_bilgi;
    public GameObject panel_ordu_bilgi;

    public GameObject panel_nufus;

    public GameObject panel_sınır;
    public GameObject panel_ittifak;
    public GameObject panel_ordu;
    public GameObject panel_ordu_destek;
    public GameObject panel_destek;

    public GameObject harita;

    public GameObject panel_iliski;

    public GameObject panel_diplomasi;
    public GameObject panel_diplomacy;
    public GameObject panel_puanlar;
    public GameObject panel_oyun_skorlari;

    public Button button_savas_baslat;
    public Button button_dost_ol;
    public Button button_ateskes;

    public GameObject flytoCountry; //ulkemi goruntule devam et butonu
    public GameObject panel_sirayla_oynat;

    public GameObject panel_casus_sonuc;
    public GameObject panel_casus_sonuc_resource;
    public Text ulusPara;

    public GameObject p_pause;
    public GameObject panel_duraklama;

    private Toggle toggle;
    public GameObject toggleButton;

    public GameObject p_fly;
    public GameObject p_tutorial;

    public GameObject p_nuclear;
    public GameObject p_nuclearUp;
    /// <summary>
    /// Scene name cached in Start. FlytoCountry compares it with "Tutorial" to switch into the
    /// tutorial flow and to skip the Elmas check.
    /// </summary>
    string active_scene;
    public Text nukleer_sayisi_text;


    public GameObject p_money;

    public GameObject p_upgrade;
    
    public GameObject p_haber;
    public GameObject p_oyunBilgi;
    public GameObject p_oyunBil;
    public GameObject p_casus_gonder;
    public Button Casus_askeri;
    public Button Casus_resource;
    
    public GameObject p_hibeleri_topla;
    public GameObject p_my_diplomasi;
    public GameObject p_my_diplomasi_cevap;

    public GameObject p_h_memnuniyet;
    public GameObject p_h_memnuniyet_bilgi;
    public GameObject p_o_memnuniyet;
    public GameObject p_o_memnuniyet_bilgi;

    public GameObject p_ayarlar;
    public GameObject p_uretim;
    public GameObject p_uretim_panel;
    public GameObject p_fabrika;
    public GameObject p_banka;
    
    public GameObject p_banka_genel;
    public GameObject button_sol_ac_kapa;
    
    public GameObject p_toplu_bilgi;
    public GameObject p_ust;

    public GameObject p_hibe_yap;
    public Text t_targetUlus;
    public Text t_hibemiktari;
    public Text t_maxHibe;
    public Button hibe_button;
    /// <summary>
    /// Grant amount chosen on the slider. It is reset to 1001 each time the grant panel opens and
    /// rewritten by HibeChange.
    /// </summary>
    int hibe_mik;
    /// <summary>
    /// Grant ceiling: a third of the player's money, or a thousandth in sandbox games (integer
    /// division, so it rounds down).
    /// </summary>
    int max_hibe;
    public Slider hibe_slider;

    /// <summary>
    /// Nation that receives the grant. It is set when the grant panel opens and read by Hibeyi_Yap.
    /// </summary>
    ulus target;
    
    
    public GameObject t_demir;
    public GameObject t_bakir;
    public GameObject t_elmas;
    public GameObject t_para;
    
    public GameObject p_altin_yap;
    public Text t_altinmiktari;
    public Text t_maxAltin;
    public Button altin_button;
    /// <summary>
    /// Kasam units to trade for money. Each unit is worth 500000, and the ceiling is the Kasam
    /// preference.
    /// </summary>
    int altin_mik;
    int max_altin;
    public Text para_mik;
    public Slider altin_slider;

    public Button change_Buton;

    public Text t_altinmiktari_demir;
    public Text t_maxAltin_demir;
    public Button altin_button_demir;
    /// <summary>
    /// Kasam units to trade for demir, at 200 demir per unit.
    /// </summary>
    int altin_mik_demir;
    int max_altin_demir;
    public Text para_mik_demir;
    public Slider altin_slider_demir;

    public Button change_Buton_demir;

    public Text t_altinmiktari_bakir;
    public Text t_maxAltin_bakir;
    public Button altin_button_bakir;
    /// <summary>
    /// Kasam units to trade for bakir, at 300 per unit.
    /// </summary>
    int altin_mik_bakir;
    int max_altin_bakir;
    public Text para_mik_bakir;
    public Slider altin_slider_bakir;

    public Button change_Buton_bakir;

    public Text t_altinmiktari_elmas;
    public Text t_maxAltin_elmas;
    public Button altin_button_elmas;
    /// <summary>
    /// Kasam units to trade for elmas, at 100 per unit.
    /// </summary>
    int altin_mik_elmas;
    int max_altin_elmas;
    public Text para_mik_elmas;
    public Slider altin_slider_elmas;

    public Button change_Buton_elmas;

    public GameObject p_savasaCagri;
    public GameObject p_dusmanlaBaris;
    public GameObject p_sabotaj;

    public GameObject p_Bagimsizlik;
    public Text t_hedef_ulke;
    /// <summary>
    /// Set by Bagimsizlik_Ver_Tiklandi from the object named "ulus" plus the SonSecilenBolgem
    /// region name, and read by Bagimsizligi_Ver.
    /// </summary>
    ulus bagimsizlikVerilecekUlus;
    /// <summary>
    /// Region named by SonSecilenBolgem. Bagimsizligi_Ver hands this region to
    /// bagimsizlikVerilecekUlus.
    /// </summary>
    bolge secilen_bolge;

    public GameObject p_Birlik;

    Vector2 planeLocation;

    string nufus;
    TextMesh tm;

    /// <summary>
    /// False from Start until FlytoCountry finishes. Update uses it to choose between the pause
    /// menu and the main menu.
    /// </summary>
    public bool oyun_start;

    public Button b_festival;

    public GameObject festival_duzenlendi;
    public GameObject festival_fiyat;
    public GameObject festival_text;

    public GameObject p_madenler;

    public GameObject p_diplomasi_puanlama;
    
    public GameObject iliski_kotulesiyor;

    /// <summary>
    /// For a new game FlytoCountry sets this from CustomSenaryo. For a loaded game the field keeps
    /// its current value, and that value decides whether Bayraklar is rewritten.
    /// </summary>
    public bool custom_modmu;
    


    void Awake()
    {
        // Awake runs before any Start, so other scripts can already reach Tiklamaa.instance in
        // their own Start methods.
        if (instance == null)
        {
            instance = this;
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        active_scene = SceneManager.GetActiveScene().name;

        map = WMSK.instance;

        toggle = toggleButton.GetComponent<Toggle>();
        // PlayerPrefs.GetInt returns 0 for a missing key, so the music toggle starts off until
        // Music is stored as 1.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            toggle.isOn = true;
        }
        else
        {
            toggle.isOn = false;
        }

        // Until FlytoCountry sets this to true, Escape leads to AnaMenu.
        oyun_start = false;

    }

    // Update is called once per frame
    void Update()
    {
        
        // GetKeyDown is true only on the frame the key goes down, so holding Escape triggers only
        // once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (oyun_start) //Oyun basladiginda pause menu sonra ana menu icin.
            {
                Pause_Tiklandi();
            }
            else
            {
                AnaMenu();
            }
        }
    }

    public void Birlik_Ac()
    {
        p_Birlik.SetActive(true);
    }

    public void Diplomasi_Puanlama_Ac()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.DiplomacyPuan;
    }

    /// <summary>
    /// Each mode switch first hides the region, population and army panels, so no info panel from
    /// the previous mode stays open. It then sets the shared Oyun_Modu.
    /// </summary>
    public void Nufus_moduna_gec()
    {
        panel_bolge_bilgi.SetActive(false);
        panel_nufus_bilgi.SetActive(false);
        panel_ordu.SetActive(false);

        Oyunn.Oyun_Modu = Oyun_Modları.Nufus; 
    }

    public void Sinir_moduna_gec()
    {
        panel_bolge_bilgi.SetActive(false);
        panel_nufus_bilgi.SetActive(false);
        panel_ordu.SetActive(false);

        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    public void Diplomasi_moduna_gec()
    {
        panel_bolge_bilgi.SetActive(false);
        panel_nufus_bilgi.SetActive(false);
        panel_ordu.SetActive(false);

        Oyunn.Oyun_Modu = Oyun_Modları.Diplomasi;
    }

    public void Puanlama_moduna_gec()
    {
        panel_bolge_bilgi.SetActive(false);
        panel_nufus_bilgi.SetActive(false);
        panel_ordu.SetActive(false);
        // Unlike the other mode switches, this one also opens the score panel.
        panel_oyun_skorlari.SetActive(true);

        Oyunn.Oyun_Modu = Oyun_Modları.Puanlama;
    }

    public void Destek_Butonuna_Basildi()
    {
        // Sets Destek mode and opens the panel first, then lets panelDestek.instance run its own
        // handler on the now-active panel.
        Oyunn.Oyun_Modu = Oyun_Modları.Destek;
        panel_destek.SetActive(true);
        panelDestek.instance.Destek_Butonuna_Basildi();
    }

    public void Ordu_Bilgi_Ac()
    {
        // Locks map dragging and hides the top bar and the region panel before showing the army
        // panel. panelOrduBilgi then fills that panel for the region.
        map.allowUserDrag = false;

        p_fly.SetActive(false);
        p_pause.SetActive(false);
        panel_diplomasi.SetActive(false);
        panel_nufus.SetActive(false);
        panel_ittifak.SetActive(false);
        panel_sınır.SetActive(false);
        panel_ordu.SetActive(false);

        panel_bolge_bilgi.SetActive(false);

        panel_ordu_bilgi.SetActive(true);

        panelOrduBilgi.instance.Bolgenin_Ordusunu_Goster();
    }

    public void Ordu_Bilgi_Kapat()
    {
        // Returns to Sınır mode and brings back the top bar. panel_ittifak and panel_ordu stay
        // hidden.
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;

        p_pause.SetActive(true);

        panel_diplomasi.SetActive(true);
        panel_nufus.SetActive(true);
        panel_ittifak.SetActive(false);
        panel_sınır.SetActive(true);
        panel_ordu.SetActive(false);

        panel_ordu_bilgi.SetActive(false);

        p_fly.SetActive(true);
    }

    public void iliski_Paneli_Ac()
    {
        // Clears the top bar and the region panel, opens the relations panel, and has
        // panelIliskiDurumu load its data into it.
        UstPanelleriKapat();

        panel_bolge_bilgi.SetActive(false);

        panel_iliski.SetActive(true);
        panelIliskiDurumu.instance.Bilgileri_Cek();
    }


    /// <summary>
    /// Hides the top-bar panels together with the pause and fly buttons. iliski_Paneli_Ac relies on
    /// it.
    /// </summary>
    public void UstPanelleriKapat()
    {
        panel_nufus.SetActive(false);
        panel_ittifak.SetActive(false);
        panel_sınır.SetActive(false);
        panel_ordu.SetActive(false);
        panel_diplomasi.SetActive(false);
        p_pause.SetActive(false);
        p_fly.SetActive(false);
    }

    public void BilgiPanelleriKapat()
    {
        panel_bolge_bilgi.SetActive(false);
        panel_nufus_bilgi.SetActive(false);
        panel_ordu_bilgi.SetActive(false);
    }

    public void Sonraki_Sira()
    {
        // Ends the player's turn from the UI: hides the turn panel, shows the loading panel and
        // sets Sira mode.
        panel_sirayla_oynat.SetActive(false);

        p_loading.SetActive(true);
        Oyunn.Oyun_Modu = Oyun_Modları.Sira;
    }


    /// <summary>
    /// Raises the pair's score one step toward arti3. The step is chosen by kim's view of kiminle,
    /// and the new value is written to both sides, so both views match afterward. Example: kim sees
    /// kiminle as eksi1, so both become notr. At arti3 no branch matches and nothing changes.
    /// </summary>
    public void Ulkeler_Arasi_Puan_Yukselt(ulus kim, ulus kiminle)
    {
        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi3)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi2 );
            kiminle.Iliski_Duzeltme_Puan( kim, Diplomacy_Puan.eksi2);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi1);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.notr);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.notr);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.notr)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti1);
            kiminle.Iliski_Duzeltme_Puan( kim,  Diplomacy_Puan.arti1);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti2);
            kiminle.Iliski_Duzeltme_Puan( kim, Diplomacy_Puan.arti2);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle,Diplomacy_Puan.arti3);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti3);
            return;
        }
    }

    /// <summary>
    /// Mirror of the raise: lowers the score one step toward eksi3 and writes it to both sides.
    /// eksi3 is the floor and returns at once. Example: arti1 becomes notr for both.
    /// </summary>
    public void Ulkeler_Arasi_Puan_Dusur(ulus kim, ulus kiminle)
    {
        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi3)
        {
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi3);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi3);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi2);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi2);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.notr)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi1);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.notr);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.notr);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti1);
            return;
        }

        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti3)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti2);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti2);
            return;
        }
    }

    public void Dostluk_istegi_yolla()
    {
        
        // The target is the owner of the region object named by SonSecilenBolge. The target joins
        // dostluk_yapilabilecekler, and the friendship and war buttons are disabled so the request
        // can't be repeated.
        ulus target = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        Tercihler.Kendi_ulusum.dostluk_yapilabilecekler.Add(target);
        button_dost_ol.interactable = false;
        button_savas_baslat.interactable = false;

        // If the target has a pending incoming diplomacy entry, the request settles at once. Both
        // sides get Baris and join each other's dostlar, both drop out of each other's candidate
        // and enemy lists, and the entry is removed.
        for (int i = 0; i < GelenDiplomasiler.instance.gelendiplomasi_listesi.Count; i++)
        {
            if (GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim == target)
            {
                Tercihler.Kendi_ulusum.Iliski_Duzeltme(target, Diplomacy_Durum.Baris);
                target.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

                // The Contains checks keep each nation listed at most once in dostlar.
                if (!Tercihler.Kendi_ulusum.dostlar.Contains(target))
                {
                    Tercihler.Kendi_ulusum.dostlar.Add(target);
                }

                if (!target.dostlar.Contains(Tercihler.Kendi_ulusum))
                {
                    target.dostlar.Add(Tercihler.Kendi_ulusum);
                }

                if (Tercihler.Kendi_ulusum.dostluk_yapilabilecekler.Contains(target))
                {
                    Tercihler.Kendi_ulusum.dostluk_yapilabilecekler.Remove(target);
                }

                if (target.dostluk_yapilabilecekler.Contains(Tercihler.Kendi_ulusum))
                {
                    target.dostluk_yapilabilecekler.Remove(Tercihler.Kendi_ulusum);
                }

                if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(target))
                {
                    Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(target);
                }

                if (target.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
                {
                    target.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
                }

                GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(i);
            }
        }
    }

    public void Ateskes_Teklif_Et()
    {
        // Records a ceasefire offer to the selected owner and disables the ceasefire and war
        // buttons.
        ulus target = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        Tercihler.Kendi_ulusum.ateskes_teklif_edilenler.Add(target);
        button_ateskes.interactable = false;
        button_savas_baslat.interactable = false;

        for (int i = 0; i < GelenDiplomasiler.instance.gelendiplomasi_listesi.Count; i++)
        {
            // If the target already has a pending incoming entry, the ceasefire starts now. Both
            // sides get Ateskes, a news item is added for each side, an AteskesList entry with the
            // value 7 is stored, and the entry is removed.
            if (GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim == target)
            {
                Tercihler.Kendi_ulusum.Iliski_Duzeltme(target, Diplomacy_Durum.Ateskes);
                target.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Ateskes);

                // Two news items, one from each side's view, with the parties swapped.
                Haber_Diplomasi h = new Haber_Diplomasi(Tercihler.Kendi_ulusum, GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim, 0);
                Haberler.instance.haberler_diplomasi.Add(h);

                Haber_Diplomasi hb = new Haber_Diplomasi(GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim, Tercihler.Kendi_ulusum, 0);
                Haberler.instance.haberler_diplomasi.Add(hb);

                AteskesList veri = new AteskesList(Tercihler.Kendi_ulusum, GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim, 7);
                Ateskesler.instance.ateskes_listesi.Add(veri);

                GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(i);
            }
        }

    }

    public void Savas_ilan_et()
    {
        // War goes through only when the player's score toward the target is already eksi3. Any
        // higher score is instead lowered one step and a warning is shown. Example: from notr, the
        // first three calls lower the score to eksi1, eksi2 and eksi3, and the fourth call
        // declares war.
        ulus target = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;

        if (Tercihler.Kendi_ulusum.Iliski_Kontrol_Puan(target) == Diplomacy_Puan.eksi3)
        {
            // Both sides are set to Savas, as every other war in the game does.
            Tercihler.Kendi_ulusum.Iliski_Duzeltme(target, Diplomacy_Durum.Savas);
            target.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Savas);
            button_savas_baslat.interactable = false;
            button_dost_ol.interactable = false;

            // Pending incoming entries from the new enemy are dropped.
            for (int i = 0; i < GelenDiplomasiler.instance.gelendiplomasi_listesi.Count; i++)
            {
                if (GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim == target)
                {
                    GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(i);
                }
            }

            // The player's lists are updated with Contains checks. The target's side goes through
            // its own Dusman_Ekle.
            if (!Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(target))
            {
                Tercihler.Kendi_ulusum.ulusun_dusmanlari.Add(target);
            }

            if (Tercihler.Kendi_ulusum.dostlar.Contains(target))
            {
                Tercihler.Kendi_ulusum.dostlar.Remove(target);
            }
            target.Dusman_Ekle(Tercihler.Kendi_ulusum);
            target.dostlar.Remove(Tercihler.Kendi_ulusum);

            // Declaring war lowers satisfaction through memnuniyet and adds a news item with the
            // value -1.
            memnuniyet.instance.Halk_Bes_Puan_Azalt();

            Haber_Diplomasi h = new Haber_Diplomasi(Tercihler.Kendi_ulusum, target, -1);
            Haberler.instance.haberler_diplomasi.Add(h);
        }
        else
        {
            // The coroutine only toggles iliski_kotulesiyor, so starting it before the score drop
            // has no effect on the score.
            StartCoroutine(Iliski_Kotulesiyor());
            Ulkeler_Arasi_Puan_Dusur(Tercihler.Kendi_ulusum, target);
        }

    }

    /// <summary>
    /// Shows the worsening notice for 2 seconds after a 0.01 second delay. Overlapping calls share
    /// one object, so the earliest hide ends the notice.
    /// </summary>
    IEnumerator Iliski_Kotulesiyor()
    {
        yield return new WaitForSeconds(0.01f);

        iliski_kotulesiyor.SetActive(true);
        yield return new WaitForSeconds(2f);

        iliski_kotulesiyor.SetActive(false);
    }


    public void Tekrar_Oyna()
    {
        // Reloads the Game scene through the scene transition loader, which restarts the match.
        SceneLoader.LoadScene("Game");
    }


    public void Continue_Game()
    {
        // Reopens the HUD panels that Pause_Tiklandi hid, closes the pause panel and returns to
        // Sınır mode.
        panel_sınır.SetActive(true);
        panel_nufus.SetActive(true);
        panel_ordu.SetActive(true);
        panel_diplomacy.SetActive(true);
        panel_puanlar.SetActive(true);
        panel_sirayla_oynat.SetActive(true);
        p_pause.SetActive(true);
        panel_duraklama.SetActive(false);
        p_fly.SetActive(true);

        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }



    public void AnaMenu()
    {
        // Destroys every object tagged Player. Then, if the Reklam preference is 1, it starts an
        // ad before loading Main.
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject go in gameObjects)
        {
            Destroy(go.gameObject);
        }

        if (PlayerPrefs.GetInt("Reklam") == 1)
        {
            Reklamlar();
        }

        SceneLoader.LoadScene("Main");

    }

    void Reklamlar()
    {
        // Asks EasyAds about Unity Ads availability, then asks it to show a video ad.
        EasyAds.Instance._isUnityAdsAvailable();
        EasyAds.Instance._showUnityAdsVideoAd();
    }


    public void MusicChange()
    {
        // Stores the toggle state as 1 or 0 under Music, the key Start reads, then lets
        // MusicPlayer apply it.
        if (toggle.isOn)
        {
            PlayerPrefs.SetInt("Music", 1);
        }else
            {
                PlayerPrefs.SetInt("Music", 0);
            }

        MusicPlayer.instance.Music_Control();
    }

    public void FlytoCountry() //ulkeme git
    {
        // The camera target is the first entry of ulusun_bolgeleri, so the player's nation needs
        // at least one region. The third FlyToCountry argument grows with Guc: 0.05 up to 400000,
        // 0.1 up to 1300000, and 0.17 above that. Example: Guc 500000 uses 0.1.
        if (Tercihler.Kendi_ulusum.Guc <= 400000)
        {
            map.FlyToCountry(Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].name, 2f, 0.05f);
        }
        else if (Tercihler.Kendi_ulusum.Guc > 400000 && Tercihler.Kendi_ulusum.Guc <= 1300000 )
        {
            map.FlyToCountry(Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].name, 2f, 0.1f);
        }
        else
        {
            map.FlyToCountry(Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].name, 2f, 0.17f);
        }
        
        
        // Blinks the same region green and black to mark the player's country on the map.
        map.BlinkCountry(Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].name, Color.green, Color.black, 3f, 0.2f);

        Debug.Log("Loadddan : "+ PlayerPrefs.GetInt("LoaddanGeliyor"));

        // Three setups follow. CustomSenaryo 0 is a standard game: HUD shown, Sınır mode. A custom
        // game that is not loaded from a save gets the HUD hidden and Editor mode. A loaded custom
        // game gets the HUD shown and Sınır mode. All three refresh tahil and petrol and show the
        // nuclear count.
        if (PlayerPrefs.GetInt("CustomSenaryo") == 0)
        {
            flytoCountry.SetActive(false);
            panel_nufus.SetActive(true);
            panel_sınır.SetActive(true);
            panel_diplomacy.SetActive(true);
            panel_puanlar.SetActive(true);
            panel_sirayla_oynat.SetActive(true);
            p_pause.SetActive(true);
            p_fly.SetActive(true);
            p_nuclear.SetActive(true);
            p_haber.SetActive(true);
            p_oyunBil.SetActive(true);
            p_sol.SetActive(true);
            p_ust.SetActive(true);

            tahil.instance.Tahil_Miktari_Guncelle();
            petrol.instance.Petrol_Miktari_Guncelle();

            p_nuclearUp.SetActive(false);
            nukleer_sayisi_text.text = "" + Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi;

            Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
        }
        else if(PlayerPrefs.GetInt("LoaddanGeliyor") == 0) //customsenaryo != 0  yani custom game dan gelince yapilcaklar.
        {
            flytoCountry.SetActive(false);
            panel_nufus.SetActive(false);
            panel_sınır.SetActive(false);
            panel_diplomacy.SetActive(false);
            panel_puanlar.SetActive(false);
            panel_sirayla_oynat.SetActive(false);
            p_pause.SetActive(false);
            p_fly.SetActive(false);
            p_nuclear.SetActive(false);
            p_haber.SetActive(false);
            p_oyunBil.SetActive(false);
            p_sol.SetActive(false);
            p_ust.SetActive(false);

            tahil.instance.Tahil_Miktari_Guncelle();
            petrol.instance.Petrol_Miktari_Guncelle();

            p_nuclearUp.SetActive(false);
            nukleer_sayisi_text.text = "" + Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi;

            Oyunn.Oyun_Modu = Oyun_Modları.Editor;
        }
        else //Eger Loadden geciliyorsa burada ayarlanacak.
        {
            flytoCountry.SetActive(false);
            panel_nufus.SetActive(true);
            panel_sınır.SetActive(true);
            panel_diplomacy.SetActive(true);
            panel_puanlar.SetActive(true);
            panel_sirayla_oynat.SetActive(true);
            p_pause.SetActive(true);
            p_fly.SetActive(true);
            p_nuclear.SetActive(true);
            p_haber.SetActive(true);
            p_oyunBil.SetActive(true);
            p_sol.SetActive(true);
            p_ust.SetActive(true);

            tahil.instance.Tahil_Miktari_Guncelle();
            petrol.instance.Petrol_Miktari_Guncelle();

            p_nuclearUp.SetActive(false);
            nukleer_sayisi_text.text = "" + Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi;

            Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
        }


        // Tutorial scenes skip the Elmas check. They also overwrite whichever mode was set above
        // with Tutorial and start the tutorial's first step.
        if(active_scene != "Tutorial")
        {
            Elmas.instance.Elmas_Sayisi_Kontrol();
        }

        if(active_scene == "Tutorial") //egitim modu ise
        {
            p_tutorial.SetActive(true);
            Oyunn.Oyun_Modu = Oyun_Modları.Tutorial;
            tutorial.instance.ilk_Adim();
        }


        // Sandbox gives a new game 200000000 * 10 = 2000000000 money, close to int's maximum of
        // 2147483647. A loaded game keeps its saved money.
        if(PlayerPrefs.GetInt("Sandbox") == 1 && PlayerPrefs.GetInt("LoaddanGeliyor") == 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 200000000 * 10;
            Tercihler.Kendi_ulusum.sandbox_durum = 1;
            panelMoney.Parayi_Guncelle();
        }

        // Play counts as started from here, so Escape now opens the pause menu.
        oyun_start = true;

       
        // For a new game, custom_modmu comes from CustomSenaryo. For a loaded game, the current
        // field value is used. In custom mode, a Bayraklar value of 1 is replaced with 3.
        if (PlayerPrefs.GetInt("LoaddanGeliyor") == 0)
        {
            int kontrol = PlayerPrefs.GetInt("CustomSenaryo");
            if (kontrol == 0)
            {
                custom_modmu = false;
            }
            else
            {
                custom_modmu = true;
                if (PlayerPrefs.GetInt("Bayraklar") == 1)
                {
                    PlayerPrefs.SetInt("Bayraklar", 3);
                }
            }

        }
        else
        {
            if (custom_modmu)
            {
                if (PlayerPrefs.GetInt("Bayraklar") == 1)
                {
                    PlayerPrefs.SetInt("Bayraklar", 3);
                }
            }

        }


        Debug.Log("custom modmu : "+ custom_modmu);
    }


    public void Fly_To_My_Country()
    {
        map.FlyToCountry(Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].name, 2f, 0.1f);
    }

    public void Casus_Gonder()
    {
        // Enters Casus mode. Both spy options are enabled only when the player holds at least 1000
        // money.
        Oyunn.Oyun_Modu = Oyun_Modları.Casus;

        if (Tercihler.Kendi_ulusum.ulus_money >= 1000)
        {
            Casus_askeri.interactable = true;
            Casus_resource.interactable = true;
        }
        else
        {
            Casus_askeri.interactable = false;
            Casus_resource.interactable = false;
        }
    }

    public void Casusluk_Askeri()
    {
        // Swaps the choice panel for the military result panel, fills it through CasusSonuc and
        // sets CountrySelector's casus_Gonder_bu_el_tiklandimi flag.
        p_casus_gonder.SetActive(false);
        panel_casus_sonuc.SetActive(true);
        CasusSonuc.instance.SonuclariGetir_Askeri();
        CountrySelector.instance.casus_Gonder_bu_el_tiklandimi = true;
    }

    public void Casusluk_Resource()
    {
        // Same flow as the military option, but for the resource result panel.
        p_casus_gonder.SetActive(false);
        panel_casus_sonuc_resource.SetActive(true);
        casusSonuclariKaynak.instance.SonuclariGetir_Resource();
        CountrySelector.instance.casus_Gonder_bu_el_tiklandimi = true;
    }

    public void Casus_Paneli_Kapat()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    public void Pause_Tiklandi() //pause tusuna tiklayinca kapatma komutlari.
    {
        // Enters Bilgi mode, hides every HUD, economy and nuclear panel, shows the pause panel,
        // then calls Resolution.instance.Yukseklik_Bulut_Kontrol.
        Oyunn.Oyun_Modu = Oyun_Modları.Bilgi;

        p_pause.SetActive(false);
        panel_sınır.SetActive(false);
        panel_nufus.SetActive(false);
        panel_ordu.SetActive(false);
        panel_diplomacy.SetActive(false);
        panel_puanlar.SetActive(false);
        panel_sirayla_oynat.SetActive(false);
        p_fly.SetActive(false);
        p_nuclear.SetActive(false);
        p_nuclearUp.SetActive(false);
        p_money.SetActive(false);
        p_ayarlar.SetActive(false);
        p_uretim.SetActive(false);
        p_uretim_panel.SetActive(false);
        p_fabrika.SetActive(false);
        p_banka.SetActive(false);
        p_banka_genel.SetActive(false);
        panel_duraklama.SetActive(true);
        p_sol.SetActive(false);

        Resolution.instance.Yukseklik_Bulut_Kontrol();
    }

    public void Bilgi_Tiklandi()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.OyunBilgi;
    }

    public void Haberler_Tiklandi()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Haber;
    }

    public void Hibeleri_Topla() // Muttefiklere hibe toplama tusu
    {
        // Locks map dragging and closes the left-side and economy panels before opening the
        // grant-collection panel, so only that side panel is visible.
        map.allowUserDrag = false;
        p_sol.SetActive(false);
        p_fabrika.SetActive(false);
        p_banka.SetActive(false);
        p_banka_genel.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        p_uretim.SetActive(false);
        p_ayarlar.SetActive(false);
        p_my_diplomasi.SetActive(false);
        p_hibeleri_topla.SetActive(true);
    }

    public void My_Diplomasiler() //Diplomasi tekliflerinin listelendigi panel icin. 
    {
        // Same closing pattern as Hibeleri_Topla, then opens the diplomacy reply panel and lets
        // diplomasiCevapla fill it.
        map.allowUserDrag = false;
        p_sol.SetActive(false);
        p_ayarlar.SetActive(false);
        p_uretim.SetActive(false);
        p_fabrika.SetActive(false);
        p_banka.SetActive(false);
        p_banka_genel.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        p_hibeleri_topla.SetActive(false);
        p_my_diplomasi.SetActive(false);
        p_my_diplomasi_cevap.SetActive(true);

        diplomasiCevapla.instance.Kontrol_Et();
    }

    public void Halk_Memnuniyet_Bilgi_Ac()
    {
        map.allowUserDrag = false;

        // Resets the festival view (done message hidden; text, price and button shown), because
        // Festival_Duzenleniyor leaves it in the done state.
        festival_duzenlendi.SetActive(false);
        festival_text.SetActive(true);
        festival_fiyat.SetActive(true);
        b_festival.gameObject.SetActive(true);
        
        p_sol.SetActive(false);
        p_fabrika.SetActive(false);
        p_banka.SetActive(false);
        p_banka_genel.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        p_uretim.SetActive(false);
        p_ayarlar.SetActive(false);
        p_hibeleri_topla.SetActive(false);
        p_my_diplomasi.SetActive(false);
        p_h_memnuniyet_bilgi.SetActive(true);

        // The button is enabled only if money is at least 400000. Festivali_Duzenle deducts the
        // same 400000, so the two numbers must change together.
        int para = Tercihler.Kendi_ulusum.ulus_money;
        int fiyat = 400000;

        if(para >= fiyat)
        {
            b_festival.interactable = true;
        }
        else{
            b_festival.interactable = false;
        }
    }

    public void Festivali_Duzenle()
    {
        // Pays the festival cost and refreshes the money display before the satisfaction increase
        // and the confirmation sequence.
        Tercihler.Kendi_ulusum.ulus_money -= 400000;
        panelMoney.Parayi_Guncelle();

        // Satisfaction rises by 10 points, capped at 100, and the regions' income follows.
        // Example: 95 becomes 100, not 105.
        memnuniyet.instance.Halk_On_Puan_Yukselt();

        StartCoroutine(Festival_Duzenleniyor());
    }

    IEnumerator Festival_Duzenleniyor()
    {
        // After 0.5 seconds the done message replaces the offer. Two seconds later the panel
        // closes, which also returns to Sınır mode.
        yield return new WaitForSeconds(0.5f);

        festival_duzenlendi.SetActive(true);
        festival_text.SetActive(false);
        festival_fiyat.SetActive(false);
        b_festival.gameObject.SetActive(false);


        yield return new WaitForSeconds(2f);

        Halk_Memnuniyet_Bilgi_Kapat();

    }


    public void Madenleri_Ac()
    {
        // Opens the mines panel and switches it to its mines tab through madenler.instance.
        p_madenler.SetActive(true);
        madenler.instance.Tab_Madenler();
    }



    public void Halk_Memnuniyet_Bilgi_Kapat()
    {
        p_h_memnuniyet_bilgi.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    public void Ordu_Memnuniyet_Bilgi_Ac()
    {
        map.allowUserDrag = false;
        p_sol.SetActive(false);
        p_fabrika.SetActive(false);
        p_banka.SetActive(false);
        p_banka_genel.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        p_ayarlar.SetActive(false);
        p_hibeleri_topla.SetActive(false);
        p_my_diplomasi.SetActive(false);
        p_o_memnuniyet_bilgi.SetActive(true);
        p_uretim.SetActive(false);
    }

    public void Ordu_Memnuniyet_Bilgi_Kapat()
    {
        p_o_memnuniyet_bilgi.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    public void Ayarlari_Ac()
    {
        // The settings, production and bank handlers only set a mode and call into their own
        // scripts. None of them activates a panel here.
        Oyunn.Oyun_Modu = Oyun_Modları.Ayarlar;
        OzelliklerGenel.instance.showGUI = true;
    }

    public void Uretim_Menusu_Ac()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Uretim;
        tahil.instance.Para_Kontrol();
    }

    public void Banka_Geneli_Ac()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Banka;
        banka.instance.Tab_Paneli_Ac();
    }

    public void Ac_Kapa()
    {
        // Flips the left panel using its own activeSelf, so each call reverses the last one.
        p_sol.SetActive(!p_sol.activeSelf);
    }

    public void Toplu_Bilgilerimi_Ac()
    {
        // Shows the summary panel, then has genelbilgiler refresh its contents.
        p_toplu_bilgi.SetActive(true);
        genelbilgiler.instance.Guncelle();
    }

    public void Toplu_Bilgilerimi_Kapat()
    {
        p_toplu_bilgi.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    public void Hibeye_Tiklandi()
    {
        p_hibe_yap.SetActive(true);
        // Opens the grant panel for the selected region's owner. Example: with 900000 money the
        // ceiling is 300000. In sandbox, 2000000000 gives a ceiling of 2000000. The slider starts
        // at 1001, which is also its minimum.
        target = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        t_targetUlus.text = target.Isim;

        if (Tercihler.Kendi_ulusum.sandbox_durum != 1)
        {
            max_hibe = Tercihler.Kendi_ulusum.ulus_money / 3;
        }
        else
        {
            max_hibe = Tercihler.Kendi_ulusum.ulus_money / 1000;
        }

        t_maxHibe.text = "$ " + ExtensionMethod.formatStringWithDot(max_hibe.ToString());
        hibe_mik = 1001;
        t_hibemiktari.text = "$ " + ExtensionMethod.formatStringWithDot(hibe_mik.ToString());
        hibe_slider.minValue = hibe_mik;
        hibe_slider.maxValue = max_hibe;
    }

    public void Hibeye_Tiklandi_Muttefik(ulus kim)
    {
        // Same setup as Hibeye_Tiklandi, but for a nation passed in directly instead of the
        // selected region's owner.
        p_hibe_yap.SetActive(true);
        target = kim;
        t_targetUlus.text = target.Isim;

        if (Tercihler.Kendi_ulusum.sandbox_durum != 1)
        {
            max_hibe = Tercihler.Kendi_ulusum.ulus_money / 3;
        }
        else
        {
            max_hibe = Tercihler.Kendi_ulusum.ulus_money / 1000;
        }
        t_maxHibe.text = "$ " + ExtensionMethod.formatStringWithDot(max_hibe.ToString());
        hibe_mik = 1001;
        t_hibemiktari.text = "$ " + ExtensionMethod.formatStringWithDot(hibe_mik.ToString());
        hibe_slider.minValue = hibe_mik;
        hibe_slider.maxValue = max_hibe;
    }

    public void HibeChange()
    {
        // Shows the slider value and stores it through Convert.ToInt32, which rounds a fractional
        // value to an int.
        t_hibemiktari.text = "$ " + ExtensionMethod.formatStringWithDot(hibe_slider.value.ToString());
        hibe_mik = System.Convert.ToInt32(hibe_slider.value);
    }

    public void Hibeyi_Yap()
    {
        // Grants over 500000 also raise the pair's score one step. Example: 600000 moves notr to
        // arti1 for both sides.
        if(hibe_mik > 500000){
            Ulkeler_Arasi_Puan_Yukselt(Tercihler.Kendi_ulusum, target);
        }

        // Money moves from the player to the target. If the player's balance falls below zero, it
        // is set to 1000.
        target.ulus_money += hibe_mik;

        Tercihler.Kendi_ulusum.ulus_money -= hibe_mik;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }

        // A positive ulusun_hibe_almadigi_el_sayisi on the target drops by one per grant and never
        // goes below zero here.
        if (target.ulusun_hibe_almadigi_el_sayisi > 0)
        {
            target.ulusun_hibe_almadigi_el_sayisi -= 1;
        }

        panelMoney.Parayi_Guncelle();
        Hibeyi_Kapat();
    }

    public void Hibeyi_Kapat()
    {
        p_hibe_yap.SetActive(false);
    }

    public void Altina_Tiklandi()
    {
        // Opens the exchange panel on the money tab. The ceiling is the current Kasam preference
        // (0 if unset), and the trade button stays off until the slider moves above 0.
        p_altin_yap.SetActive(true);

        t_para.SetActive(true);
        t_demir.SetActive(false);
        t_bakir.SetActive(false);
        t_elmas.SetActive(false);

        max_altin = PlayerPrefs.GetInt("Kasam");

        t_maxAltin.text = ExtensionMethod.formatStringWithDot(max_altin.ToString());
        altin_mik = 0;
        t_altinmiktari.text = ExtensionMethod.formatStringWithDot(altin_mik.ToString());
        para_mik.text = "-";
        altin_slider.maxValue = max_altin;
        altin_slider.minValue = altin_mik;
        change_Buton.interactable = false;
    }

    public void AltinChange()
    {
        t_altinmiktari.text = ExtensionMethod.formatStringWithDot(altin_slider.value.ToString());
        altin_mik = System.Convert.ToInt32(altin_slider.value);


        // Each Kasam unit is priced at 500000 money. Example: 3 units shows 1500000.
        para_mik.text = "$ " + ExtensionMethod.formatStringWithDot((altin_mik * 500000).ToString());

        if (altin_mik > 0)
        {
            change_Buton.interactable = true;
        }
        else
        {
            change_Buton.interactable = false;
        }
    }

    public void Altini_Yap()
    {
        // Adds the money and writes the remaining Kasam back to PlayerPrefs. Altini_Kapat then
        // rebuilds the tab so the ceiling shows the new Kasam.
        Tercihler.Kendi_ulusum.ulus_money += (altin_mik * 500000);
        int kalan_altin = PlayerPrefs.GetInt("Kasam") - altin_mik;
        PlayerPrefs.SetInt("Kasam", kalan_altin);
        panelMoney.Parayi_Guncelle();
        Altini_Kapat();
    }

    public void Altini_Kapat()
    {
        // The slider is set to 0 before the tab is rebuilt, so the rebuilt tab starts at 0.
        altin_slider.value = 0;
        Altina_Tiklandi();
    }

    public void Altin_Degisimini_Kapat()
    {
        // Leaves the exchange panel with the slider back at 0.
        altin_slider.value = 0;
        p_altin_yap.SetActive(false);
    }

    public void Demire_Tiklandi()
    {
        // demir tab: same setup as the money tab, with the same Kasam ceiling. It does not
        // activate p_altin_yap, so it runs inside an already-open exchange panel.
        t_para.SetActive(false);
        t_demir.SetActive(true);
        t_bakir.SetActive(false);
        t_elmas.SetActive(false);

        max_altin_demir = PlayerPrefs.GetInt("Kasam");

        t_maxAltin_demir.text = ExtensionMethod.formatStringWithDot(max_altin_demir.ToString());
        altin_mik_demir = 0;
        t_altinmiktari_demir.text = ExtensionMethod.formatStringWithDot(altin_mik_demir.ToString());
        para_mik_demir.text = "-";
        altin_slider_demir.maxValue = max_altin_demir;
        altin_slider_demir.minValue = altin_mik_demir;
        change_Buton_demir.interactable = false;
    }

    public void DemirChange()
    {
        t_altinmiktari_demir.text = ExtensionMethod.formatStringWithDot(altin_slider_demir.value.ToString());
        altin_mik_demir = System.Convert.ToInt32(altin_slider_demir.value);


        // Each unit gives 200 demir. Example: 5 units shows 1000.
        para_mik_demir.text = ExtensionMethod.formatStringWithDot((altin_mik_demir * 200).ToString());

        if (altin_mik_demir > 0)
        {
            change_Buton_demir.interactable = true;
        }
        else
        {
            change_Buton_demir.interactable = false;
        }
    }

    public void Demiri_Yap()
    {
        // Adds to ulus_demir_miktari and spends Kasam the same way as the money trade, then
        // rebuilds the tab.
        Tercihler.Kendi_ulusum.ulus_demir_miktari += (altin_mik_demir * 200);
        int kalan_altin = PlayerPrefs.GetInt("Kasam") - altin_mik_demir;
        PlayerPrefs.SetInt("Kasam", kalan_altin);
        panelMoney.Parayi_Guncelle();
        Demiri_Kapat();
    }

    public void Demiri_Kapat()
    {
        altin_slider_demir.value = 0;
        Demire_Tiklandi();
    }

    public void Bakira_Tiklandi()
    {
        // bakir tab: same setup as the money tab, with the same Kasam ceiling.
        t_para.SetActive(false);
        t_demir.SetActive(false);
        t_bakir.SetActive(true);
        t_elmas.SetActive(false);

        max_altin_bakir = PlayerPrefs.GetInt("Kasam");

        t_maxAltin_bakir.text = ExtensionMethod.formatStringWithDot(max_altin_bakir.ToString());
        altin_mik_bakir = 0;
        t_altinmiktari_bakir.text = ExtensionMethod.formatStringWithDot(altin_mik_bakir.ToString());
        para_mik_bakir.text = "-";
        altin_slider_bakir.maxValue = max_altin_bakir;
        altin_slider_bakir.minValue = altin_mik_bakir;
        change_Buton_bakir.interactable = false;
    }

    public void BakirChange()
    {
        t_altinmiktari_bakir.text = ExtensionMethod.formatStringWithDot(altin_slider_bakir.value.ToString());
        altin_mik_bakir = System.Convert.ToInt32(altin_slider_bakir.value);


        // Each unit gives 300 bakir. Example: 4 units shows 1200.
        para_mik_bakir.text = ExtensionMethod.formatStringWithDot((altin_mik_bakir * 300).ToString());

        if (altin_mik_bakir > 0)
        {
            change_Buton_bakir.interactable = true;
        }
        else
        {
            change_Buton_bakir.interactable = false;
        }
    }

    public void Bakiri_Yap()
    {
        // Adds to ulus_bakir_miktari, spends Kasam and rebuilds the tab.
        Tercihler.Kendi_ulusum.ulus_bakir_miktari += (altin_mik_bakir * 300);
        int kalan_altin = PlayerPrefs.GetInt("Kasam") - altin_mik_bakir;
        PlayerPrefs.SetInt("Kasam", kalan_altin);
        panelMoney.Parayi_Guncelle();
        Bakiri_Kapat();
    }

    public void Bakiri_Kapat()
    {
        altin_slider_bakir.value = 0;
        Bakira_Tiklandi();
    }

    public void Elmasa_Tiklandi()
    {
        // elmas tab: same setup as the money tab, with the same Kasam ceiling.
        t_para.SetActive(false);
        t_demir.SetActive(false);
        t_bakir.SetActive(false);
        t_elmas.SetActive(true);

        max_altin_elmas = PlayerPrefs.GetInt("Kasam");

        t_maxAltin_elmas.text = ExtensionMethod.formatStringWithDot(max_altin_elmas.ToString());
        altin_mik_elmas = 0;
        t_altinmiktari_elmas.text = ExtensionMethod.formatStringWithDot(altin_mik_elmas.ToString());
        para_mik_elmas.text = "-";
        altin_slider_elmas.maxValue = max_altin_elmas;
        altin_slider_elmas.minValue = altin_mik_elmas;
        change_Buton_elmas.interactable = false;
    }

    public void ElmasChange()
    {
        t_altinmiktari_elmas.text = ExtensionMethod.formatStringWithDot(altin_slider_elmas.value.ToString());
        altin_mik_elmas = System.Convert.ToInt32(altin_slider_elmas.value);


        // Each unit gives 100 elmas. Example: 7 units shows 700.
        para_mik_elmas.text = ExtensionMethod.formatStringWithDot((altin_mik_elmas * 100).ToString());

        if (altin_mik_elmas > 0)
        {
            change_Buton_elmas.interactable = true;
        }
        else
        {
            change_Buton_elmas.interactable = false;
        }
    }

    public void Elmasi_Yap()
    {
        // Adds to ulus_elmas_miktari, spends Kasam and rebuilds the tab.
        Tercihler.Kendi_ulusum.ulus_elmas_miktari += (altin_mik_elmas * 100);
        int kalan_altin = PlayerPrefs.GetInt("Kasam") - altin_mik_elmas;
        PlayerPrefs.SetInt("Kasam", kalan_altin);
        panelMoney.Parayi_Guncelle();
        Elmasi_Kapat();
    }

    public void Elmasi_Kapat()
    {
        altin_slider_elmas.value = 0;
        Elmasa_Tiklandi();
    }

    public void Dostu_Savasa_Cagir()
    {
        // Each of these three handlers opens its panel, then hands control to that panel's own
        // script.
        p_savasaCagri.SetActive(true);
        savasaCagri.instance.Savasa_Cagri_Tiklandi();
    }

    public void Dusmanla_Baris()
    {
        p_dusmanlaBaris.SetActive(true);
        dusmanlaBaris.instance.Dusmanla_Anlasma_Tiklandi();
    }

    public void Sabotaj_Panelini_Ac()
    {
        p_sabotaj.SetActive(true);
        sabotaj.instance.Sabotaj_Ana_Sayfa();

    }

    public void Bagimsizlik_Ver_Tiklandi()
    {
        p_Bagimsizlik.SetActive(true);
        // Uses the key SonSecilenBolgem, not SonSecilenBolge. The nation is found by the name
        // "ulus" plus that region name, so both that object and the region object must exist.
        bagimsizlikVerilecekUlus = GameObject.Find("ulus" + PlayerPrefs.GetString("SonSecilenBolgem")).GetComponent<ulus>();
        secilen_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolgem")).GetComponent<bolge>();
        t_hedef_ulke.text = bagimsizlikVerilecekUlus.Isim;
    }

    public void Bagimsizlik_Kapat()
    {
        p_Bagimsizlik.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    public void Bagimsizligi_Ver()
    {
        // The player receives 400000 for granting independence, and the money display is refreshed
        // before the region changes hands.
        Tercihler.Kendi_ulusum.ulus_money += 400000;
        panelMoney.Parayi_Guncelle();

        ulus new_kim = bagimsizlikVerilecekUlus;
        // Ulke_Adini_Degistir recolors all countries before Ulus_Degistir runs. The next two lines
        // change the owner and then repaint this region with the owner's color as read after that
        // call.
        Ulke_Adini_Degistir(secilen_bolge, new_kim);

        secilen_bolge.Ulus_Degistir(new_kim);
        map.ToggleCountrySurface(secilen_bolge.name, true, secilen_bolge.bolgenin_ulusu.Renk);

        // The player and the new nation are set to peace and friendship both ways, and each is
        // removed from the other's enemies.
        Tercihler.Kendi_ulusum.Iliski_Duzeltme(new_kim, Diplomacy_Durum.Baris);
        new_kim.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

        if (new_kim.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
        {
            new_kim.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
        }

        if (!new_kim.dostlar.Contains(Tercihler.Kendi_ulusum))
        {
            new_kim.dostlar.Add(Tercihler.Kendi_ulusum);
        }

        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(new_kim))
        {
            Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(new_kim);
        }

        if (!Tercihler.Kendi_ulusum.dostlar.Contains(new_kim))
        {
            Tercihler.Kendi_ulusum.dostlar.Add(new_kim);
        }

        // Clears the new nation's capital-loss state: flag false, taker null, counter 3.
        new_kim.ulus_baskenti_kaybettimi = false;
        new_kim.ulusun_baskenti_kim_aldi = null;
        new_kim.ulus_baskenti_kaybettiyse_say = 3;

        // The raise reads the player's view of new_kim, so it moves one step from whatever score
        // that view holds.
        Ulkeler_Arasi_Puan_Yukselt(Tercihler.Kendi_ulusum, new_kim);

        // Every current enemy of the player also goes to war with the new nation, both ways, and
        // friendship between them is removed. The loop body adds to and removes from only
        // new_kim's and saldiran's lists, not the player's ulusun_dusmanlari it is iterating.
        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count > 0)
        {
            foreach (ulus saldiran in Tercihler.Kendi_ulusum.ulusun_dusmanlari)
            {
                saldiran.Iliski_Duzeltme(new_kim, Diplomacy_Durum.Savas);
                new_kim.Iliski_Duzeltme(saldiran, Diplomacy_Durum.Savas);

                if (!new_kim.ulusun_dusmanlari.Contains(saldiran))
                {
                    new_kim.ulusun_dusmanlari.Add(saldiran);
                }

                if (new_kim.dostlar.Contains(saldiran))
                {
                    new_kim.dostlar.Remove(saldiran);
                }

                if (!saldiran.ulusun_dusmanlari.Contains(new_kim))
                {
                    saldiran.ulusun_dusmanlari.Add(new_kim);
                }

                if (saldiran.dostlar.Contains(new_kim))
                {
                    saldiran.dostlar.Remove(new_kim);
                }
            }
        }

        // Closes the panel and returns to Sınır mode.
        Bagimsizlik_Kapat();
    }

    /// <summary>
    /// Sets the region's country label to the new nation's name, then recolors every visible
    /// country with its current owner's color, found through the region object named after the
    /// country.
    /// </summary>
    public void Ulke_Adini_Degistir(bolge kim, ulus yeni)
    {
        // bolge_countryIndex must be a valid index into map.countries.
        int kim_index = kim.bolge_countryIndex;
        map.countries[kim_index].customLabel = yeni.Isim;
        // Redraw makes the new label show before the surfaces are repainted.
        map.Redraw(true);

        for (int i = 0; i < map.countries.Length; i++)
        {
            if (!map.countries[i].hidden)
            {
                // Each visible country needs a scene object named exactly as on the map, with a
                // bolge component. Hidden countries are skipped.
                map.ToggleCountrySurface(map.countries[i].name, true, GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Renk);
            }
        }
    }


}
