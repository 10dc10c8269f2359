/*
 * Drives the main menu scene. Start fills in any missing PlayerPrefs keys with defaults, then
 * copies each stored setting onto the menu's toggles, sliders and text objects, and shows the
 * player's xp, gold and xp banner. After that, the public methods are called from UI events and
 * write each change back to PlayerPrefs at once, so the widgets mirror the stored values. Groups
 * of toggles act as radio buttons: the handler for the chosen toggle turns the others off and
 * locks itself. Panel methods show one menu panel and hide the rest, and scene methods load the
 * game, shop or tutorial scene; when Reklam is 1, every second Play_Now also shows an ad.
 */
using UnityEngine;
using KetosGames.SceneTransition;
using UnityEngine.UI;

using System;
using TalroDor.social;

/// <summary>
/// Start dereferences every Inspector reference it uses. If one is unassigned, Start throws at that
/// point and the remaining setup does not run.
/// </summary>
public class Menu : MonoBehaviour
{
    /// <summary>
    /// Scene name passed to SceneLoader.LoadScene by Play_Now. Once the component is serialized,
    /// the Inspector value replaces this default.
    /// </summary>
    public string LevelAdi = "Game";

    /// <summary>
    /// Each panel method activates exactly one of these eight objects and deactivates the other
    /// seven. p_anaMenu is the panel that every close method returns to.
    /// </summary>
    public GameObject p_anaMenu, p_scenes, p_Language, p_Settings, p_about, p_banner, whatisBanner, p_flags;

    /// <summary>
    /// Each private Toggle is fetched from its paired public GameObject in Start. A handler that
    /// runs before Start would find its Toggle still null.
    /// </summary>
    Toggle toggle;
    public GameObject toggleButton;

    Toggle toggle_auto;
    public GameObject toggleButton_auto;

    Toggle toggle_sandbox;
    public GameObject toggleButton_sandbox;

    public Slider slider_text_color;
    /// <summary>
    /// Only one of these two is active at a time: textBeyaz when TextColor is 0, textSiyah for any
    /// other value.
    /// </summary>
    public GameObject textBeyaz, textSiyah;

    /// <summary>
    /// MusicChange, AutoSaveChange, SandboxChange and UlkeAdiManuelChange all read this flag, and
    /// each of them clears it on every path. Whichever runs first turns it off, so their start-up
    /// guard can skip at most one call.
    /// </summary>
    public bool isStart;

    Toggle toggleS1, toggleS2, toggleS3, toggleS4, toggleS5, toggleSC;
    public GameObject toggleButtonS1, toggleButtonS2, toggleButtonS3, toggleButtonS4, toggleButtonS5, toggleButtonSC;

    public Slider customSceneSlider;
    /// <summary>
    /// Whole-number copy of customSceneSlider, mirrored into the CustomSenaryoMillet key and the
    /// t_customUlusSayisi label.
    /// </summary>
    public int customSceneSliderDegeri;
    public Text t_customUlusSayisi;

    Toggle toggleAutoKalite,toggleLowKaliteDevice;
    /// <summary>
    /// autoKalite is active only while the AutoKalite key is nonzero. Start and Auto_Kalite_Degisti
    /// both keep it in step with that key.
    /// </summary>
    public GameObject toggleButtonAutoKalite,toggleButtonLowKaliteDevice, autoKalite;

    /// <summary>
    /// OyunZorlugu values 1, 2 and 3 activate kolay, normal and zor respectively, and hide the
    /// other two.
    /// </summary>
    public GameObject zorluk_text_kolay, zorluk_text_normal, zorluk_text_zor;
    /// <summary>
    /// AutoAc values 0, 1 and 2 activate save_text_7, save_text_3 and save_text_1 respectively, and
    /// hide the other two.
    /// </summary>
    public GameObject save_text_1, save_text_3, save_text_7;

    Toggle toggleNone, toggleKapitalist, toggleAskeri, toggleCiftci;
    /// <summary>
    /// Only the label matching the stored YonetimSekli is shown. When the value is None, all three
    /// labels are hidden.
    /// </summary>
    public GameObject toggleButtonNone, toggleButtonKapitalist, toggleButtonAskeri, toggleButtonCiftci, t_kapitalist, t_askeri, t_ciftci;

    /// <summary>
    /// Bayraklar values map to these toggles as 0 Yok, 1 Bayrak, 2 Renk and 3 BayrakMe.
    /// </summary>
    Toggle toggleRenk, toggleBayrak, toggleBayrakMe, toggleYok;
    public GameObject toggleButtonRenk, toggleButtonBayrak, toggleButtonBayrakMe, toggleButtonYok;

    /// <summary>
    /// Read from PlayerPrefs only once, in Start. Xpye_Gore_Banner_Cek ranks this field rather than
    /// the stored key, so it can't see xp changes made after Start.
    /// </summary>
    int xp;
    public Text text_xp;

    public Text t_gold;

    Toggle toggle_ulkeadi;
    public GameObject toggleButton_ulkeadi;
    /// <summary>
    /// Settings fills this field from ManuelUlkeAdi each time the panel opens, and Ulke_Adini_Ata
    /// stores its text back.
    /// </summary>
    public InputField ulkeAdi;
 

    /// <summary>
    /// The order of steps matters. Defaults are written first so every later read finds a real
    /// value, each Toggle is fetched before its isOn is set, and xp is loaded before the banner is
    /// chosen.
    /// </summary>
    void Start()
    {
        // Set before any toggle changes below. Assigning a new value to Toggle.isOn raises
        // onValueChanged, which can reach the change handlers while this flag is still true.
        isStart = true;

        // Each of these blocks writes a default only when its key is missing, so stored choices
        // survive. For example, a fresh install starts with 15 in Kasam and 2 in OyunZorlugu.
        if (PlayerPrefs.HasKey("xp"))
            PlayerPrefs.GetInt("xp");
        else
            PlayerPrefs.SetInt("xp", 0);

        if (PlayerPrefs.HasKey("Kasam"))
            PlayerPrefs.GetInt("Kasam");
        else
            PlayerPrefs.SetInt("Kasam", 15);

        if (PlayerPrefs.HasKey("Reklam"))
            PlayerPrefs.GetInt("Reklam");
        else
            PlayerPrefs.SetInt("Reklam", 1);

        if (PlayerPrefs.HasKey("ReklamSayaci"))
            PlayerPrefs.GetInt("ReklamSayaci");
        else
            PlayerPrefs.SetInt("ReklamSayaci", 0);

        // The default of 2 selects the Renk toggle in the flag group below.
        if (PlayerPrefs.HasKey("Bayraklar"))
            PlayerPrefs.GetInt("Bayraklar");
        else
            PlayerPrefs.SetInt("Bayraklar", 2);


        if (PlayerPrefs.HasKey("YonetimSekli"))
            PlayerPrefs.GetString("YonetimSekli");
        else
            PlayerPrefs.SetString("YonetimSekli", "None");

        if (PlayerPrefs.HasKey("Senaryo"))
            PlayerPrefs.GetInt("Senaryo");
        else
            PlayerPrefs.SetInt("Senaryo", 1);

        // 0 means the custom scenario is off, and Custom_Senaryo_Kontrol then disables
        // customSceneSlider.
        if (PlayerPrefs.HasKey("CustomSenaryo"))
            PlayerPrefs.GetInt("CustomSenaryo");
        else
            PlayerPrefs.SetInt("CustomSenaryo", 0);

        // The default of 2 becomes the slider's position when Scenes_Ac opens the scenarios panel.
        if (PlayerPrefs.HasKey("CustomSenaryoMillet"))
            PlayerPrefs.GetInt("CustomSenaryoMillet");
        else
            PlayerPrefs.SetInt("CustomSenaryoMillet", 2);

        if (PlayerPrefs.HasKey("World_Scene"))
            PlayerPrefs.GetInt("World_Scene");
        else
            PlayerPrefs.SetInt("World_Scene", 0);

        if (PlayerPrefs.HasKey("AutoKalite"))
            PlayerPrefs.GetInt("AutoKalite");
        else
            PlayerPrefs.SetInt("AutoKalite", 0);

        if (PlayerPrefs.HasKey("LowKaliteDevice"))
            PlayerPrefs.GetInt("LowKaliteDevice");
        else
            PlayerPrefs.SetInt("LowKaliteDevice", 0);

        if (PlayerPrefs.HasKey("AutoSave"))
            PlayerPrefs.GetInt("AutoSave");
        else
            PlayerPrefs.SetInt("AutoSave", 0);

        if (PlayerPrefs.HasKey("ManuelName"))
            PlayerPrefs.GetInt("ManuelName");
        else
            PlayerPrefs.SetInt("ManuelName", 0);

        if (PlayerPrefs.HasKey("AutoAc"))
            PlayerPrefs.GetInt("AutoAc");
        else
            PlayerPrefs.SetInt("AutoAc", 0);

        if (PlayerPrefs.HasKey("Sandbox"))
            PlayerPrefs.GetInt("Sandbox");
        else
            PlayerPrefs.SetInt("Sandbox", 0);

        if (PlayerPrefs.HasKey("TextColor"))
            PlayerPrefs.GetInt("TextColor");
        else
            PlayerPrefs.SetInt("TextColor", 1);

        if (PlayerPrefs.HasKey("OyunZorlugu"))
            PlayerPrefs.GetInt("OyunZorlugu");
        else
            PlayerPrefs.SetInt("OyunZorlugu", 2);

        // Any stored value other than 1, 2 or 3 matches no branch and leaves the difficulty labels
        // as the scene set them.
        if (PlayerPrefs.GetInt("OyunZorlugu") == 1)
        {
            zorluk_text_kolay.SetActive(true);
            zorluk_text_normal.SetActive(false);
            zorluk_text_zor.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("OyunZorlugu") == 2)
        {
            zorluk_text_kolay.SetActive(false);
            zorluk_text_normal.SetActive(true);
            zorluk_text_zor.SetActive(false);
        }
        if (PlayerPrefs.GetInt("OyunZorlugu") == 3)
        {
            zorluk_text_kolay.SetActive(false);
            zorluk_text_normal.SetActive(false);
            zorluk_text_zor.SetActive(true);
        }

        // As with difficulty, an AutoAc value outside 0 to 2 leaves all three labels untouched.
        if (PlayerPrefs.GetInt("AutoAc") == 0)
        {
            save_text_7.SetActive(true);
            save_text_3.SetActive(false);
            save_text_1.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("AutoAc") == 1)
        {
            save_text_7.SetActive(false);
            save_text_3.SetActive(true);
            save_text_1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AutoAc") == 2)
        {
            save_text_7.SetActive(false);
            save_text_3.SetActive(false);
            save_text_1.SetActive(true);
        }

        toggleS1 = toggleButtonS1.GetComponent<Toggle>();
        toggleS2 = toggleButtonS2.GetComponent<Toggle>();
        toggleS3 = toggleButtonS3.GetComponent<Toggle>();
        toggleS4 = toggleButtonS4.GetComponent<Toggle>();
        toggleS5 = toggleButtonS5.GetComponent<Toggle>();

        toggleSC = toggleButtonSC.GetComponent<Toggle>();

        toggleAutoKalite = toggleButtonAutoKalite.GetComponent<Toggle>();
        toggleLowKaliteDevice = toggleButtonLowKaliteDevice.GetComponent<Toggle>();

        // The checkbox and the autoKalite object follow the same key, so they always agree after
        // Start.
        if (PlayerPrefs.GetInt("AutoKalite") == 0)
        {
            autoKalite.SetActive(false);
            toggleAutoKalite.isOn = false;
        }
        else
        {
            toggleAutoKalite.isOn = true;
            autoKalite.SetActive(true);
        }

        if (PlayerPrefs.GetInt("LowKaliteDevice") == 0)
        {
            toggleLowKaliteDevice.isOn = false;
            
        }
        else
        {
            toggleLowKaliteDevice.isOn = true;

        }

        // Music gets no default above. GetInt returns 0 for a missing key, so on a fresh install
        // the music toggle starts off.
        toggle = toggleButton.GetComponent<Toggle>();
        if (PlayerPrefs.GetInt("Music") == 1)
            toggle.isOn = true;
        else
            toggle.isOn = false;

        toggle_auto = toggleButton_auto.GetComponent<Toggle>();
        if (PlayerPrefs.GetInt("AutoSave") == 1)
            toggle_auto.isOn = true;
        else
            toggle_auto.isOn = false;

        toggle_ulkeadi = toggleButton_ulkeadi.GetComponent<Toggle>();
        if (PlayerPrefs.GetInt("ManuelName") == 1)
            toggle_ulkeadi.isOn = true;
        else
            toggle_ulkeadi.isOn = false;
        
        toggle_sandbox = toggleButton_sandbox.GetComponent<Toggle>();
        if (PlayerPrefs.GetInt("Sandbox") == 1)
            toggle_sandbox.isOn = true;
        else
            toggle_sandbox.isOn = false;

        // The slider shows the stored number, and the two labels are chosen from the same key
        // rather than from the slider.
        slider_text_color.value = PlayerPrefs.GetInt("TextColor");
        if (PlayerPrefs.GetInt("TextColor") == 0)
        {
            textSiyah.SetActive(false);
            textBeyaz.SetActive(true);
        }
        else
        {
            textSiyah.SetActive(true);
            textBeyaz.SetActive(false);
        }

        toggleKapitalist = toggleButtonKapitalist.GetComponent<Toggle>();
        toggleAskeri = toggleButtonAskeri.GetComponent<Toggle>();
        toggleCiftci = toggleButtonCiftci.GetComponent<Toggle>();
        toggleNone = toggleButtonNone.GetComponent<Toggle>();

        // The selected toggle is made non-interactable so it can't be unticked, matching the
        // *_Secildi handlers. The other three keep whatever interactable state the scene gave
        // them.
        if (PlayerPrefs.GetString("YonetimSekli") == "None")
        {
            toggleNone.isOn = true;
            toggleNone.interactable = false;
            toggleKapitalist.isOn = false;
            toggleAskeri.isOn = false;
            toggleCiftci.isOn = false;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(false);
        }
        else if (PlayerPrefs.GetString("YonetimSekli") == "Kapitalist")
        {
            toggleKapitalist.isOn = true;
            toggleKapitalist.interactable = false;
            toggleNone.isOn = false;
            toggleAskeri.isOn = false;
            toggleCiftci.isOn = false;
            t_kapitalist.SetActive(true);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(false);
        }
        else if (PlayerPrefs.GetString("YonetimSekli") == "Askeri")
        {
            toggleAskeri.isOn = true;
            toggleAskeri.interactable = false;
            toggleNone.isOn = false;
            toggleKapitalist.isOn = false;
            toggleCiftci.isOn = false;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(true);
            t_ciftci.SetActive(false);
        }
        else if (PlayerPrefs.GetString("YonetimSekli") == "Ciftci")
        {
            toggleCiftci.isOn = true;
            toggleCiftci.interactable = false;
            toggleNone.isOn = false;
            toggleKapitalist.isOn = false;
            toggleAskeri.isOn = false;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(true);
        }
        else
        {
            // A stored string outside the four known names is written back as None, so later reads
            // see a valid value.
            PlayerPrefs.SetString("YonetimSekli", "None");
            toggleNone.isOn = true;
            toggleNone.interactable = false;
            toggleKapitalist.isOn = false;
            toggleAskeri.isOn = false;
            toggleCiftci.isOn = false;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(false);
        }

        toggleBayrak = toggleButtonBayrak.GetComponent<Toggle>();
        toggleBayrakMe = toggleButtonBayrakMe.GetComponent<Toggle>();
        toggleYok = toggleButtonYok.GetComponent<Toggle>();
        toggleRenk = toggleButtonRenk.GetComponent<Toggle>();

        // Unlike YonetimSekli, an unknown number is not rewritten here. A value of 0, or anything
        // outside 1 to 3, only shows Yok as selected.
        if (PlayerPrefs.GetInt("Bayraklar") == 1)
        {
            toggleBayrak.isOn = true;
            toggleBayrak.interactable = false;
            toggleRenk.isOn = false;
            toggleYok.isOn = false;
            toggleBayrakMe.isOn = false;
        }
        else if (PlayerPrefs.GetInt("Bayraklar") == 2)
        {
            toggleRenk.isOn = true;
            toggleRenk.interactable = false;
            toggleBayrak.isOn = false;
            toggleYok.isOn = false;
            toggleBayrakMe.isOn = false;
        }
        else if (PlayerPrefs.GetInt("Bayraklar") == 3)
        {
            toggleBayrakMe.isOn = true;
            toggleBayrakMe.interactable = false;
            toggleBayrak.isOn = false;
            toggleRenk.isOn = false;
            toggleYok.isOn = false;
        }
        else
        {
            toggleYok.isOn = true;
            toggleYok.interactable = false;
            toggleBayrak.isOn = false;
            toggleRenk.isOn = false;
            toggleBayrakMe.isOn = false;
        }

        xp = PlayerPrefs.GetInt("xp");

        text_xp.text = xp.ToString().formatStringWithDot();

        // Depends on xp having been loaded just above.
        Xpye_Gore_Banner_Cek();

        Gold_Kontrol();

    }


    /// <summary>
    /// Only acts while Reklam is 1, using ReklamSayaci as a two-step counter. Traced from 0: the
    /// first call sets it to 1 and shows nothing, the second sees 1, shows a video ad and resets it
    /// to 0, so ads appear on every second call.
    /// </summary>
    void Reklamlar()
    {
        if (PlayerPrefs.GetInt("Reklam") == 1 && PlayerPrefs.GetInt("ReklamSayaci") >= 1)
        {
            EasyAds.Instance._isUnityAdsAvailable();
            EasyAds.Instance._showUnityAdsVideoAd();
            PlayerPrefs.SetInt("ReklamSayaci", 0);
        }
        else if (PlayerPrefs.GetInt("Reklam") == 1)
        {
            PlayerPrefs.SetInt("ReklamSayaci", 1);
        }
    }

    /// <summary>
    /// Reads Kasam fresh on each call, so calling it again after gold changes refreshes the label.
    /// </summary>
    public void Gold_Kontrol()
    {
        t_gold.text = PlayerPrefs.GetInt("Kasam").ToString().formatStringWithDot();
    }

    /// <summary>
    /// Picks one banner by xp, using banner.instance.limitBanner as inclusive upper bounds. This
    /// reads indices 0 to 10 of limitBanner and 0 to 11 of banners, so both arrays must be at least
    /// that long.
    /// </summary>
    public void Xpye_Gore_Banner_Cek()
    {
        // Every banner is hidden first, so only the one chosen below stays active.
        Diger_Bannerlari_Kapat();

        // Each band runs from just above one limit up to and including the next. For example, if
        // limitBanner[0] were 100 and limitBanner[1] were 250, xp 100 would select banners[0] and
        // xp 150 would select banners[1]; anything above limitBanner[10] selects banners[11].
        if (xp >= 0 && xp <= banner.instance.limitBanner[0])
            banner.instance.banners[0].SetActive(true);
        else if (xp > banner.instance.limitBanner[0] && xp <= banner.instance.limitBanner[1])
            banner.instance.banners[1].SetActive(true);
        else if (xp > banner.instance.limitBanner[1] && xp <= banner.instance.limitBanner[2])
            banner.instance.banners[2].SetActive(true);
        else if (xp > banner.instance.limitBanner[2] && xp <= banner.instance.limitBanner[3])
            banner.instance.banners[3].SetActive(true);
        else if (xp > banner.instance.limitBanner[3] && xp <= banner.instance.limitBanner[4])
            banner.instance.banners[4].SetActive(true);
        else if (xp > banner.instance.limitBanner[4] && xp <= banner.instance.limitBanner[5])
            banner.instance.banners[5].SetActive(true);
        else if (xp > banner.instance.limitBanner[5] && xp <= banner.instance.limitBanner[6])
            banner.instance.banners[6].SetActive(true);
        else if (xp > banner.instance.limitBanner[6] && xp <= banner.instance.limitBanner[7])
            banner.instance.banners[7].SetActive(true);
        else if (xp > banner.instance.limitBanner[7] && xp <= banner.instance.limitBanner[8])
            banner.instance.banners[8].SetActive(true);
        else if (xp > banner.instance.limitBanner[8] && xp <= banner.instance.limitBanner[9])
            banner.instance.banners[9].SetActive(true);
        else if (xp > banner.instance.limitBanner[9] && xp <= banner.instance.limitBanner[10])
            banner.instance.banners[10].SetActive(true);
        else if (xp > banner.instance.limitBanner[10])
            banner.instance.banners[11].SetActive(true);
        else if (xp < 0)
        {
            // Only the field is reset. The stored xp key is left as it is.
            xp = 0;
            banner.instance.banners[0].SetActive(true);
        }
    }

    /// <summary>
    /// Hides every entry of banners, whatever its length, not just the twelve that the xp bands
    /// use.
    /// </summary>
    void Diger_Bannerlari_Kapat()
    {
        for (int a = 0; a < banner.instance.banners.Length; a++)
        {
            banner.instance.banners[a].SetActive(false);
        }
    }


    /// <summary>
    /// Acts only when its toggle has just been turned on. It stores 1 in Bayraklar, turns the other
    /// three flag toggles off and locks this one, so the group behaves like radio buttons. If the
    /// other toggles' handlers run because of these changes, their own isOn check makes them do
    /// nothing.
    /// </summary>
    public void Bayrak_Secildi()
    {
        if (toggleBayrak.isOn)
        {
            PlayerPrefs.SetInt("Bayraklar", 1);
            toggleBayrak.isOn = true;
            toggleRenk.isOn = false;
            toggleYok.isOn = false;
            toggleBayrakMe.isOn = false;
            // Locking the chosen toggle stops the player from unticking it and leaving no option
            // selected. The other three are unlocked so any of them can be chosen next.
            toggleBayrak.interactable = false;
            toggleRenk.interactable = true;
            toggleYok.interactable = true;
            toggleBayrakMe.interactable = true;
        }
    }
    /// <summary>
    /// Same radio-button pattern as Bayrak_Secildi, storing 3.
    /// </summary>
    public void BayrakMe_Secildi()
    {
        if (toggleBayrakMe.isOn)
        {
            PlayerPrefs.SetInt("Bayraklar", 3);
            toggleBayrakMe.isOn = true;
            toggleRenk.isOn = false;
            toggleYok.isOn = false;
            toggleBayrak.isOn = false;
            toggleBayrakMe.interactable = false;
            toggleRenk.interactable = true;
            toggleYok.interactable = true;
            toggleBayrak.interactable = true;
        }
    }
    /// <summary>
    /// Same radio-button pattern, storing 2, which is also the default that Start writes.
    /// </summary>
    public void Renk_Secildi()
    {
        if (toggleRenk.isOn)
        {
            PlayerPrefs.SetInt("Bayraklar", 2);
            toggleRenk.isOn = true;
            toggleBayrak.isOn = false;
            toggleYok.isOn = false;
            toggleBayrakMe.isOn = false;
            toggleRenk.interactable = false;
            toggleBayrak.interactable = true;
            toggleYok.interactable = true;
            toggleBayrakMe.interactable = true;
        }
    }
    /// <summary>
    /// Same radio-button pattern, storing 0. Start shows this option for any Bayraklar value
    /// outside 1 to 3.
    /// </summary>
    public void Yok_Secildi()
    {
        if (toggleYok.isOn)
        {
            PlayerPrefs.SetInt("Bayraklar", 0);
            toggleYok.isOn = true;
            toggleRenk.isOn = false;
            toggleBayrak.isOn = false;
            toggleBayrakMe.isOn = false;
            toggleYok.interactable = false;
            toggleRenk.interactable = true;
            toggleBayrak.interactable = true;
            toggleBayrakMe.interactable = true;
        }
    }

    /// <summary>
    /// Radio-button handler for the YonetimSekli group. It stores the name string that Start
    /// compares against, and also shows only the matching description label.
    /// </summary>
    public void None_Secildi()
    {
        if (toggleNone.isOn)
        {
            PlayerPrefs.SetString("YonetimSekli", "None");
            toggleNone.isOn = true;
            toggleKapitalist.isOn = false;
            toggleAskeri.isOn = false;
            toggleCiftci.isOn = false;
            toggleNone.interactable = false;
            toggleKapitalist.interactable = true;
            toggleAskeri.interactable = true;
            toggleCiftci.interactable = true;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(false);
        }
    }
    /// <summary>
    /// Stores "Kapitalist"; Start must compare against exactly this spelling to restore the choice.
    /// </summary>
    public void Kapitalist_Secildi()
    {
        if (toggleKapitalist.isOn)
        {
            PlayerPrefs.SetString("YonetimSekli", "Kapitalist");
            toggleKapitalist.isOn = true;
            toggleNone.isOn = false;
            toggleAskeri.isOn = false;
            toggleCiftci.isOn = false;
            toggleNone.interactable = true;
            toggleKapitalist.interactable = false;
            toggleAskeri.interactable = true;
            toggleCiftci.interactable = true;
            t_kapitalist.SetActive(true);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(false);
        }
    }
    public void Askeri_Secildi()
    {
        if (toggleAskeri.isOn)
        {
            PlayerPrefs.SetString("YonetimSekli", "Askeri");
            toggleAskeri.isOn = true;
            toggleNone.isOn = false;
            toggleKapitalist.isOn = false;
            toggleCiftci.isOn = false;
            toggleNone.interactable = true;
            toggleKapitalist.interactable = true;
            toggleAskeri.interactable = false;
            toggleCiftci.interactable = true;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(true);
            t_ciftci.SetActive(false);
        }
    }
    public void Ciftci_Secildi()
    {
        if (toggleCiftci.isOn)
        {
            PlayerPrefs.SetString("YonetimSekli", "Ciftci");
            toggleCiftci.isOn = true;
            toggleNone.isOn = false;
            toggleKapitalist.isOn = false;
            toggleAskeri.isOn = false;
            toggleNone.interactable = true;
            toggleKapitalist.interactable = true;
            toggleAskeri.interactable = true;
            toggleCiftci.interactable = false;
            t_kapitalist.SetActive(false);
            t_askeri.SetActive(false);
            t_ciftci.SetActive(true);
        }
    }

    /// <summary>
    /// Writes the slider value to TextColor first, then picks the label from the stored value, so
    /// the label matches what Start will show on the next run.
    /// </summary>
    public void slider_textColor_change()
    {
        // Convert.ToInt32 rounds to the nearest integer, with halves going to the even number: 0.5
        // becomes 0 and 1.5 becomes 2.
        PlayerPrefs.SetInt("TextColor", Convert.ToInt32(slider_text_color.value));
        if (PlayerPrefs.GetInt("TextColor") == 0)
        {
            textSiyah.SetActive(false);
            textBeyaz.SetActive(true);
        }
        else
        {
            textSiyah.SetActive(true);
            textBeyaz.SetActive(false);
        }
    }

    public void Quit_Yapildi()
    {
        Application.Quit();
    }

    /// <summary>
    /// Reklamlar runs before the scene loads, so the ad counter moves on each time play is pressed.
    /// </summary>
    public void Play_Now()
    {
        Reklamlar();
        SceneLoader.LoadScene(LevelAdi);
    }

    public void Shop()
    {
        SceneLoader.LoadScene("Shop");
    }

    public void Language()
    {
        p_anaMenu.SetActive(false);
        p_about.SetActive(false);
        p_Settings.SetActive(false);
        p_scenes.SetActive(false);
        p_Language.SetActive(true);
        p_flags.SetActive(false);
        p_banner.SetActive(false);
        whatisBanner.SetActive(false);
    }
    public void Language_Close()
    {
        p_Language.SetActive(false);
        p_about.SetActive(false);
        p_flags.SetActive(false);
        p_banner.SetActive(false);
        p_scenes.SetActive(false);
        p_Settings.SetActive(false);
        p_anaMenu.SetActive(true);
        whatisBanner.SetActive(false);
    }

    /// <summary>
    /// Along with switching panels, the country-name field is refilled from ManuelUlkeAdi on each
    /// opening, so any unsaved text from an earlier visit is replaced.
    /// </summary>
    public void Settings()
    {
        p_anaMenu.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(true);
        whatisBanner.SetActive(false);
        if (PlayerPrefs.HasKey("ManuelUlkeAdi"))
            ulkeAdi.text = PlayerPrefs.GetString("ManuelUlkeAdi");
        else
            ulkeAdi.text = null;
        
    }

    public void Settings_Close()
    {

        p_anaMenu.SetActive(true);
        p_Settings.SetActive(false);
        p_scenes.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_banner.SetActive(false);
        p_about.SetActive(false);
        whatisBanner.SetActive(false);
    }

    public void About()
    {
        p_anaMenu.SetActive(false);
        p_scenes.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_about.SetActive(true);
        p_Settings.SetActive(false);
        p_banner.SetActive(false);
        whatisBanner.SetActive(false);

    }
    public void About_Close()
    {
        p_anaMenu.SetActive(true);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_Settings.SetActive(false);
        p_banner.SetActive(false);
        whatisBanner.SetActive(false);

    }

    /// <summary>
    /// Opens the scenarios panel and brings its controls in line with the stored keys.
    /// </summary>
    public void Scenes_Ac()
    {
        p_anaMenu.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(true);
        p_about.SetActive(false);
        p_Settings.SetActive(false);
        p_banner.SetActive(false);
        whatisBanner.SetActive(false);

        // Must come before CustomSenaryoSliderKontrol, which reads the slider back and writes it
        // to CustomSenaryoMillet. In the reverse order, the slider's old position would overwrite
        // the stored count.
        customSceneSlider.value = PlayerPrefs.GetInt("CustomSenaryoMillet");

        Scene_Kontrol();
        CustomSenaryoSliderKontrol();
        Custom_Senaryo_Kontrol();

    }

    public void Scenes_Kapat()
    {
        p_anaMenu.SetActive(true);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(false);
        whatisBanner.SetActive(false);

    }

    /// <summary>
    /// Unlike the other openers, it also calls banner.instance.Banner_Tiklandi after the panel is
    /// shown.
    /// </summary>
    public void Banner_Ac()
    {
        whatisBanner.SetActive(false);

        p_anaMenu.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(true);
        p_Settings.SetActive(false);

        banner.instance.Banner_Tiklandi();

    }

    public void Banner_Kapat()
    {
        p_anaMenu.SetActive(true);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(false);
        whatisBanner.SetActive(false);

    }

    public void WhatBanner_Ac()
    {
        whatisBanner.SetActive(true);
        p_anaMenu.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(false);

    }

    public void WhatBanner_Kapat()
    {
        p_anaMenu.SetActive(true);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(false);
        whatisBanner.SetActive(false);

    }

    public void Flags_Ac()
    {
        p_anaMenu.SetActive(false);
        p_Language.SetActive(false);
        p_flags.SetActive(true);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(false);
        whatisBanner.SetActive(false);

    }

    public void Flags_Kapat()
    {
        p_anaMenu.SetActive(true);
        p_Language.SetActive(false);
        p_flags.SetActive(false);
        p_scenes.SetActive(false);
        p_about.SetActive(false);
        p_banner.SetActive(false);
        p_Settings.SetActive(false);
        whatisBanner.SetActive(false);
        // Flags are bought with gold, so the menu's gold is shown again.
        Gold_Kontrol();
    }

    public void Tutoriala_Git()
    {
        SceneLoader.LoadScene("Tutorial");
    }

    /// <summary>
    /// Start-up guard: while isStart is true and the stored Music value is 0, the call only clears
    /// the flag and returns without writing. Any other call stores the toggle state as 1 or 0 and
    /// then lets MusicPlayer react.
    /// </summary>
    public void MusicChange()
    {
        if (isStart)
            if (PlayerPrefs.GetInt("Music").ToString() == "0")
            {
                isStart = false;
                return;

            }

        isStart = false;
        if (toggle.isOn)
            PlayerPrefs.SetInt("Music", 1);
        else
            PlayerPrefs.SetInt("Music", 0);

        // Runs after the key is written, so MusicPlayer sees the new value.
        MusicPlayer.instance.Music_Control();

    }

    /// <summary>
    /// Same start-up guard and 1/0 storage as MusicChange, for the AutoSave key.
    /// </summary>
    public void AutoSaveChange()
    {
        if (isStart)
            if (PlayerPrefs.GetInt("AutoSave").ToString() == "0")
            {
                isStart = false;
                return;
            }

        isStart = false;
        if (toggle_auto.isOn)
            PlayerPrefs.SetInt("AutoSave", 1);
        else
            PlayerPrefs.SetInt("AutoSave", 0);

    }

    /// <summary>
    /// Same start-up guard and 1/0 storage as MusicChange, for the Sandbox key.
    /// </summary>
    public void SandboxChange()
    {
        if (isStart)
            if (PlayerPrefs.GetInt("Sandbox").ToString() == "0")
            {
                isStart = false;
                return;

            }

        isStart = false;
        if (toggle_sandbox.isOn)
            PlayerPrefs.SetInt("Sandbox", 1);
        else
            PlayerPrefs.SetInt("Sandbox", 0);
    }

    /// <summary>
    /// Submits the stored best score, or 0 if the EnYuksekSkor key is missing, before opening the
    /// leaderboard UI.
    /// </summary>
    public void Leaderboarda_Git()
    {
        if (PlayerPrefs.HasKey("EnYuksekSkor"))
            LeaderboardManager.ReportScore(PlayerPrefs.GetInt("EnYuksekSkor"));
        else
            LeaderboardManager.ReportScore(0);

        LeaderboardManager.ShowLeaderboardUI();
    }

    /// <summary>
    /// Difficulty handlers store 1, 2 or 3 in OyunZorlugu and show the matching label. Start uses
    /// the same value-to-label map.
    /// </summary>
    public void Kolay_Secildi()
    {
        PlayerPrefs.SetInt("OyunZorlugu", 1);
        zorluk_text_kolay.SetActive(true);
        zorluk_text_normal.SetActive(false);
        zorluk_text_zor.SetActive(false);
    }
    public void Normal_Secildi()
    {
        PlayerPrefs.SetInt("OyunZorlugu", 2);
        zorluk_text_kolay.SetActive(false);
        zorluk_text_normal.SetActive(true);
        zorluk_text_zor.SetActive(false);
    }
    public void Zor_Secildi()
    {
        PlayerPrefs.SetInt("OyunZorlugu", 3);
        zorluk_text_kolay.SetActive(false);
        zorluk_text_normal.SetActive(false);
        zorluk_text_zor.SetActive(true);
    }

    /// <summary>
    /// These three handlers store 0, 1 or 2 in AutoAc and show the matching label, mirroring
    /// Start's mapping.
    /// </summary>
    public void Yedi_Secildi()
    {
        PlayerPrefs.SetInt("AutoAc", 0);
        save_text_7.SetActive(true);
        save_text_3.SetActive(false);
        save_text_1.SetActive(false);
    }
    public void Uc_Secildi()
    {
        PlayerPrefs.SetInt("AutoAc", 1);
        save_text_7.SetActive(false);
        save_text_3.SetActive(true);
        save_text_1.SetActive(false);
    }
    public void Bir_Secildi()
    {
        PlayerPrefs.SetInt("AutoAc", 2);
        save_text_7.SetActive(false);
        save_text_3.SetActive(false);
        save_text_1.SetActive(true);
    }


    /// <summary>
    /// Syncs the custom-scenario toggle and slider to the CustomSenaryo key. The slider can be
    /// moved only while the key is nonzero.
    /// </summary>
    public void Custom_Senaryo_Kontrol()
    {
        if (PlayerPrefs.GetInt("CustomSenaryo") == 0)
        {
            toggleSC.isOn = false;
            customSceneSlider.interactable = false;
        }
        else
        {
            toggleSC.isOn = true;
            customSceneSlider.interactable = true;
        }
    }

    /// <summary>
    /// The (int) cast drops any fraction, so 4.7 becomes 4. The key is written on every call, so
    /// each slider movement is saved at once.
    /// </summary>
    public void CustomSenaryoSliderKontrol()
    {
        customSceneSliderDegeri = (int)customSceneSlider.value;
        t_customUlusSayisi.text = customSceneSliderDegeri.ToString();
        PlayerPrefs.SetInt("CustomSenaryoMillet", customSceneSliderDegeri);
    }

    /// <summary>
    /// Stores the toggle state, then calls Custom_Senaryo_Kontrol so the slider's interactability
    /// follows the new value.
    /// </summary>
    public void CustomSenaryoChange()
    {
        if (toggleSC.isOn)
            PlayerPrefs.SetInt("CustomSenaryo", 1);
        else
            PlayerPrefs.SetInt("CustomSenaryo", 0);

        Custom_Senaryo_Kontrol();

    }


    /// <summary>
    /// Each scenario handler writes Senaryo only when its toggle is on, then calls Scene_Kontrol to
    /// re-sync the group. If the player unticks the selected toggle, Senaryo is unchanged and
    /// Scene_Kontrol turns it back on, so one scenario always stays selected.
    /// </summary>
    public void Scene_Bir_Secildi()
    {
        if (toggleS1.isOn)
            PlayerPrefs.SetInt("Senaryo", 1);
        Scene_Kontrol();
    }

    public void Scene_Iki_Secildi()
    {
        if (toggleS2.isOn)
            PlayerPrefs.SetInt("Senaryo", 2);
        Scene_Kontrol();
    }
    public void Scene_Uc_Secildi()
    {
        if (toggleS3.isOn)
            PlayerPrefs.SetInt("Senaryo", 3);
        Scene_Kontrol();
    }
    public void Scene_Dort_Secildi()
    {
        if (toggleS4.isOn)
            PlayerPrefs.SetInt("Senaryo", 4);
        Scene_Kontrol();
    }
    public void Scene_Bes_Secildi()
    {
        if (toggleS5.isOn)
            PlayerPrefs.SetInt("Senaryo", 5);
        Scene_Kontrol();
    }

    /// <summary>
    /// Sets every scenario toggle from the stored keys. Start does not call it, so it first runs
    /// when Scenes_Ac opens the panel.
    /// </summary>
    void Scene_Kontrol()
    {
        // Scenario 4 can be picked only while World_Scene is nonzero. The lock doesn't change
        // isOn, so if Senaryo is already 4 that toggle still shows on.
        if (PlayerPrefs.GetInt("World_Scene") == 0)
            toggleS4.interactable = false;
        else
            toggleS4.interactable = true;

        // Senaryo values outside 1 to 5 match no branch and leave the toggles in their current
        // states.
        if (PlayerPrefs.GetInt("Senaryo") == 1)
        {
            toggleS1.isOn = true;
            toggleS2.isOn = false;
            toggleS3.isOn = false;
            toggleS4.isOn = false;
            toggleS5.isOn = false;
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 2)
        {
            toggleS2.isOn = true;
            toggleS1.isOn = false;
            toggleS3.isOn = false;
            toggleS4.isOn = false;
            toggleS5.isOn = false;
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 3)
        {
            toggleS3.isOn = true;
            toggleS1.isOn = false;
            toggleS2.isOn = false;
            toggleS4.isOn = false;
            toggleS5.isOn = false;
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 4)
        {
            toggleS4.isOn = true;
            toggleS3.isOn = false;
            toggleS1.isOn = false;
            toggleS2.isOn = false;
            toggleS5.isOn = false;
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 5)
        {
            toggleS5.isOn = true;
            toggleS3.isOn = false;
            toggleS1.isOn = false;
            toggleS2.isOn = false;
            toggleS4.isOn = false;
        }
    }

    /// <summary>
    /// Stores 1 or 0 and shows or hides autoKalite to match, as Start does when restoring.
    /// </summary>
    public void Auto_Kalite_Degisti()
    {
        if (!toggleAutoKalite.isOn)
        {
            PlayerPrefs.SetInt("AutoKalite", 0);
            autoKalite.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("AutoKalite", 1);
            autoKalite.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the checkbox as 1 or 0. Nothing else in the menu changes with it.
    /// </summary>
    public void Low_Kalite_Device_Degisti()
    {
        if (!toggleLowKaliteDevice.isOn)
        {
            PlayerPrefs.SetInt("LowKaliteDevice", 0);

        }
        else
        {
            PlayerPrefs.SetInt("LowKaliteDevice", 1);
        }
    }

    public void Ulke_Adi_Degisti()
    {
    }

    /// <summary>
    /// After the branch above, the key ends up holding the input field's current text. That value
    /// is what Settings shows the next time it opens.
    /// </summary>
    public void Ulke_Adini_Ata()
    {
        if (PlayerPrefs.HasKey("ManuelUlkeAdi"))
            PlayerPrefs.GetString("ManuelUlkeAdi");
        else
            PlayerPrefs.SetString("ManuelUlkeAdi", null);

        PlayerPrefs.SetString("ManuelUlkeAdi", ulkeAdi.text);
        Debug.Log( PlayerPrefs.GetString("ManuelUlkeAdi"));
    }

    /// <summary>
    /// Same start-up guard and 1/0 storage as MusicChange, for the ManuelName key.
    /// </summary>
    public void UlkeAdiManuelChange()
    {
        if (isStart)
            if (PlayerPrefs.GetInt("ManuelName").ToString() == "0")
            {
                isStart = false;
                return;
            }

        isStart = false;
        if (toggle_ulkeadi.isOn)
            PlayerPrefs.SetInt("ManuelName", 1);
        else
            PlayerPrefs.SetInt("ManuelName", 0);

    }
}
