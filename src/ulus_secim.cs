/*
 * Sets up a new game from the nation-selection screen. Start prepares the menu: it hides the
 * in-game panels, resets the union toggle and applies device-quality map settings through
 * Cihaz_Kalitesi_Kontrol. The start button runs Oyunu_Baslat, which calls start_game after a
 * one-second wait. start_game builds one ulus object per dropdown option, seeds starting
 * resources, folds split regions into their parent nations according to the Senaryo key in
 * Transfer_Et, and then paints flags, colors and labels. Most choices come from PlayerPrefs keys
 * and from the shared lists in Tercihler, and each later step depends on the earlier ones having
 * run in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using WorldMapStrategyKit;

public class ulus_secim : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake. A later instance leaves it pointing at the first one.
    /// </summary>
    public static ulus_secim instance;

    public Button load_Button;
    // Whether Load was on (a save exists) before union mode switched it off.
    bool load_acikti;
    /// <summary>
    /// Union setup panel, shown by Birlik_Toggle_Change when the union toggle is switched on.
    /// </summary>
    public GameObject p_birlik;
    public GameObject toggle_birlik;
    public GameObject birlik_text;
    /// <summary>
    /// Cached from toggle_birlik in Start. Birlik_Toggle_Change reads it, so it stays null until
    /// Start has run.
    /// </summary>
    Toggle tog;

    /// <summary>
    /// Its option texts serve as region GameObject names and, with the "ulus" prefix, as nation
    /// GameObject names. start_game builds one nation per option.
    /// </summary>
    public GameObject dropdown;
    /// <summary>
    /// Parent transform for the nation GameObjects that start_game creates.
    /// </summary>
    public GameObject uluslar;
    /// <summary>
    /// Name of the player's nation, set in start_game. A split-region choice maps to the parent
    /// nation's name.
    /// </summary>
    string secilen_ulus;

    bolge eklenecek_bolge;
    /// <summary>
    /// Cached WMSK.instance, set in Start. Every map call in this class goes through it.
    /// </summary>
    WMSK map;

    /// <summary>
    /// The only panel of this group that start_game shows. The panels below are hidden both in
    /// Start and again in start_game.
    /// </summary>
    public GameObject flytoCountry;
    public GameObject p_nufus;
    public GameObject p_sinir;
    public GameObject p_diplomacy;
    public GameObject p_skorlar;
    public GameObject p_siraylaoynat;
    public GameObject p_pause;
    public GameObject p_money;
    public GameObject p_fly;
    public GameObject p_nuclear;
    public GameObject p_nuclearUp;
    public GameObject p_haber;
    public GameObject p_oyunBil;
    public GameObject p_sol;
    public GameObject button_sol_ac_kapa;
    public GameObject button_birlik_kur;
    public GameObject p_ust;
    public GameObject button_maden;
    public GameObject button_diplomasi_puanlari;
    public Text best_score;
    public GameObject Kamera;

    /// <summary>
    /// Loading indicator shown during the one-second delay before start_game.
    /// </summary>
    public GameObject oyun_yukleniyor;
    public Button startButton;

    /// <summary>
    /// Captured in Start before Cihaz_Kalitesi_Kontrol reads it. The value "Tutorial" changes the
    /// post-processing choice and fixes the player's nation.
    /// </summary>
    private string active_scene;

    /// <summary>
    /// Index into the xpDegerler bonus arrays, taken in Banner_Kontrolu.
    /// </summary>
    int xp_id;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

    }

    /// <summary>
    /// active_scene and map are both set before the last call, Cihaz_Kalitesi_Kontrol, which reads
    /// both of them.
    /// </summary>
    void Start()
    {
        // A Sandbox value of 0, or a missing key, shows the union toggle and its label. Any other
        // value hides them.
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            birlik_text.SetActive(true);
            toggle_birlik.SetActive(true);
        }
        else
        {
            birlik_text.SetActive(false);
            toggle_birlik.SetActive(false);
        }

        // This only ensures the BirlikModu key exists with a default of 0. A stored value is reset
        // below, with the toggle.
        if (PlayerPrefs.HasKey("BirlikModu"))
        {
            int birliktekimi = PlayerPrefs.GetInt("BirlikModu");
        }
        else
        {
            PlayerPrefs.SetInt("BirlikModu", 0);
        }

        // Custom scenarios lock the union toggle, so union mode stays off there.
        if (PlayerPrefs.GetInt("CustomSenaryo") == 0)
        {
            toggle_birlik.GetComponent<Toggle>().interactable = true;
        }
        else
        {
            toggle_birlik.GetComponent<Toggle>().interactable = false;
        }

        tog = toggle_birlik.GetComponent<Toggle>();
        // The toggle always opens off, and BirlikModu with it, whatever an earlier session stored.
        tog.isOn = false;
        PlayerPrefs.SetInt("BirlikModu", 0);

        // Every in-game panel starts hidden. start_game hides them again and shows only
        // flytoCountry.
        p_nufus.SetActive(false);
        p_sinir.SetActive(false);
        p_diplomacy.SetActive(false);
        p_skorlar.SetActive(false);
        p_siraylaoynat.SetActive(false);
        p_pause.SetActive(false);
        p_nuclear.SetActive(false);
        p_nuclearUp.SetActive(false);
        p_haber.SetActive(false);
        p_oyunBil.SetActive(false);
        p_fly.SetActive(false);
        p_sol.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        button_birlik_kur.SetActive(false);
        button_maden.SetActive(false);
        button_diplomasi_puanlari.SetActive(false);
        p_ust.SetActive(false);

        active_scene = SceneManager.GetActiveScene().name;

        map = WMSK.instance;
        map.FogOfWarClear(false);
        map.respectOtherUI = true;


        // Without a stored EnYuksekSkor, the best-score text shows a dash instead of a number.
        if (PlayerPrefs.HasKey("EnYuksekSkor"))
        {
            best_score.text = PlayerPrefs.GetInt("EnYuksekSkor").ToString().formatStringWithDot();
        }
        else
        {
            best_score.text = "-";
        }

        // Like BirlikModu above, this only gives HangiSarki a default of 0 when the key is
        // missing. A stored value is kept.
        if (PlayerPrefs.HasKey("HangiSarki"))
        {
            int hanginin_calinca = PlayerPrefs.GetInt("HangiSarki");
        }
        else
        {
            PlayerPrefs.SetInt("HangiSarki", 0);
        }

        Cihaz_Kalitesi_Kontrol();

    }

    /// <summary>
    /// Picks map quality from LowKaliteDevice and writes the matching settings back to PlayerPrefs.
    /// On the normal path (0), Resolution is set to 2, Yukseklik to 1, and Bulut and PostP to 0; Su
    /// is the only value kept from earlier runs. On low-quality devices every key is forced, Su
    /// included. In each HasKey test, both branches end with the same stored value, so the result
    /// doesn't depend on whether the key existed.
    /// </summary>
    private void Cihaz_Kalitesi_Kontrol()
    {

        if (PlayerPrefs.GetInt("LowKaliteDevice") == 0)
        {
            if (PlayerPrefs.HasKey("Resolution"))
            {
                float resolutionpref = PlayerPrefs.GetFloat("Resolution");
                PlayerPrefs.SetFloat("Resolution", 2f);
            }
            else
            {
                PlayerPrefs.SetFloat("Resolution", 2f);
            }
            // Read back from the key just written, so the viewport resolution is always 2 on this
            // path.
            map.renderViewportResolution = PlayerPrefs.GetFloat("Resolution");

            if (PlayerPrefs.HasKey("Yukseklik"))
            {
                int varmimi = PlayerPrefs.GetInt("Yukseklik");
                PlayerPrefs.SetInt("Yukseklik", 1);
            }
            else
            {
                PlayerPrefs.SetInt("Yukseklik", 1);
            }
            // Elevation is set directly to 2, not derived from the stored Yukseklik.
            map.earthElevation = 2f;

            if (PlayerPrefs.HasKey("Bulut"))
            {
                int varmimi = PlayerPrefs.GetInt("Bulut");
                PlayerPrefs.SetInt("Bulut", 0);
            }
            else
            {
                PlayerPrefs.SetInt("Bulut", 0);
            }
            map.earthCloudLayer = false;

            if (PlayerPrefs.HasKey("PostP"))
            {
                int varmimi = PlayerPrefs.GetInt("PostP");
                PlayerPrefs.SetInt("PostP", 0);
            }
            else
            {
                PlayerPrefs.SetInt("PostP", 0);
            }

            // Outside the Tutorial scene, post-processing is switched off. In Tutorial the camera
            // keeps whatever state it already has.
            if(active_scene != "Tutorial")
            {
                Kamera.GetComponent<UnityEngine.PostProcessing.PostProcessingBehaviour>().enabled = false;
            }

            // A stored Su of 1 raises the water level to 1. Any other stored value, or a missing
            // key that is then created as 0, gives 0.122.
            if (PlayerPrefs.HasKey("Su"))
            {
                int varmimi = PlayerPrefs.GetInt("Su");
                if (varmimi == 1)
                {
                    map.waterLevel = 1;
                }
                else
                {
                    map.waterLevel = 0.122f;
                }
            }
            else
            {
                PlayerPrefs.SetInt("Su", 0);
                map.waterLevel = 0.122f;
            }
        }
        else
        {
            // Low-quality path: the same keys are written, with lower values.
            if (PlayerPrefs.HasKey("Resolution"))
            {
                float resolutionpref = PlayerPrefs.GetFloat("Resolution");
                PlayerPrefs.SetFloat("Resolution", 1.4f);
            }
            else
            {
                PlayerPrefs.SetFloat("Resolution", 1.4f);
            }

            // Always 1.4 here, because the key was just overwritten.
            map.renderViewportResolution = PlayerPrefs.GetFloat("Resolution");

            if (PlayerPrefs.HasKey("Yukseklik"))
            {
                int varmimi = PlayerPrefs.GetInt("Yukseklik");
                PlayerPrefs.SetInt("Yukseklik", 0);
            }
            else
            {
                PlayerPrefs.SetInt("Yukseklik", 0);
            }
            // Elevation is flat on low-quality devices, matching the stored Yukseklik of 0.
            map.earthElevation = 0f;

            if (PlayerPrefs.HasKey("Bulut"))
            {
                int varmimi = PlayerPrefs.GetInt("Bulut");
                PlayerPrefs.SetInt("Bulut", 0);
            }
            else
            {
                PlayerPrefs.SetInt("Bulut", 0);
            }
            map.earthCloudLayer = false;

            if (PlayerPrefs.HasKey("PostP"))
            {
                int varmimi = PlayerPrefs.GetInt("PostP");
                PlayerPrefs.SetInt("PostP", 0);
            }
            else
            {
                PlayerPrefs.SetInt("PostP", 0);
            }

            // Unlike the normal path, post-processing is off here in every scene, Tutorial
            // included.
            Kamera.GetComponent<UnityEngine.PostProcessing.PostProcessingBehaviour>().enabled = false;

            // Su is forced to 0 whether or not it existed, so water always sits at 0.122 on
            // low-quality devices.
            if (PlayerPrefs.HasKey("Su"))
            {
                PlayerPrefs.SetInt("Su", 0);
                map.waterLevel = 0.122f;
            }
            else
            {
                PlayerPrefs.SetInt("Su", 0);
                map.waterLevel = 0.122f;
            }
        }
    }

    /// <summary>
    /// Entry point for the start button. The work runs in a coroutine, so the loading indicator is
    /// on screen for a second before start_game runs.
    /// </summary>
    public void Oyunu_Baslat()
    {
        StartCoroutine(Oyun_Basliyor());
    }

    IEnumerator Oyun_Basliyor()
    {
        oyun_yukleniyor.SetActive(true);
        // Start and Load are disabled before the wait, so a second press can't launch another
        // coroutine and build the nations twice.
        startButton.interactable = false;
        load_Button.interactable = false;
        // WaitForSeconds uses scaled time, so the delay stretches, or never ends, if
        // Time.timeScale is lowered or set to 0.
        yield return new WaitForSeconds(1);

        start_game();
    }

    /// <summary>
    /// Builds the starting state in a fixed order. It picks the player's nation, creates the
    /// nations and registers the regions in Tercihler, and sets capitals, minerals and resources.
    /// It then starts the turn order, moves split regions with Transfer_Et, and applies flags, XP
    /// bonuses, unions and labels. Transfers come after the resource loop, so every nation's grain
    /// and oil come from its own region. They come before the flag, label and color steps, so those
    /// steps see the merged owners.
    /// </summary>
    public void start_game()
    {
        // Hides the selection screen. The rest of this method still runs, because deactivating a
        // GameObject doesn't interrupt a call already in progress.
        gameObject.SetActive(false);


        // In Tutorial the player is always Turkey, whatever the dropdown shows.
        if (active_scene == "Tutorial")
        {
            secilen_ulus = "Turkey";
            p_money.SetActive(false);
        }
        else
        {
            //single player de sorun yok burası multi için
            if (dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text == "East Russia")
            {
                // Regions split off a larger country map to that country's name, so choosing East
                // Russia plays as Russia. The lookup further down then needs "ulusRussia", which
                // exists only if Russia is also a dropdown option.
                secilen_ulus = "Russia";
            }
            else if (dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text == "Middle Russia")
            {
                secilen_ulus = "Russia";
            }
            else if (dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text == "West Russia")
            {
                secilen_ulus = "Russia";
            }
            else if (dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text == "East China")
            {
                secilen_ulus = "China";
            }
            else if (dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text == "East United States of America")
            {
                secilen_ulus = "United States of America";
            }
            else if (dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text == "North Brazil")
            {
                secilen_ulus = "Brazil";
            }
            else
            {
                // Any other option text is used as it stands, so it must equal the name of a
                // nation built in the loop below.
                secilen_ulus = dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text;
            }
        }



        ////butun uluslar ve butun bolgeler listesini olustur
        Tercihler.butun_uluslar = new List<ulus>();
        // Both lists start fresh here, and the loop below adds one nation and one region per
        // dropdown option.
        Tercihler.butun_bolgeler = new List<bolge>();

        // For option text T, the loop creates a nation GameObject named "ulus" + T under uluslar.
        // It hands that nation the scene object named T, and that region's bolge_renk becomes the
        // nation's Renk. GameObject.Find returns null for a missing name, so every option needs a
        // scene object with a bolge component.
        for (int i = 0; i < dropdown.GetComponent<Dropdown>().options.Count; i++)
        {
            GameObject yeni = new GameObject("ulus" + dropdown.GetComponent<Dropdown>().options[i].text);
            yeni.transform.parent = uluslar.transform;

            // u holds only the option text, for the name copy and the comparison below. The
            // component added to yeni is the one that gets registered.
            ulus u = new ulus();
            u.Isim = dropdown.GetComponent<Dropdown>().options[i].text;
            yeni.AddComponent<ulus>();
            GameObject.Find(dropdown.GetComponent<Dropdown>().options[i].text).GetComponent<bolge>().Ulus_Degistir(yeni.GetComponent<ulus>());
            yeni.GetComponent<ulus>().Renk = GameObject.Find(dropdown.GetComponent<Dropdown>().options[i].text).GetComponent<bolge>().bolge_renk;
            yeni.GetComponent<ulus>().Isim = u.Isim;
            Tercihler.butun_uluslar.Add(yeni.GetComponent<ulus>());
            Tercihler.butun_bolgeler.Add(GameObject.Find(dropdown.GetComponent<Dropdown>().options[i].text).GetComponent<bolge>());

            // Every nation other than the player's gets a Bilgisayar_kontrolu component. The
            // comparison is by name, so with East Russia chosen the player's nation is Russia, and
            // the East Russia nation gets one too.
            if (u.Isim != secilen_ulus)
            {
                yeni.AddComponent<Bilgisayar_kontrolu>();
            }
        }


        // Finds the player's nation by the same "ulus" + name convention. From here on, the code
        // reads Tercihler.Kendi_ulusum as the player's nation.
        Tercihler.Ulusu_Degistir(GameObject.Find("ulus" + secilen_ulus).GetComponent<ulus>());
        Tercihler.oyun_basladi_mi = true;

        // Each region is made its own nation's capital here, before Transfer_Et moves any of them.
        // Ulke_Adini_Degistir later uses a mismatch between a region and its owner's capital to
        // spot the moved regions.
        foreach (var item in Tercihler.butun_bolgeler)
        {
            item.Askeri_Gucleri_Kontrol_Et();
            item.bolgenin_ulusu.ulusun_baskenti = item;
            // With int bounds, Random.Range excludes the upper bound, so the roll is 0, 1 or 2. It
            // sets isBakir, isDemir or isElmas respectively, each with one-in-three odds, and the
            // last else is never reached.
            int mineralrandom = UnityEngine.Random.Range(0, 3);
            if (mineralrandom == 0)
            {
                item.GetComponent<bolge>().isBakir = true;
            }
            else if (mineralrandom == 1)
            {
                item.GetComponent<bolge>().isDemir = true;
            }
            else if (mineralrandom == 2)
            {
                item.GetComponent<bolge>().isElmas = true;
            }
            else
            {
                item.GetComponent<bolge>().isBakir = true;
            }
        }

        // An Odul of 1 sets the player's money to 1,000,000, and the key is then cleared, so the
        // reward applies to this game only. It runs before Banner_Kontrolu, whose percentage bonus
        // then works on the 1,000,000: with a 10 percent entry the player starts at 1,100,000.
        if (PlayerPrefs.GetInt("Odul") == 1)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000000;
        }
        PlayerPrefs.SetInt("Odul", 0);

        // Refreshes the money display after the possible reward. Banner_Kontrolu refreshes it
        // again after its bonus.
        panelMoney.Parayi_Guncelle();


        ////oyunu baslangic moduna al
        Oyunn.Oyun_Modu = Oyun_Modları.Baslangic;

        // Diplomacy tables are built here for every nation, before the union steps later in this
        // method adjust relations and points.
        foreach (var item in Tercihler.butun_uluslar)
        {
            item.Diplomacy_Iliskileri_Olustur();
            item.Diplomacy_Puanlari_Olustur();
            // Starting grain equals the infantry count of the nation's first region. Starting oil
            // is a weighted sum of that region's vehicles. Both read ulusun_bolgeleri[0] before
            // Transfer_Et moves any regions.
            item.ulusun_tahil_miktari = item.ulusun_bolgeleri[0].GetComponent<piyade>().bolgenin_piyade_sayisi;
            // Each term multiplies before dividing with integer division, so each term is
            // truncated once. For example, 10 jets give 40, 7 helicopters give 28/5 = 5, 13 tanks
            // give 52/10 = 5 and 9 launchers give 36/20 = 1, for 51 oil in all.
            int jetyakit = item.ulusun_bolgeleri[0].GetComponent<jet>().bolgenin_jet_sayisi*4;
            int heliyakit = item.ulusun_bolgeleri[0].GetComponent<helikopter>().bolgenin_helikopter_sayisi*4/5;
            int tankyakit = item.ulusun_bolgeleri[0].GetComponent<tank>().bolgenin_tank_sayisi*4/10;
            int fuzeataryakit = item.ulusun_bolgeleri[0].GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi*4/20;
            int toplamyakit = jetyakit + heliyakit + tankyakit + fuzeataryakit; 
            item.ulusun_petrol_miktari = toplamyakit;

            //yıldızlar kaçtane
            if (item.Guc < 1000000)
            {
                // The star count comes from Guc. Below 1,000,000 gives 1 star, from 1,000,000 up
                // to but not including 2,200,000 gives 2, and 2,200,000 or more gives 3. For
                // example, a Guc of 1,500,000 gives 2 stars.
                item.ulus_baskent_yildiz_sayisi = 1;
            }
            else if (item.Guc >= 1000000 && item.Guc < 2200000)
            {
                item.ulus_baskent_yildiz_sayisi = 2;
            }
            else if (item.Guc >= 2200000)
            {
                item.ulus_baskent_yildiz_sayisi = 3;
            }
            else
            {
                item.ulus_baskent_yildiz_sayisi = 1;
            }
        }




        ////sırayı baslat
        GameObject.Find("Main Camera").GetComponent<Siralama>().Ilk_Sira();

        // The turn order has just been started through the Siralama component on the object named
        // Main Camera. Find returns null, and the call throws, if no object has that name.
        map.SetZoomLevel(0.7f);

        // flytoCountry is shown, and the whole panel list is hidden again, p_money included.
        flytoCountry.SetActive(true);

        p_nufus.SetActive(false);
        p_sinir.SetActive(false);
        p_diplomacy.SetActive(false);
        p_skorlar.SetActive(false);
        p_siraylaoynat.SetActive(false);
        p_pause.SetActive(false);
        p_sol.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        button_birlik_kur.SetActive(false);
        button_maden.SetActive(false);
        button_diplomasi_puanlari.SetActive(false);
        p_ust.SetActive(false);
        p_nuclear.SetActive(false);
        p_fly.SetActive(false);
        p_money.SetActive(false);

        p_nuclearUp.SetActive(false);
        p_haber.SetActive(false);
        p_oyunBil.SetActive(false);



        //transfer et bolgeleri
        Transfer_Et();


        // A manual country name applies only when ManuelName is 1 and ManuelUlkeAdi is non-empty.
        // Ulke_Adini_Degistir repeats the same test for the capital.
        if (PlayerPrefs.GetInt("ManuelName") == 1 && !string.IsNullOrEmpty(PlayerPrefs.GetString("ManuelUlkeAdi")))
        {
            Nickname_Kullan();
        }

        // In a custom scenario, flag mode 1 is rewritten to 3 and stored. Only the player's
        // regions get flags there, and the stored value carries over to later games.
        if(PlayerPrefs.GetInt("CustomSenaryo") == 1 && PlayerPrefs.GetInt("Bayraklar") == 1)
        {
            PlayerPrefs.SetInt("Bayraklar", 3);
        }
        

        //orijinal Bayraklar = 3, iyi bayrak toggle'dan = 1
        //eğer CustomSanaryo'da bayrak kullan = 1 seçilirse bu sefer bu durumda Bayraklar = 1 olur.
        if (PlayerPrefs.GetInt("Bayraklar") == 1)
        {
            // Mode 1 flags every region. Colors are hidden first, then each region gets its
            // owner's texture from Flags/png/ plus the owner's name. Because Transfer_Et has
            // already run, East Russia loads Russia's flag in scenarios 1 and 4.
            Renkleri_kapa();
            foreach (var item in Tercihler.butun_bolgeler)
            {
                // When flagAktifmi is non-zero, the player's regions use FlagsNew/png/ plus
                // aktifToggle + 1, so an aktifToggle of 4 loads FlagsNew/png/5. Other nations keep
                // their Flags/png texture.
                if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                {
                    string ulus_bolgesi_ismi = item.bolgenin_ulusu.Isim;
                    Texture2D surfaceTexture = Resources.Load<Texture2D>("Flags/png/" + ulus_bolgesi_ismi);
                    map.ToggleCountryMainRegionSurface(item.bolge_countryIndex, true, surfaceTexture);
                }
                else
                {
                    if(item.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                    {
                        string ulus_bolgesi_ismi = "" + (PlayerPrefs.GetInt("aktifToggle") + 1);
                        Texture2D surfaceTexture = Resources.Load<Texture2D>("FlagsNew/png/" + ulus_bolgesi_ismi);
                        map.ToggleCountryMainRegionSurface(item.bolge_countryIndex, true, surfaceTexture);

                    }
                    else
                    {
                        string ulus_bolgesi_ismi = item.bolgenin_ulusu.Isim;
                        Texture2D surfaceTexture = Resources.Load<Texture2D>("Flags/png/" + ulus_bolgesi_ismi);
                        map.ToggleCountryMainRegionSurface(item.bolge_countryIndex, true, surfaceTexture);
                    }
                }
            }
        }
        //bayrak olmayan durum
        else if (PlayerPrefs.GetInt("Bayraklar") == 2)
        {
            
        }
        //bayrağı kullan dediği zaman (orijinal olarak) 
        else if (PlayerPrefs.GetInt("Bayraklar") == 3)
        {

            // Mode 3 touches only the player's regions, hiding each surface before drawing the
            // flag on it. Every other region is left for the coloring pass in Ulke_Adini_Degistir.
            foreach (var item in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
            {
                map.HideCountrySurface(item.bolge_countryIndex);
                if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                {
                    string ulus_bolgesi_ismi = item.bolgenin_ulusu.Isim;
                    Texture2D surfaceTexture = Resources.Load<Texture2D>("Flags/png/" + ulus_bolgesi_ismi);
                    map.ToggleCountryMainRegionSurface(item.bolge_countryIndex, true, surfaceTexture);
                }
                else
                {
                    string ulus_bolgesi_ismi = "" + (PlayerPrefs.GetInt("aktifToggle") + 1);
                    Texture2D surfaceTexture = Resources.Load<Texture2D>("FlagsNew/png/" + ulus_bolgesi_ismi);
                    map.ToggleCountryMainRegionSurface(item.bolge_countryIndex, true, surfaceTexture);
                }

            }
        }
        else
        {
            // Any value other than 1, 2 or 3 hides all country surfaces. Mode 2 leaves the
            // surfaces as they are.
            map.HideCountrySurfaces();
        }


        // The XP bonuses come after the Odul reward, so the percentage raise is taken on the
        // reward amount when a reward applies.
        Banner_Kontrolu();

        // Union setup runs only when BirlikModu is 1, a value Start resets to 0 and
        // Birlik_Toggle_Change sets. BirligimYikildimi is reset to 0 for the new game, whether or
        // not the key existed.
        if (PlayerPrefs.GetInt("BirlikModu") == 1)
        {
            if (PlayerPrefs.HasKey("BirligimYikildimi"))
            {
                int birligimyikildimi = PlayerPrefs.GetInt("BirligimYikildimi");
                PlayerPrefs.SetInt("BirligimYikildimi", 0);
            }
            else
            {
                PlayerPrefs.SetInt("BirligimYikildimi", 0);
            }
            Birlik_Kontrol();
        }
        // This check comes after Birlik_Kontrol because the points pass reads the dostlar lists
        // that Birlik_Kontrol fills.
        if (PlayerPrefs.GetInt("BirlikModu") == 1)
        {
            Birliktekilere_Diplomasi_Puanlamasi();
        }

        // Labels and colors come after the flags, so Bayrakli_mi can skip countries that already
        // carry a flag texture.
        Ulke_Adini_Degistir();

        if (PlayerPrefs.GetInt("CustomSenaryo") == 1)
        {
            Natural_Yap();
        }
    }

    /// <summary>
    /// Sets ulus_naturalmi to true for every nation except the player's, which gets false. It is
    /// called only for custom scenarios, as the last step of start_game.
    /// </summary>
    private void Natural_Yap()
    {
        foreach (var item in Tercihler.butun_uluslar)
        {
            if (item != Tercihler.Kendi_ulusum)
            {
                item.ulus_naturalmi = true;
            }
            else
            {
                item.ulus_naturalmi = false;
            }
        }

    }

    /// <summary>
    /// Hides every country surface, then hides the split regions again by index for the scenarios
    /// that merge them. Scenarios 1 and 4 cover the three Russian parts and East China, and
    /// scenarios 3 and 4 cover the eastern United States and North Brazil. In those scenarios these
    /// regions must exist as scene objects with a bolge component.
    /// </summary>
    private void Renkleri_kapa()
    {
        int senaryo = PlayerPrefs.GetInt("Senaryo");




        map.HideCountrySurfaces();


        if (senaryo == 1 || senaryo == 4)
        {
            map.HideCountrySurface(GameObject.Find("East Russia").GetComponent<bolge>().bolge_countryIndex);
            map.HideCountrySurface(GameObject.Find("West Russia").GetComponent<bolge>().bolge_countryIndex);
            map.HideCountrySurface(GameObject.Find("Middle Russia").GetComponent<bolge>().bolge_countryIndex);
            map.HideCountrySurface(GameObject.Find("East China").GetComponent<bolge>().bolge_countryIndex);
        }
        if (senaryo == 3 || senaryo == 4)
        {
            map.HideCountrySurface(GameObject.Find("East United States of America").GetComponent<bolge>().bolge_countryIndex);
            map.HideCountrySurface(GameObject.Find("North Brazil").GetComponent<bolge>().bolge_countryIndex);

        }

    }

    /// <summary>
    /// Writes ManuelUlkeAdi as the map label of the player's first listed region and redraws the
    /// map. Ulke_Adini_Degistir later sets the same label on the capital and on regions moved to
    /// the player. The player's nation must own at least one region, or index 0 is out of range.
    /// </summary>
    public void Nickname_Kullan()
    {
        int kendi = Tercihler.Kendi_ulusum.ulusun_bolgeleri[0].bolge_countryIndex;
        string ulke_adi = PlayerPrefs.GetString("ManuelUlkeAdi");
        map.countries[kendi].customLabel = ulke_adi;
        map.Redraw();
    }

    /// <summary>
    /// Adds arti3 points in both directions between every nation and each entry in its dostlar.
    /// When two nations list each other, as Birlik_Kontrol arranges for union members, the pair is
    /// visited from both sides, so each side's score toward the other is raised twice.
    /// </summary>
    private void Birliktekilere_Diplomasi_Puanlamasi()
    {
        foreach (ulus uu in Tercihler.butun_uluslar)
        {
            foreach (ulus item in uu.dostlar)
            {
                item.Iliski_Duzeltme_Puan(uu, Diplomacy_Puan.arti3);
                uu.Iliski_Duzeltme_Puan(item, Diplomacy_Puan.arti3);
            }
        }
    }

    /// <summary>
    /// Sets map labels and fill colors once setup is done. A region whose owner's capital is a
    /// different region, meaning one moved by Transfer_Et, gets the owner's name, or ManuelUlkeAdi
    /// if it now belongs to the player and that name is set. Capitals keep their labels, except the
    /// player's, which takes the manual name when one is set.
    /// </summary>
    private void Ulke_Adini_Degistir()
    {
        foreach (var item in Tercihler.butun_bolgeler)
        {
            // For example, in scenario 1 East Russia's owner is Russia, whose capital is the
            // Russia region, so East Russia is relabeled Russia.
            if (item.bolgenin_ulusu.ulusun_baskenti != item)
            {
                if(PlayerPrefs.GetInt("ManuelName") == 1 && item.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    if(!string.IsNullOrEmpty(PlayerPrefs.GetString("ManuelUlkeAdi")))
                    {
                        string ulke_adi = PlayerPrefs.GetString("ManuelUlkeAdi");
                        map.countries[item.bolge_countryIndex].customLabel = ulke_adi;
                    }
                    else
                    {
                        map.countries[item.bolge_countryIndex].customLabel = item.bolgenin_ulusu.Isim;
                    }
                }
                else
                {
                    map.countries[item.bolge_countryIndex].customLabel = item.bolgenin_ulusu.Isim;
                }
            }
        }

        if (PlayerPrefs.GetInt("ManuelName") == 1 && !string.IsNullOrEmpty(PlayerPrefs.GetString("ManuelUlkeAdi")))
        {
            string ulke_adi = PlayerPrefs.GetString("ManuelUlkeAdi");
            map.countries[Tercihler.Kendi_ulusum.ulusun_baskenti.bolge_countryIndex].customLabel = ulke_adi;
        }
        // Redraws once, after all labels are set, before the surface fills below.
        map.Redraw(true);




        // The fill color comes from the nation named after the map country, not from the region's
        // owner. Transfer_Et copies the parent's Renk onto the split-region nations, which is what
        // makes East Russia fill in Russia's color in scenarios 1 and 4. Every visible country
        // needs an "ulus" object of the same name, or Find returns null.
        for (int i = 0; i < map.countries.Length; i++)
        {
            if(!map.countries[i].hidden && !Bayrakli_mi(i))
            {
                map.ToggleCountrySurface(map.countries[i].name, true, GameObject.Find("ulus" + map.countries[i].name).GetComponent<ulus>().Renk);
            }
        }
    }

    /// <summary>
    /// Tells whether the country at this index carries a flag texture for the current Bayraklar
    /// setting.
    /// </summary>
    private bool Bayrakli_mi(int countryIndex)
    {
        // Mode 1 counts every country as flagged, mode 3 only the player's regions, and any other
        // value none. For example, in mode 3 with the player as Russia in scenario 1, East Russia
        // is in the player's region list, so its index returns true.
        int bayraklar = PlayerPrefs.GetInt("Bayraklar");
        return bayraklar == 1 || (bayraklar == 3 && Tercihler.Kendi_ulusum.ulusun_bolgeleri.Exists(b => b.bolge_countryIndex == countryIndex));
    }

    /// <summary>
    /// Folds split-off regions into their parent nation according to Senaryo. Scenarios 1 and 4
    /// merge the three Russian parts into Russia and East China into China, 3 and 4 merge the
    /// eastern United States and North Brazil, and 5 merges TSU 1 to TSU 20 into The Soviet Union,
    /// plus the northern parts of Finland, Norway and Sweden. Other values move nothing. Every
    /// named region and "ulus" object must exist.
    /// </summary>
    private void Transfer_Et()
    {
        int senaryo = PlayerPrefs.GetInt("Senaryo");



        //rusya ayrışma
        if (senaryo == 1 || senaryo == 4)
        {

            // The old nation's capital-loss flags are set first, through the region's current
            // owner. After the line that reassigns bolgenin_ulusu, it points at the parent, so
            // reversing the order would mark the parent instead.
            GameObject.Find("East Russia").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("East Russia").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusRussia").GetComponent<ulus>();
            GameObject.Find("East Russia").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusRussia").GetComponent<ulus>();
            // The region takes the parent region's color.
            GameObject.Find("East Russia").GetComponent<bolge>().bolge_renk = GameObject.Find("Russia").GetComponent<bolge>().bolge_renk;

            // The region is dropped from its own neighbor list when it appears there.
            if (GameObject.Find("East Russia").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("East Russia").GetComponent<bolge>()))
            {
                GameObject.Find("East Russia").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("East Russia").GetComponent<bolge>());


            }
            // The region joins the parent's region list and leaves its old nation's list. The old
            // nation's money drops to 0, and its Renk copies the parent's, which
            // Ulke_Adini_Degistir uses to fill this map country.
            GameObject.Find("ulusRussia").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("East Russia").GetComponent<bolge>());

            GameObject.Find("ulusEast Russia").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("East Russia").GetComponent<bolge>());
            GameObject.Find("ulusEast Russia").GetComponent<ulus>().ulus_money = 0;
            GameObject.Find("ulusEast Russia").GetComponent<ulus>().Renk = GameObject.Find("ulusRussia").GetComponent<ulus>().Renk;





            GameObject.Find("West Russia").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("West Russia").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusRussia").GetComponent<ulus>();
            GameObject.Find("West Russia").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusRussia").GetComponent<ulus>();
            GameObject.Find("West Russia").GetComponent<bolge>().bolge_renk = GameObject.Find("Russia").GetComponent<bolge>().bolge_renk;

            if (GameObject.Find("West Russia").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("West Russia").GetComponent<bolge>()))
            {
                GameObject.Find("West Russia").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("West Russia").GetComponent<bolge>());
            }
            GameObject.Find("ulusRussia").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("West Russia").GetComponent<bolge>());

            GameObject.Find("ulusWest Russia").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("West Russia").GetComponent<bolge>());
            GameObject.Find("ulusWest Russia").GetComponent<ulus>().ulus_money = 0;
            GameObject.Find("ulusWest Russia").GetComponent<ulus>().Renk = GameObject.Find("ulusRussia").GetComponent<ulus>().Renk;





            GameObject.Find("Middle Russia").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("Middle Russia").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusRussia").GetComponent<ulus>();
            GameObject.Find("Middle Russia").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusRussia").GetComponent<ulus>();
            GameObject.Find("Middle Russia").GetComponent<bolge>().bolge_renk = GameObject.Find("Russia").GetComponent<bolge>().bolge_renk;

            if (GameObject.Find("Middle Russia").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("Middle Russia").GetComponent<bolge>()))
            {
                GameObject.Find("Middle Russia").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("Middle Russia").GetComponent<bolge>());
            }
            GameObject.Find("ulusRussia").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("Middle Russia").GetComponent<bolge>());

            GameObject.Find("ulusMiddle Russia").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("Middle Russia").GetComponent<bolge>());
            GameObject.Find("ulusMiddle Russia").GetComponent<ulus>().ulus_money = 0;
            GameObject.Find("ulusMiddle Russia").GetComponent<ulus>().Renk = GameObject.Find("ulusRussia").GetComponent<ulus>().Renk;




            GameObject.Find("East China").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("East China").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusChina").GetComponent<ulus>();
            GameObject.Find("East China").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusChina").GetComponent<ulus>();
            GameObject.Find("East China").GetComponent<bolge>().bolge_renk = GameObject.Find("China").GetComponent<bolge>().bolge_renk;

            if (GameObject.Find("East China").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("East China").GetComponent<bolge>()))
            {
                GameObject.Find("East China").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("East China").GetComponent<bolge>());
            }
            GameObject.Find("ulusChina").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("East China").GetComponent<bolge>());

            GameObject.Find("ulusEast China").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("East China").GetComponent<bolge>());
            GameObject.Find("ulusEast China").GetComponent<ulus>().ulus_money = 0;
            GameObject.Find("ulusEast China").GetComponent<ulus>().Renk = GameObject.Find("ulusChina").GetComponent<ulus>().Renk;
        }
        //abd ayrışma
        if (senaryo == 3 || senaryo == 4)
        {
            // Same steps as the Russian block, for the eastern United States and North Brazil.
            // Scenario 4 runs both blocks.
            GameObject.Find("East United States of America").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("East United States of America").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusUnited States of America").GetComponent<ulus>();
            GameObject.Find("East United States of America").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusUnited States of America").GetComponent<ulus>();
            GameObject.Find("East United States of America").GetComponent<bolge>().bolge_renk = GameObject.Find("United States of America").GetComponent<bolge>().bolge_renk;

            if (GameObject.Find("East United States of America").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("East United States of America").GetComponent<bolge>()))
            {
                GameObject.Find("East United States of America").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("East United States of America").GetComponent<bolge>());
            }
            GameObject.Find("ulusUnited States of America").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("East United States of America").GetComponent<bolge>());

            GameObject.Find("ulusEast United States of America").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("East United States of America").GetComponent<bolge>());
            GameObject.Find("ulusEast United States of America").GetComponent<ulus>().ulus_money = 0;
            GameObject.Find("ulusEast United States of America").GetComponent<ulus>().Renk = GameObject.Find("ulusUnited States of America").GetComponent<ulus>().Renk;



            GameObject.Find("North Brazil").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("North Brazil").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusBrazil").GetComponent<ulus>();
            GameObject.Find("North Brazil").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusBrazil").GetComponent<ulus>();
            GameObject.Find("North Brazil").GetComponent<bolge>().bolge_renk = GameObject.Find("Brazil").GetComponent<bolge>().bolge_renk;

            if (GameObject.Find("North Brazil").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("North Brazil").GetComponent<bolge>()))
            {
                GameObject.Find("North Brazil").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("North Brazil").GetComponent<bolge>());
            }
            GameObject.Find("ulusBrazil").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("North Brazil").GetComponent<bolge>());

            GameObject.Find("ulusNorth Brazil").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("North Brazil").GetComponent<bolge>());
            GameObject.Find("ulusNorth Brazil").GetComponent<ulus>().ulus_money = 0;
            GameObject.Find("ulusNorth Brazil").GetComponent<ulus>().Renk = GameObject.Find("ulusBrazil").GetComponent<ulus>().Renk;
        }

        if (senaryo == 5)
        {
            // TSU 1 through TSU 20, twenty regions in all, each move to The Soviet Union with the
            // same ownership, neighbor and money steps.
            for (int i = 1; i <= 20; i++)
            {
                GameObject.Find("TSU " + i).GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
                GameObject.Find("TSU " + i).GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusThe Soviet Union").GetComponent<ulus>();
                GameObject.Find("TSU " + i).GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusThe Soviet Union").GetComponent<ulus>();

                if (GameObject.Find("TSU " + i).GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("TSU " + i).GetComponent<bolge>()))
                {
                    GameObject.Find("TSU " + i).GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("TSU " + i).GetComponent<bolge>());
                }
                GameObject.Find("ulusThe Soviet Union").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("TSU " + i).GetComponent<bolge>());

                GameObject.Find("ulusTSU " + i).GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("TSU " + i).GetComponent<bolge>());
                GameObject.Find("ulusTSU " + i).GetComponent<ulus>().ulus_money = 0;
            }


            // The northern parts of Finland, Norway and Sweden move to their parent nations with
            // the same steps as the loop.
            GameObject.Find("North Finland").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("North Finland").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusFinland").GetComponent<ulus>();
            GameObject.Find("North Finland").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusFinland").GetComponent<ulus>();

            if (GameObject.Find("North Finland").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("North Finland").GetComponent<bolge>()))
            {
                GameObject.Find("North Finland").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("North Finland").GetComponent<bolge>());
            }
            GameObject.Find("ulusFinland").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("North Finland").GetComponent<bolge>());

            GameObject.Find("ulusNorth Finland").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("North Finland").GetComponent<bolge>());
            GameObject.Find("ulusNorth Finland").GetComponent<ulus>().ulus_money = 0;


            GameObject.Find("North Norway").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("North Norway").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusNorway").GetComponent<ulus>();
            GameObject.Find("North Norway").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusNorway").GetComponent<ulus>();

            if (GameObject.Find("North Norway").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("North Norway").GetComponent<bolge>()))
            {
                GameObject.Find("North Norway").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("North Norway").GetComponent<bolge>());
            }
            GameObject.Find("ulusNorway").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("North Norway").GetComponent<bolge>());

            GameObject.Find("ulusNorth Norway").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("North Norway").GetComponent<bolge>());
            GameObject.Find("ulusNorth Norway").GetComponent<ulus>().ulus_money = 0;


            GameObject.Find("North Sweden").GetComponent<bolge>().bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
            GameObject.Find("North Sweden").GetComponent<bolge>().bolgenin_ulusu.ulusun_baskenti_kim_aldi = GameObject.Find("ulusSweden").GetComponent<ulus>();
            GameObject.Find("North Sweden").GetComponent<bolge>().bolgenin_ulusu = GameObject.Find("ulusSweden").GetComponent<ulus>();

            if (GameObject.Find("North Sweden").GetComponent<bolge>().bolgenin_komsulari.Contains(GameObject.Find("North Sweden").GetComponent<bolge>()))
            {
                GameObject.Find("North Sweden").GetComponent<bolge>().bolgenin_komsulari.Remove(GameObject.Find("North Sweden").GetComponent<bolge>());
            }
            GameObject.Find("ulusSweden").GetComponent<ulus>().ulusun_bolgeleri.Add(GameObject.Find("North Sweden").GetComponent<bolge>());

            GameObject.Find("ulusNorth Sweden").GetComponent<ulus>().ulusun_bolgeleri.Remove(GameObject.Find("North Sweden").GetComponent<bolge>());
            GameObject.Find("ulusNorth Sweden").GetComponent<ulus>().ulus_money = 0;
        }
    }


    /// <summary>
    /// Moves region bol to nation kimin_topragi_olacak. A non-null previous owner first drops the
    /// region through Bolge_Cikar, and the new owner takes it through Bolge_Ekle. The capital-loss
    /// flags are then set on bol.bolgenin_ulusu as it stands after Bolge_Ekle, and bol is also
    /// appended to the new owner's ulusun_bolgeleri.
    /// </summary>
    public void Ulus_Degistir(ulus kimin_topragi_olacak, ulus bolgenin_ulusu, bolge bol)
    {
        if (bolgenin_ulusu != null)
        {
            bolgenin_ulusu.Bolge_Cikar(bol);
        }

        kimin_topragi_olacak.Bolge_Ekle(bol);
        bolgenin_ulusu = kimin_topragi_olacak;

        bol.bolgenin_ulusu.ulusun_baskenti_kim_aldi = kimin_topragi_olacak;
        bol.bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
        kimin_topragi_olacak.ulusun_bolgeleri.Add(bol);
        
    }


    /// <summary>
    /// Applies the XP-level starting bonuses to the player's nation. Xp_Id_Bul must run first so
    /// that xp_id indexes the xpDegerler arrays. Money then grows by the baslamaParaYuzde
    /// percentage, while the nuclear count, grain and oil grow by fixed amounts, and each display
    /// is refreshed after its change.
    /// </summary>
    private void Banner_Kontrolu()
    {
        xpDegerler.instance.Xp_Id_Bul();

        xp_id = xpDegerler.instance.xp_id;

        // The money is multiplied before it is divided, so with integer values a small percentage
        // doesn't truncate to 0. For example, 50,000 with a 20 percent entry becomes 50,000 +
        // 1,000,000 / 100 = 60,000.
        Tercihler.Kendi_ulusum.ulus_money += Tercihler.Kendi_ulusum.ulus_money * xpDegerler.instance.baslamaParaYuzde[xp_id] / 100;
        panelMoney.Parayi_Guncelle();

        Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi += xpDegerler.instance.atombombasi[xp_id];

        Tercihler.Kendi_ulusum.ulusun_tahil_miktari += xpDegerler.instance.tahilArti[xp_id];
        tahil.instance.Tahil_Miktari_Guncelle();

        Tercihler.Kendi_ulusum.ulusun_petrol_miktari += xpDegerler.instance.petrolArti[xp_id];
        petrol.instance.Petrol_Miktari_Guncelle();
    }


    /// <summary>
    /// Builds each active union from the names in birlik_uyeleri. Members are looked up as "ulus"
    /// plus the name, marked isBirliktemi and given the union object's name, and the first member
    /// gets siradaki_hak with id 0. Every ordered pair of distinct members is then set to Baris and
    /// added to each other's dostlar without duplicates, so 3 members give 6 ordered pairs.
    /// </summary>
    private void Birlik_Kontrol()
    {
        GameObject[] all_birlik = GameObject.FindGameObjectsWithTag("Birlik");
        for (int i = 0; i < all_birlik.Length; i++)
        {
            if (all_birlik[i].GetComponent<Birlik>().birlik_aktifmi)
            {
                for (int j = 0; j < all_birlik[i].GetComponent<Birlik>().birlik_uyeleri.Length; j++)
                {
                    // uyeler[j] refers to the member just added only while uyeler started empty.
                    // An empty birlik_uyeleri leaves uyeler[0] out of range on the siradaki_hak
                    // line.
                    all_birlik[i].GetComponent<Birlik>().uyeler.Add(GameObject.Find("ulus" + all_birlik[i].GetComponent<Birlik>().birlik_uyeleri[j]).GetComponent<ulus>());
                    all_birlik[i].GetComponent<Birlik>().uyeler[j].isBirliktemi = true;
                    all_birlik[i].GetComponent<Birlik>().uyeler[j].ulusun_birligi = all_birlik[i].name;
                }

                all_birlik[i].GetComponent<Birlik>().siradaki_hak = all_birlik[i].GetComponent<Birlik>().uyeler[0];
                all_birlik[i].GetComponent<Birlik>().siradaki_hak_id = 0;

                for (int j = 0; j < all_birlik[i].GetComponent<Birlik>().birlik_uyeleri.Length; j++)
                {
                    for (int k = 0; k < all_birlik[i].GetComponent<Birlik>().birlik_uyeleri.Length; k++)
                    {
                        // Members are compared by reference, so a name listed twice resolves to
                        // the same nation and is skipped as its own partner.
                        if (all_birlik[i].GetComponent<Birlik>().uyeler[j] != all_birlik[i].GetComponent<Birlik>().uyeler[k])
                        {
                            all_birlik[i].GetComponent<Birlik>().uyeler[j].Iliski_Duzeltme(all_birlik[i].GetComponent<Birlik>().uyeler[k], Diplomacy_Durum.Baris);
                            if (!all_birlik[i].GetComponent<Birlik>().uyeler[j].dostlar.Contains(all_birlik[i].GetComponent<Birlik>().uyeler[k]))
                            {
                                all_birlik[i].GetComponent<Birlik>().uyeler[j].dostlar.Add(all_birlik[i].GetComponent<Birlik>().uyeler[k]);
                            }
                        }
                    }
                }

            }
        }

        



    }



    /// <summary>
    /// Handles the union toggle. Turning it on sets BirlikModu to 1, remembers and disables Load,
    /// shows the union panel and calls birlikSecim.Baslangici_Ayarla. Turning it off sets
    /// BirlikModu to 0 and restores Load. If it is turned off without first being turned on,
    /// load_acikti still holds its default false, and Load ends up disabled.
    /// </summary>
    public void Birlik_Toggle_Change()
    {
        if (tog.isOn)
        {
            PlayerPrefs.SetInt("BirlikModu", 1);
            load_acikti = load_Button.interactable;
            load_Button.interactable = false;
            p_birlik.SetActive(true);
            birlikSecim.instance.Baslangici_Ayarla();
        }
        else
        {
            PlayerPrefs.SetInt("BirlikModu", 0);
            load_Button.interactable = load_acikti;
        }
    }
}
