// Jobs M2 (flags shop), M3 (rank banners and xp), M8 (graphics and sound settings), G7 (buying
// units for a region) and G8 (region upgrades).
using System.Linq;
using UnityEngine;
using WorldMapStrategyKit;
using Xunit;

/// <summary>
/// The tests read their results in two ways: from the text that `show` prints, such as quoted
/// labels and active or enabled states, and directly from game objects and PlayerPrefs.
/// </summary>
public class ShopArmyTests
{
    /// <summary>
    /// The last command selects Turkey on the map, and the G7 and G8 tests then buy units for that
    /// region and upgrade it.
    /// </summary>
    static string Play(Session s) => s.Run("click Menu.Play_Now", "set ulus_secim.dropdown Turkey", "click ulus_secim.Oyunu_Baslat",
        "wait 2", "click Tiklamaa.FlytoCountry", "map Turkey");

    static Session NewGame(bool sandbox)
    {
        var s = new Session();
        // The sandbox toggle is set in the menu before Play_Now, so the game that starts runs in
        // sandbox mode.
        if (sandbox) s.Run("set Menu.toggleButton_sandbox 1");
        Play(s);
        return s;
    }

    /// <summary>
    /// The region object is looked up again on each use, in whatever scene the current Session has
    /// loaded.
    /// </summary>
    static bolge Turkey => GameObject.Find("Turkey").GetComponent<bolge>();

    [Fact]
    public void M2_FlagBoughtWithGoldIsKept()
    {
        var s = new Session();
        // Gold is raised from the default 15 (see the next test) to 60, above the 50 that the
        // flags cost.
        PlayerPrefs.SetInt("Kasam", 60);
        string o = s.Run("click Menu.Flags_Ac");
        Assert.Equal("enabled", s.Show("flags", "buy_button"));
        // After buying, the test switches flags on and moves the choice from flag 0 to flag 3.
        o += s.Run("click flags.Flaglari_Al", "set flags.aktif_et_toggle 1", "set flags.toggles[0] 0", "set flags.toggles[3] 1");
        // Buying costs 50 gold, so 60 becomes 10.
        Assert.Equal(10, PlayerPrefs.GetInt("Kasam"));
        Assert.Equal("disabled", s.Show("flags", "buy_button"));
        o += s.Run("click Menu.Flags_Kapat");
        Assert.Equal("\"10\"", s.Show("Menu", "t_gold"));

        // A Session on the same data folder restarts the program on the saved data, so the
        // purchase, the choice and the spent gold must all have been stored.
        s = new Session(s.DataFolder);
        o += s.Run("click Menu.Flags_Ac");
        Assert.Equal("on", s.Show("flags", "toggles[3]"));
        Assert.Equal("off disabled", s.Show("flags", "toggles[0]"));
        Assert.Equal("on", s.Show("flags", "aktif_et_toggle"));
        Assert.Equal("disabled", s.Show("flags", "buy_button"));
        // What play reads to paint the player's regions with flag 3 (FlagsNew/png/4).
        Assert.Equal(1, PlayerPrefs.GetInt("flagAktifmi"));
        Assert.Equal(3, PlayerPrefs.GetInt("aktifToggle"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M2_FlagsNeedFiftyGold()
    {
        var s = new Session();
        s.Run("click Menu.Flags_Ac");
        // Without a top-up, gold reads 15, below the price of 50, so the buy button and the
        // activate toggle stay disabled.
        Assert.Equal(15, PlayerPrefs.GetInt("Kasam"));
        Assert.Equal("disabled", s.Show("flags", "buy_button"));
        Assert.Equal("off disabled", s.Show("flags", "aktif_et_toggle"));
    }

    [Fact]
    public void M3_RankBannerAndItsBonusInPlay()
    {
        var s = new Session();
        // An xp of 650 gives rank 3, whose banner shows a start-money bonus of "% 15".
        PlayerPrefs.SetInt("xp", 650);
        string o = s.Run("click Menu.Banner_Ac");
        Assert.Equal("3", s.Show("banner", "xp_id"));
        Assert.Equal("active", s.Show("banner", "bannerss[3]"));
        Assert.Equal("\"% 15\"", s.Show("banner", "text_baslamaparasiText"));
        Assert.Equal("\"3.000\"", s.Show("banner", "text_tahilArtiText"));

        o += Play(s);
        // The bonus applies in play: the 100000 that G7 checks as the plain start, plus 15
        // percent, gives 115000.
        Assert.Equal(115000, Tercihler.Kendi_ulusum.ulus_money);
        Assert.Equal(3, Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M3_NegativeXpIsTheLowestRank()
    {
        var s = new Session();
        // A negative xp falls to rank 0 and does not fail.
        PlayerPrefs.SetInt("xp", -5);
        s.Run("click Menu.Banner_Ac");
        Assert.Equal("0", s.Show("banner", "xp_id"));
        Assert.Equal("active", s.Show("banner", "bannerss[0]"));
    }

    [Fact]
    public void M8_SettingsAreKeptForTheNextStart()
    {
        var s = NewGame(false);
        // The in-game settings change touch and zoom sensitivity, turn toggleSuGO on, choose
        // Cinematic quality, move to the next song and switch music off.
        string o = s.Run("click Tiklamaa.Ayarlari_Ac", "wait 1", "set Resolution.slider_touchsensitivity_sayisi_belirle 0.4",
            "set Resolution.slider_zoomsensitivity_sayisi_belirle 0.2", "set Resolution.toggleSuGO 1", "set Resolution.dropdown Cinematic",
            "click Resolution.Sarki_Change", "set Tiklamaa.toggleButton 0");
        Assert.Equal("true", s.Show("OzelliklerGenel", "showGUI"));
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);

        // The restart reads the stored settings; the frame rate is checked before any game starts.
        s = new Session(s.DataFolder);
        Assert.Equal(30, Application.targetFrameRate);
        o += Play(s);
        Assert.Equal("0.4", s.Show("Resolution", "slider_touchsensitivity_sayisi_belirle"));
        Assert.Equal("0.2", s.Show("Resolution", "slider_zoomsensitivity_sayisi_belirle"));
        // The stored touch value of 0.4 is applied to the map's drag sensitivity, not only to the
        // slider.
        Assert.Equal(0.4f, WMSK.instance.mouseDragSensitivity);
        Assert.Equal("active on", s.Show("Resolution", "toggleSuGO"));
        // With toggleSuGO stored on, the map's water level is 1.
        Assert.Equal(1f, WMSK.instance.waterLevel);
        // One song change moves the number to "2", and music stays off after the restart.
        Assert.Equal("\"2\"", s.Show("Resolution", "t_songnumber"));
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M8_MapOptionsPanel()
    {
        var s = NewGame(false);
        // The colour picker is fetched before the panel opens so its state can be compared
        // afterwards.
        var picker = GameObject.Find("OzelliklerGenel").GetComponent<ColorPicker>();
        bool names = WMSK.instance.showCountryNames;
        // The `gui` commands press the settings panel's buttons by their labels; each press of
        // Toggle Labels flips whether country names are shown.
        string o = s.Run("click Tiklamaa.Ayarlari_Ac", "gui Toggle Labels", "wait 1");
        Assert.Equal(!names, WMSK.instance.showCountryNames);
        o += s.Run("gui Change Color");
        Assert.True(picker.showPicker);
        // Close must hide both the panel and the colour picker and leave the game in border mode.
        o += s.Run("gui Close");
        Assert.Equal("false", s.Show("OzelliklerGenel", "showGUI"));
        Assert.False(picker.showPicker);
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M8_NextSongKeepsMusicOff()
    {
        var s = NewGame(false);
        // With music off, Next Song still moves the number to "2" but does not start playback.
        s.Run("set Tiklamaa.toggleButton 0", "click Resolution.Sarki_Change");
        Assert.Equal("\"2\"", s.Show("Resolution", "t_songnumber"));
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void G7_BuyUnitsForARegion()
    {
        var s = NewGame(false);
        string o = s.Run("click Tiklamaa.Ordu_Bilgi_Ac");
        int troops = Turkey.GetComponent<piyade>().bolgenin_piyade_sayisi;
        // Without sandbox, Turkey starts with 100000, enough for the 10k pack but not the 25k
        // pack.
        Assert.Equal(100000, Tercihler.Kendi_ulusum.ulus_money);
        Assert.Equal("active enabled", s.Show("panelOrduBilgi", "b_piyade_10k"));
        Assert.Equal("active disabled", s.Show("panelOrduBilgi", "b_piyade_25k"));

        // The 1k button adds 10000 troops and costs fiyat_piyade[0]; the 70.000 shown afterwards
        // means 100000 − 30000.
        o += s.Run("click panelOrduBilgi.Satin_Al_Piyade_1k");
        Assert.Equal(100000 - fiyatlar.fiyat_piyade[0], Tercihler.Kendi_ulusum.ulus_money);
        Assert.Equal(troops + 10000, Turkey.GetComponent<piyade>().bolgenin_piyade_sayisi);
        Assert.Equal("\"70.000\"", s.Show("panelOrduBilgi", "para"));
        // The army panel and the main money panel must show the same updated amount.
        Assert.Equal("\"70.000\"", s.Show("panelMoney", "textMoney"));
        // 70.000 left: the 75.000 pack cannot be bought any more.
        Assert.Equal("active disabled", s.Show("panelOrduBilgi", "b_piyade_10k"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G7_ShipsAreSoldToACoastalRegion()
    {
        var s = Session.NewGame("Sweden");
        s.Run("map Sweden", "click Tiklamaa.Ordu_Bilgi_Ac");
        // Sweden's region has a coast, so the transport ship button is shown for it.
        Assert.StartsWith("active", s.Show("panelOrduBilgi", "b_tasimaGemisi_1"));
    }

    [Fact]
    public void G7_SandboxPricesAndPacks()
    {
        var s = NewGame(true);
        string o = s.Run("click Tiklamaa.Ordu_Bilgi_Ac");
        int money = Tercihler.Kendi_ulusum.ulus_money, tanks = Turkey.GetComponent<tank>().bolgenin_tank_sayisi;
        Assert.Equal("active", s.Show("panelOrduBilgi", "t_sandboxMode"));
        // In sandbox mode the expected figures rest on a factor of 5: the money falls by five
        // times both prices, Tank_100 adds 1250 tanks and Denizalti_1 leaves 5 submarines.
        o += s.Run("click panelOrduBilgi.Satin_Al_Tank_100", "click panelOrduBilgi.Satin_Al_Denizalti_1");
        Assert.Equal(money - 5 * (fiyatlar.fiyat_tank[1] + fiyatlar.fiyat_denizalti[0]), Tercihler.Kendi_ulusum.ulus_money);
        Assert.Equal(tanks + 1250, Turkey.GetComponent<tank>().bolgenin_tank_sayisi);
        Assert.Equal(5, Turkey.GetComponent<denizalti>().bolgenin_denizalti_sayisi);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G8_RegionUpgrades()
    {
        var s = NewGame(true);
        int money = Tercihler.Kendi_ulusum.ulus_money, income = Turkey.bolge_geliri;
        // Two army-tab upgrades give satellite level 1 and a total army effect of 2 percent, which
        // the panel shows and the region stores.
        string o = s.Run("click CountrySelector.BolgeUpgrade", "click panelUpgrade.Tab_Ordu", "click panelUpgrade.Up_Egitim_Merkezi_Level",
            "click panelUpgrade.Up_Uydu_Level");
        Assert.Equal("\"1\"", s.Show("panelUpgrade", "UyduMevcutLevel"));
        Assert.Equal("\"% 2\"", s.Show("panelUpgrade", "Ordu_Toplam_Etki"));
        Assert.Equal(2, Turkey.bolge_orduGelistirme_toplam_etkisi);

        // Two economy-tab upgrades give 4 percent and raise the region's income above its value
        // before the upgrades.
        o += s.Run("click panelUpgrade.Tab_Ekonomi", "click panelUpgrade.Up_Ticaret_Merkezi_Level", "click panelUpgrade.Up_Saglik_Level");
        Assert.Equal("\"% 4\"", s.Show("panelUpgrade", "Ekonomi_Toplam_Etki"));
        Assert.True(Turkey.bolge_geliri > income);

        o += s.Run("click panelUpgrade.Tab_Sivil", "click panelUpgrade.Up_Sivil_Level", "click panelUpgrade.Tab_Nukleer", "click panelUpgrade.Level_Atla");
        // One nuclear level shows 5.000 for t_levelBasiAsker.
        Assert.Equal("\"5.000\"", s.Show("panelUpgrade", "t_levelBasiAsker"));
        Assert.Equal("\"1\"", s.Show("panelUpgrade", "level_text"));
        // The six amounts subtracted, 370000 in all, are what the six upgrade clicks cost in
        // sandbox mode.
        Assert.Equal(money - 10000 - 30000 - 10000 - 20000 - 250000 - 50000, Tercihler.Kendi_ulusum.ulus_money);
        // Nine more levels make a warhead, shown on the main screen when the panel closes.
        o += s.Run(Enumerable.Repeat("click panelUpgrade.Level_Atla", 9).Append("click panelUpgrade.Close").ToArray());
        Assert.Equal("\"1\"", s.Show("Tiklamaa", "nukleer_sayisi_text"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G8_UpgradesNeedMoney()
    {
        var s = NewGame(false);
        s.Run("click CountrySelector.BolgeUpgrade", "click panelUpgrade.Tab_Sivil");
        // Without sandbox, Turkey's 100000 is not enough for the civil upgrade, so its button is
        // disabled.
        Assert.Equal("disabled", s.Show("panelUpgrade", "upgradeSivil"));
        s.Run("click panelUpgrade.Tab_Nukleer", "click panelUpgrade.Level_Atla");
        // One nuclear level costs 50000 of the 100000, which leaves too little for the next, so
        // its button is disabled.
        Assert.Equal("disabled", s.Show("panelUpgrade", "up_"));
        s.Run("click panelUpgrade.Level_Atla");
        // The second Level_Atla click changes nothing: the money stays at 50000 and the level
        // stays at 1.
        Assert.Equal(50000, Tercihler.Kendi_ulusum.ulus_money);
        Assert.Equal("\"1\"", s.Show("panelUpgrade", "level_text"));
    }
}
