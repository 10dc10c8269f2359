// Jobs M1 (settings), M9 and G1 (a new game), G3 (region info and map modes), G23 (pause, menu,
// restart) and M7 (the tutorial), and the start rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;
using Xunit;

public class StartTests
{
    /// <summary>
    /// These commands start a game as Turkey and fly the camera there; G3 and G23 use them.
    /// </summary>
    static readonly string[] NewGame = { "click Menu.Play_Now", "set ulus_secim.dropdown Turkey", "click ulus_secim.Oyunu_Baslat", "wait 2", "click Tiklamaa.FlytoCountry" };

    static Country Map(string country) => WMSK.instance.countries[WMSK.instance.GetCountryIndex(country)];

    /// <summary>
    /// The custom label is the text the map draws for a country, which the own-name setting
    /// replaces.
    /// </summary>
    static string Label(string country) => Map(country).customLabel;

    [Fact]
    public void M1_SettingsAreShownAgainOnTheNextStart()
    {
        var s = new Session();
        // This sets hard difficulty, scenario 3, sandbox on, music off, an own nation name of
        // Atlantis, the own-name toggle and the flag toggle, all before the next start.
        string o = s.Run("click Menu.Zor_Secildi", "click Menu.Scenes_Ac", "set Menu.toggleButtonS3 1", "click Menu.Scenes_Kapat",
            "set Menu.toggleButton_sandbox 1", "set Menu.toggleButton 0", "click Menu.Settings", "set Menu.ulkeAdi Atlantis",
            "click Menu.Ulke_Adini_Ata", "set Menu.toggleButton_ulkeadi 1", "set Menu.toggleBayrak 1", "click Menu.Settings_Close");
        // Switching the music toggle off stops playback at once, without a restart.
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);

        var again = new Session(s.DataFolder);
        // The scenes and settings panels are opened again so that their controls show the stored
        // values before they are read.
        o += again.Run("click Menu.Scenes_Ac", "click Menu.Scenes_Kapat", "click Menu.Settings");
        Assert.Equal("active", again.Show("Menu", "zorluk_text_zor"));
        Assert.Equal("inactive", again.Show("Menu", "zorluk_text_normal"));
        Assert.Equal("active on", again.Show("Menu", "toggleButtonS3"));
        // Scenario 1 reads off, so only the chosen scenario is kept.
        Assert.Equal("active off", again.Show("Menu", "toggleButtonS1"));
        Assert.Equal("active on", again.Show("Menu", "toggleButton_sandbox"));
        Assert.Equal("active off", again.Show("Menu", "toggleButton"));
        Assert.Equal("active on", again.Show("Menu", "toggleButton_ulkeadi"));
        Assert.Equal("\"Atlantis\"", again.Show("Menu", "ulkeAdi"));
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);

        // The own nation's regions carry the chosen name on the map.
        o += again.Run("click Menu.Settings_Close", "click Menu.Play_Now", "set ulus_secim.dropdown United States of America",
            "click ulus_secim.Oyunu_Baslat", "wait 2");
        // Both regions of the player's nation take the chosen name, and a foreign nation keeps its
        // own.
        Assert.Equal("Atlantis", Label("United States of America"));
        Assert.Equal("Atlantis", Label("East United States of America"));
        Assert.NotEqual("Atlantis", Label("Mexico"));
        // Every region carries a flag, which no plain colour covers.
        Assert.Equal(Color.white, WMSK.instance.GetRegionColor(Map("Mexico").mainRegion));
        Assert.DoesNotContain("error", o);
    }

    // With music, autosave, own name and sandbox stored off, the first change in the menu is kept.
    [Fact]
    public void M1_SandboxSwitchedOnWhenAllIsStoredOff()
    {
        var s = new Session();
        // The first start stores music as off; the second start switches sandbox on; the third
        // start reads the stored sandbox value back.
        string o = s.Run("set Menu.toggleButton 0");
        o += new Session(s.DataFolder).Run("set Menu.toggleButton_sandbox 1");
        Assert.Equal("active on", new Session(s.DataFolder).Show("Menu", "toggleButton_sandbox"));
        Assert.DoesNotContain("error", o);
    }

    // An empty own name leaves the nation's own name on its regions, in a new game and after a load.
    [Fact]
    public void M1_AnEmptyNationNameKeepsTheNationsOwnName()
    {
        var s = new Session();
        // The value after "ulkeAdi" is empty, so an empty name is stored, and reopening Settings
        // shows it as "".
        string o = s.Run("set Menu.toggleButton_ulkeadi 1", "click Menu.Settings", "set Menu.ulkeAdi ", "click Menu.Ulke_Adini_Ata",
            "click Menu.Settings_Close", "click Menu.Settings");
        Assert.Equal("\"\"", s.Show("Menu", "ulkeAdi"));
        o += s.Run("click Menu.Scenes_Ac", "set Menu.toggleButtonS3 1", "click Menu.Scenes_Kapat", "click Menu.Play_Now",
            "set ulus_secim.dropdown United States of America", "click ulus_secim.Oyunu_Baslat", "wait 2", "click Tiklamaa.FlytoCountry");
        Assert.Equal("United States of America", Label("East United States of America"));
        // The wait lets the save finish before the next Session restarts on the same folder.
        o += s.Run("click SaveManager.Save_Tiklandi", "wait 3");

        var again = new Session(s.DataFolder);
        // Here the game is loaded from the save, not started fresh, and the empty name must still
        // leave the nation's own label.
        o += again.Run("click Menu.Play_Now", "click SaveManager.Load", "wait 2", "click Tiklamaa.FlytoCountry");
        Assert.Equal("United States of America", Label("East United States of America"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M1_ScenarioFourStaysLockedUnlessWorldSceneIsOne()
    {
        var s = new Session();
        s.Run("click Menu.Scenes_Ac");
        // The Menu component is fetched from the host to read the scenario 4 toggle directly.
        Toggle four = ((Menu)EngineHost.Components(typeof(Menu)).First()).toggleButtonS4.GetComponent<Toggle>();
        Assert.False(four.interactable);
        PlayerPrefs.SetInt("World_Scene", 1);
        // The new World_Scene value takes effect only after the scenes panel is closed and opened
        // again, which rereads it.
        s.Run("click Menu.Scenes_Kapat", "click Menu.Scenes_Ac");
        Assert.True(four.interactable);
    }

    [Fact]
    public void M9_G1_NewGame()
    {
        var s = new Session();
        string o = s.Run("set Menu.toggleButton_sandbox 1", "click Menu.Play_Now");
        // The picker lists exactly the map's countries that are not hidden, in the map's order, so
        // a hidden country such as Brazil cannot be chosen.
        string[] visible = WMSK.instance.countries.Where(c => !c.hidden).Select(c => c.name).ToArray();
        Assert.Equal(visible, ((ulus_secim)EngineHost.Components(typeof(ulus_secim)).First()).dropdown.GetComponent<Dropdown>().options.Select(x => x.text));
        Assert.Contains("Turkey", visible);
        Assert.DoesNotContain("Brazil", visible);
        // The dropdown's `show` line gives its state, the selected index, that option's text and
        // the number of options.
        Assert.Equal($"active 0 \"{visible[0]}\" of {visible.Length}", s.Show("ulus_secim", "dropdown"));

        o += s.Run("set ulus_secim.dropdown Turkey", "click ulus_secim.Oyunu_Baslat", "wait 2");
        Assert.Equal("Turkey", Tercihler.Kendi_ulusum.Isim);
        // Each visible country becomes one nation, and each is checked below by its region and by
        // the object named "ulus" plus its name.
        Assert.Equal(visible.Length, Tercihler.butun_uluslar.Count);
        foreach (string n in visible)
        {
            bolge b = GameObject.Find(n).GetComponent<bolge>();
            ulus u = GameObject.Find("ulus" + n).GetComponent<ulus>();
            Assert.True(b.GetComponent<tank>().bolgenin_tank_sayisi > 0, n);
            Assert.True(u.ulus_money > 0 || u.ulusun_bolgeleri.Count == 0, n);
            // Every nation but the player's has computer control.
            Assert.Equal(u != Tercihler.Kendi_ulusum, u.GetComponent<Bilgisayar_kontrolu>() != null);
        }
        o += s.Run("click Tiklamaa.FlytoCountry");
        // In sandbox mode the money panel shows 2.000.000.000.
        Assert.Equal("\"$ 2.000.000.000\"", s.Show("panelMoney", "textMoney"));
        // East Russia belongs to Russia, so one nation can hold more than one region from the
        // start.
        Assert.Contains(GameObject.Find("East Russia").GetComponent<bolge>(), GameObject.Find("ulusRussia").GetComponent<ulus>().ulusun_bolgeleri);
        Assert.Equal("active", s.Show("panelControl", "p_sinir"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G1_UnionMode()
    {
        var s = new Session();
        string o = s.Run("click Menu.Play_Now", "set ulus_secim.toggle_birlik 1");
        // With union mode on, loading is disabled; the first union can be chosen and the ninth
        // cannot.
        Assert.Equal("disabled", s.Show("ulus_secim", "load_Button"));
        Assert.Equal("inactive", s.Show("birlikSecim", "p_birlikEdit"));
        Assert.Equal("active enabled", s.Show("birlikSecim", "birlikObjs[0]"));
        Assert.Equal("active disabled", s.Show("birlikSecim", "birlikObjs[8]"));
        // The Nordic Union's members become Iceland, Estonia and Finland instead of Denmark.
        o += s.Run("click birlikSecim.Birligi_Duzenle 0", "set birlikSecim.togs[0] 0");
        // With a member unticked, the union is short, so OK stays disabled.
        Assert.Equal("disabled", s.Show("birlikSecim", "button_ok"));
        // Opened again, the editor ticks the two members left and leaves the others free.
        o += s.Run("click birlikSecim.Kapat", "set ulus_secim.toggle_birlik 0", "set ulus_secim.toggle_birlik 1",
            "click birlikSecim.Birligi_Duzenle 0");
        // The removed member leaves a null in its slot; the array is not shortened.
        Assert.Equal(new[] { null, "Iceland", "Estonia" }, GameObject.Find("Nordic Union").GetComponent<Birlik>().birlik_uyeleri);
        Assert.Equal("on", s.Show("birlikSecim", "togs[2]"));
        Assert.Equal("off", s.Show("birlikSecim", "togs[3]"));
        o += s.Run("set birlikSecim.togs[3] 1");
        // Ticking a fourth country completes the union again, so OK is enabled.
        Assert.Equal("enabled", s.Show("birlikSecim", "button_ok"));
        o += s.Run("click birlikSecim.Ok_Butonuna_Basildi", "click birlikSecim.Kapat", "set ulus_secim.dropdown Finland",
            "click ulus_secim.Oyunu_Baslat", "wait 2", "click Tiklamaa.FlytoCountry");
        // Playing as Finland, the player is in the union with Iceland as an ally at peace, and
        // Denmark is left out.
        Assert.False(GameObject.Find("ulusDenmark").GetComponent<ulus>().isBirliktemi);
        ulus iceland = GameObject.Find("ulusIceland").GetComponent<ulus>();
        Assert.True(Tercihler.Kendi_ulusum.isBirliktemi);
        Assert.Contains(iceland, Tercihler.Kendi_ulusum.dostlar);
        Assert.Equal(Diplomacy_Durum.Baris, Tercihler.Kendi_ulusum.Iliski_Kontrol(iceland));
        Assert.Equal("active", s.Show("panelControl", "button_birlik_kur"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G3_RegionInfoAndMapModes()
    {
        var s = new Session();
        string o = s.Run(NewGame);
        o += s.Run("map Turkey");
        // Choosing the player's own region opens the own-region panel instead of the foreign one,
        // with no independence button.
        Assert.Equal("active", s.Show("CountrySelector", "panel_bolge_bilgi_kendim"));
        Assert.Equal("inactive", s.Show("CountrySelector", "panel_bolge_bilgi"));
        Assert.Equal("\"Turkey\"", s.Show("CountrySelector", "ulus_adi_kendim"));
        Assert.Equal("\"1\"", s.Show("CountrySelector", "ulus_bolge_sayisi_kendim"));
        Assert.Equal("inactive", s.Show("CountrySelector", "b_bagimsizlik"));

        // Every other nation starts with no relation (at war): a truce is offered, no friendship.
        o += s.Run("map Greece");
        Assert.Equal("active", s.Show("CountrySelector", "panel_bolge_bilgi"));
        Assert.Equal("inactive", s.Show("CountrySelector", "panel_bolge_bilgi_kendim"));
        Assert.Equal("\"Greece\"", s.Show("CountrySelector", "ulke_adi"));
        Assert.Equal("\"Greece\"", s.Show("CountrySelector", "ulus_adi"));
        Assert.Equal("\"1\"", s.Show("CountrySelector", "ulus_bolge_sayisi"));
        // War cannot be declared because the two nations are already at war.
        Assert.Equal("disabled", s.Show("CountrySelector", "savas_baslat"));
        Assert.Equal("enabled", s.Show("CountrySelector", "ateskes"));
        Assert.StartsWith("disabled (inactive)", s.Show("CountrySelector", "dost_ol"));
        Assert.Equal("active", s.Show("CountrySelector", "panel_saldir"));
        // Both the attack panel and the spy button are available against the foreign region.
        Assert.Equal("active enabled", s.Show("CountrySelector", "casusGonder"));

        // After a mode switch, the region is clicked again so the panel shows that mode's data.
        o += s.Run("click Tiklamaa.Nufus_moduna_gec", "map Greece");
        Assert.Equal(Oyun_Modları.Nufus, Oyunn.Oyun_Modu);
        Assert.Equal("\"11.142.161\"", s.Show("CountrySelector", "nufus_bolge_nufusu"));
        o += s.Run("click Tiklamaa.Diplomasi_moduna_gec", "map Greece");
        // In diplomacy mode Greece is coloured green and the player's own Turkey stays white.
        Assert.Equal(Color.green, WMSK.instance.GetRegionColor(Map("Greece").mainRegion));
        Assert.Equal(Color.white, WMSK.instance.GetRegionColor(Map("Turkey").mainRegion));
        o += s.Run("click Tiklamaa.Puanlama_moduna_gec");
        Assert.Equal("active", s.Show("Tiklamaa", "panel_oyun_skorlari"));
        // Back in border mode, a click on the map opens the region panel again.
        o += s.Run("click Tiklamaa.Sinir_moduna_gec", "map Greece");
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);
        Assert.Equal("active", s.Show("CountrySelector", "panel_bolge_bilgi"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G23_PauseContinueMenuRestart()
    {
        var s = new Session();
        string o = s.Run(NewGame);
        o += s.Run("click Tiklamaa.Pause_Tiklandi");
        Assert.Equal("active", s.Show("Tiklamaa", "panel_duraklama"));
        // StartsWith is used because the p_pause line carries more text after its state.
        Assert.StartsWith("inactive", s.Show("Tiklamaa", "p_pause"));
        o += s.Run("click Tiklamaa.Continue_Game");
        Assert.Equal("inactive", s.Show("Tiklamaa", "panel_duraklama"));
        // Continue hides the pause panel, enables the turn button and leaves the game in border
        // mode.
        Assert.Equal("active enabled", s.Show("Tiklamaa", "panel_sirayla_oynat"));
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);

        // Restart clears the started-game flag and returns to the nation picker, where Greece is
        // then chosen.
        o += s.Run("click Tiklamaa.Pause_Tiklandi", "click Tiklamaa.Tekrar_Oyna");
        Assert.False(Tercihler.oyun_basladi_mi);
        o += s.Run("set ulus_secim.dropdown Greece", "click ulus_secim.Oyunu_Baslat", "wait 2", "click Tiklamaa.FlytoCountry");
        Assert.Equal("Greece", Tercihler.Kendi_ulusum.Isim);

        o += s.Run("click Tiklamaa.Pause_Tiklandi", "click Tiklamaa.AnaMenu");
        Assert.Equal("active", s.Show("Menu", "p_anaMenu"));
        o += s.Run(NewGame);
        // Reloading the scene during a game also leads back to the main menu.
        o += s.Run("click ReloadScene.OnClicked");
        Assert.Equal("active", s.Show("Menu", "p_anaMenu"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M7_Tutorial()
    {
        var s = new Session();
        // The tutorial starts without a dropdown choice, and the player's nation is Turkey.
        string o = s.Run("click Menu.Tutoriala_Git", "click ulus_secim.Oyunu_Baslat", "wait 2", "click Tiklamaa.FlytoCountry");
        Assert.Equal("Turkey", Tercihler.Kendi_ulusum.Isim);
        Assert.Equal(Oyun_Modları.Tutorial, Oyunn.Oyun_Modu);
        Assert.Equal("active", s.Show("tutorial", "panel_1"));
        // While the first tutorial panel is open, the fly button is shown but cannot be used.
        Assert.Equal("active disabled", s.Show("tutorial", "p_fly"));
        o += s.Run("click tutorial.panel_bir_kapat");
        Assert.Equal("active", s.Show("tutorial", "panel_2"));
        Assert.Equal("active", s.Show("tutorial", "p_nufus"));
        // Each close command moves the tutorial one panel on, from the second panel through the
        // fifth.
        o += s.Run("click tutorial.panel_iki_kapat", "click tutorial.panel_uc_kapat", "click tutorial.panel_dort_kapat",
            "click tutorial.panel_bes_kapat");
        Assert.Equal("active", s.Show("tutorial", "p_army"));
        o += s.Run("click tutorial.panel_alti_kapat", "click tutorial.panel_yedi_kapat");
        Assert.Equal("active", s.Show("tutorial", "panel_8"));
        // At the eighth panel the attack hint is still hidden.
        Assert.Equal("inactive", s.Show("tutorial", "p_attack"));
        // Leaving the tutorial goes back to the main menu.
        o += s.Run("click tutorial.Exit_Tutorial");
        Assert.Equal("active", s.Show("Menu", "p_anaMenu"));
        Assert.DoesNotContain("error", o);
    }
}
