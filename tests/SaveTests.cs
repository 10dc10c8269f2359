// Job G22: save and load through the Easy Save stand-in (SaveManager).
using System.IO;
using System.Linq;
using WorldMapStrategyKit;
using Xunit;

/// <summary>
/// Each test saves through SaveManager into one Session's data folder and then opens a second
/// Session on that same folder. Session sets GAME_DATA_DIR and starts the host again, so anything
/// the second session shows must have been read back from disk.
/// </summary>
public class SaveTests
{
    // A started game as Turkey: troops bought, a turn with an attack on Greece, a second attack
    // queued, then saved back to the menu.
    static (Session, string) SavedGame()
    {
        var s = new Session();
        // The game starts as Turkey, and 1k infantry and 10 tanks are bought through the army
        // panel. Each Run returns only its own output, so the outputs are appended to o and
        // checked for an error in one assertion.
        string o = s.Run("click Menu.Play_Now", "set ulus_secim.dropdown Turkey", "click ulus_secim.Oyunu_Baslat", "wait 2",
            "click Tiklamaa.FlytoCountry", "map Turkey", "click Tiklamaa.Ordu_Bilgi_Ac", "click panelOrduBilgi.Satin_Al_Piyade_1k",
            "click panelOrduBilgi.Satin_Al_Tank_10", "click Tiklamaa.Ordu_Bilgi_Kapat");
        // The first pass attacks Greece and plays a turn, so that attack is fought. The second
        // pass only queues the attack, and it is still queued when the game is saved.
        for (int i = 0; i < 2; i++)
        {
            o += s.Run("map Greece", "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0",
                "set panelAttack.slider_piyade_sayisi_belirle 1000", "click panelAttack.Saldiri_Onaylandi");
            if (i == 0) o += s.Run("click Tiklamaa.Sonraki_Sira", "wait 2", "click panelSaldiriSonuc.Close");
        }
        Assert.True(!o.Contains("error"), o);
        string state = State(s);
        // One turn was played, so the step that State writes first reads 2.
        Assert.StartsWith("2 ", state);
        // Region lines read name, owner, infantry, tanks, queued attacks; Turkey is both region
        // and owner.
        Assert.EndsWith(" 1", state.Split('\n').First(l => l.StartsWith("Turkey Turkey "))); // the queued attack
        // Saving goes back to the menu, and show Menu prints it as "Menu (Menu)".
        Assert.Contains("Menu (Menu)", s.Run("click SaveManager.Save_Tiklandi", "wait 3", "show Menu"));
        Assert.True(File.Exists(Path.Combine(s.DataFolder, "settings.txt")));
        // The session is returned for its DataFolder, and the state is returned to compare after
        // loading.
        return (s, state);
    }

    // The step, the player's money, and each region's owner, infantry, tanks and queued attacks.
    static string State(Session s)
    {
        // Regions are sorted by name, so two sessions give the same text whatever order their
        // lists hold.
        return s.Show("Siralama", "step") + " " + Tercihler.Kendi_ulusum.ulus_money + "\n" + string.Join("\n",
            Tercihler.butun_bolgeler.OrderBy(b => b.name).Select(b => b.name + " " + b.bolgenin_ulusu.Isim + " "
                + b.GetComponent<piyade>().bolgenin_piyade_sayisi + " " + b.GetComponent<tank>().bolgenin_tank_sayisi
                + " " + b.bolgenin_seferleri.Count));
    }

    [Fact]
    public void G22_ConquestKeepsItsColourAfterALoad()
    {
        var s = Session.NewGame("Turkey", "set Menu.toggleButton_sandbox 1");
        string o = DiplomacyTests.BuildWarhead(s) + DiplomacyTests.Strike(s, "Greece") + s.Turn()
            + s.Run("click SaveManager.Save_Tiklandi", "wait 3");
        // A new Session on the same folder restarts the program, so the colour checked below comes
        // from the load.
        var s2 = new Session(s.DataFolder);
        o += s2.Run("click Menu.Play_Now", "click SaveManager.Load", "wait 2");
        // Hidden surfaces are clear and flag surfaces white, so matching the player's colour means
        // Greece was repainted in that colour.
        Assert.Equal(Tercihler.Kendi_ulusum.Renk, WMSK.instance.GetRegionColor(WMSK.instance.countries[WMSK.instance.GetCountryIndex("Greece")].mainRegion));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G22_SaveRestartLoad()
    {
        var (s, before) = SavedGame();

        var s2 = new Session(s.DataFolder);
        s2.Run("click Menu.Play_Now");
        // With a save in the folder, the load button is shown and can be pressed.
        Assert.Equal("active enabled", s2.Show("SaveManager", "textload"));
        string o = s2.Run("click SaveManager.Load", "wait 2", "click Tiklamaa.FlytoCountry");
        Assert.DoesNotContain("error", o);
        // The whole state must match: the step, the money, and every region's owner, troops and
        // queued attacks.
        Assert.Equal(before, State(s2));

        // The game goes on: the loaded attack is fought at the next turn, and it saves again.
        o = s2.Run("click Tiklamaa.Sonraki_Sira", "wait 2", "click panelSaldiriSonuc.Close");
        // The next turn raises the step to 3, and Turkey's queued attack count drops to 0, which
        // shows the loaded attack was fought.
        Assert.StartsWith("3 ", State(s2));
        Assert.EndsWith(" 0", State(s2).Split('\n').First(l => l.StartsWith("Turkey ")));
        o += s2.Run("click SaveManager.Save_Tiklandi", "wait 3", "show Menu");
        Assert.DoesNotContain("error", o);
        Assert.Contains("Menu (Menu)", o);
    }

    [Fact]
    public void G22_LoadDisabledWithoutSave()
    {
        var s = new Session();
        s.Run("click Menu.Play_Now");
        // A fresh folder holds no save, so the load button is shown but disabled.
        Assert.Equal("active disabled", s.Show("SaveManager", "textload"));
        // Union mode switched on and off again leaves it so.
        s.Run("set ulus_secim.toggle_birlik 1", "click birlikSecim.Kapat", "set ulus_secim.toggle_birlik 0");
        Assert.Equal("active disabled", s.Show("SaveManager", "textload"));
        s.Run("click Tiklamaa.AnaMenu");
    }

    [Fact]
    public void G22_DamagedFileFallsBackToBackup()
    {
        var (s, before) = SavedGame();
        // The main save is replaced by bytes that are not a valid save; only the backup can still
        // be read.
        File.WriteAllBytes(Path.Combine(s.DataFolder, "settings.txt"), new byte[] { 0xff, 0xfe, 0x3c });

        var s2 = new Session(s.DataFolder);
        string o = s2.Run("click Menu.Play_Now", "click SaveManager.Load", "wait 2", "click Tiklamaa.FlytoCountry");
        Assert.Contains("Backup restored", o);
        Assert.DoesNotContain("error", o);
        // The restored game equals the one saved, and it can be saved again.
        Assert.Equal(before, State(s2));
        Assert.Contains("Menu (Menu)", s2.Run("click SaveManager.Save_Tiklandi", "wait 3", "show Menu"));
    }

    // Saves of an older version, in two scenarios, still hold the long keys: each file is
    // converted as it loads, not only the first one.
    [Fact]
    public void G22_LongKeySavesOfTwoScenariosLoad()
    {
        var s = new Session();
        string o = "";
        foreach (string scenario in new[] { "1", "2" })
        {
            o += s.Run("click Menu.Scenes_Ac", "set Menu.toggleButtonS" + scenario + " 1", "click Menu.Scenes_Kapat", "click Menu.Play_Now",
                "set ulus_secim.dropdown Turkey", "click ulus_secim.Oyunu_Baslat", "wait 2", "click Tiklamaa.FlytoCountry",
                "click SaveManager.Save_Tiklandi", "wait 3");
        }
        // The two scenario saves are written to these two files; both must exist, or ReadAllText
        // throws.
        foreach (string file in new[] { "settings.txt", "settingss.txt" })
        {
            string path = Path.Combine(s.DataFolder, file);
            // The short money tags are renamed to the long ones, giving the files the older key
            // layout.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<um>", "<ulus_money>").Replace("</um>", "</ulus_money>"));
        }
        UnityEngine.PlayerPrefs.SetInt("IKYapildi", 0);

        var s2 = new Session(s.DataFolder);
        foreach (string scenario in new[] { "1", "2" })
        {
            o += s2.Run("click Menu.Scenes_Ac", "set Menu.toggleButtonS" + scenario + " 1", "click Menu.Scenes_Kapat", "click Menu.Play_Now",
                "click SaveManager.Load", "wait 2", "click Tiklamaa.FlytoCountry");
            // Both saves were made right after the start, so the money read through the renamed
            // key must be 100000 in each scenario.
            Assert.Equal(100000, Tercihler.Kendi_ulusum.ulus_money);
            o += s2.Run("click Tiklamaa.AnaMenu");
        }
        Assert.DoesNotContain("error", o);
    }
}
