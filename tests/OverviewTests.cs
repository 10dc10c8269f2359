// Jobs G2 (custom scenario editor), G4 (scores, overview, game info, relation panel), G6 (support
// between own regions and to an ally) and G19 (news lists), each with a harmless mistake.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OverviewTests
{

    /// <summary>
    /// Returns one string per row of the score list. Each string joins the Text of the first four
    /// children of a content child with "|". Going by the asserts, the first column is the rank,
    /// the second the nation and the third the amount.
    /// </summary>
    static List<string> Scores() => Enumerable.Range(0, Scroll().content.transform.childCount).Select(i => string.Join("|",
        Enumerable.Range(0, 4).Select(k => Scroll().content.transform.GetChild(i).GetChild(k).GetComponent<Text>().text))).ToList();

    /// <summary>
    /// Looked up again on every call, so each read sees the panel's current children.
    /// </summary>
    static Scroll Scroll() => Tiklamaa.instance.panel_oyun_skorlari.GetComponent<Scroll>();

    // A news row's four columns; the icon column shows "*" when it is on.
    static string News(int i)
    {
        // Child 2 of a news row is an icon and is shown as "*" when active; the other three
        // children are Text. An empty row comes out as "|||".
        Transform r = GameObject.Find("p_news").GetComponent<panelNews>().sonuc_[i].transform;
        return string.Join("|", Enumerable.Range(0, 4).Select(k => k == 2
            ? (r.GetChild(2).gameObject.activeSelf ? "*" : "") : r.GetChild(k).GetComponent<Text>().text));
    }

    static long Amount(string row) => long.Parse(row.Split('|')[2].Replace(".", ""));

    static bolge Region(string name) => GameObject.Find(name).GetComponent<bolge>();

    static int Tanks(string region) => Region(region).GetComponent<tank>().bolgenin_tank_sayisi;

    [Fact]
    public void G2_CustomScenarioEditor()
    {
        // A custom scenario with the slider at 3 opens the editor showing 3 nations still to pick.
        var s = Session.NewGame("Turkey", "set Menu.toggleButtonSC 1", "set Menu.customSceneSlider 3");
        Assert.Equal("active", s.Show("panelControl", "p_editor"));
        Assert.Equal("\"3\"", s.Show("gameEditor", "t_ulus_sayisi"));
        // Picking Greece and Bulgaria and then a random pick fills the third place, so the count
        // drops to 0 and Start becomes enabled.
        string o = s.Run("map Greece", "map Bulgaria", "click gameEditor.Random_Sec");
        Assert.Equal("\"0\"", s.Show("gameEditor", "t_ulus_sayisi"));
        Assert.Equal("enabled", s.Show("gameEditor", "b_startGame"));

        // Reset brings the count back to 3 and disables Start again. Exactly one nation is left
        // with ulus_naturalmi false.
        o += s.Run("click gameEditor.Reset");
        Assert.Equal("\"3\"", s.Show("gameEditor", "t_ulus_sayisi"));
        Assert.Equal("disabled", s.Show("gameEditor", "b_startGame"));
        Assert.Single(Tercihler.butun_uluslar, u => !u.ulus_naturalmi);

        // After the picks are made again, starting the game hides the editor, shows the turn panel
        // and sets the game mode to Sınır.
        o += s.Run("map Greece", "map Bulgaria", "click gameEditor.Random_Sec", "click gameEditor.StartGame");
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);
        Assert.Equal("inactive", s.Show("panelControl", "p_editor"));
        Assert.StartsWith("active", s.Show("panelControl", "p_sirayla_oynat"));
        // Only the player and the three rivals take part.
        o += s.Run("click Tiklamaa.Puanlama_moduna_gec", "click Scroll.Nufusa_gore_sirala");
        // Reads the name column. There are four rows: the player and three rivals. The three known
        // names must be among them, and the fourth is the random pick.
        var names = Scores().Select(r => r.Split('|')[1]).ToList();
        Assert.Equal(4, names.Count);
        Assert.Subset(names.ToHashSet(), new HashSet<string> { "Turkey", "Greece", "Bulgaria" });
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G2_OwnNationAndUnpickedRivalsLeaveStartDisabled()
    {
        var s = Session.NewGame("Turkey", "set Menu.toggleButtonSC 1", "set Menu.customSceneSlider 2");
        // Clicking the player's own nation is not counted, so the count stays at 2.
        string o = s.Run("map Turkey");
        Assert.Equal("\"2\"", s.Show("gameEditor", "t_ulus_sayisi"));
        // Clicking Greece a second time unpicks it, so the count goes 2, 1, 0, 1. With one place
        // still open, Start stays disabled.
        o += s.Run("map Greece", "map Bulgaria", "map Greece");
        Assert.Equal("\"1\"", s.Show("gameEditor", "t_ulus_sayisi"));
        Assert.Equal("disabled", s.Show("gameEditor", "b_startGame"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G4_ScoresOverviewGameInfoAndRelations()
    {
        var s = Session.NewGame("Turkey");
        string o = s.Run("click Tiklamaa.Puanlama_moduna_gec", "click Scroll.Nufusa_gore_sirala");
        var rows = Scores();
        // Only nations that own at least one region get a row.
        Assert.Equal(Tercihler.butun_uluslar.Count(u => u.ulusun_bolgeleri.Count > 0), rows.Count);
        Assert.Equal("1|China|1.415.045.888|2", rows[0]);
        // Checks that the amounts are in non-increasing order after each sort.
        Assert.Equal(rows.Select(Amount).OrderByDescending(a => a), rows.Select(Amount));
        o += s.Run("click Scroll.Ekonomiye_gore_sirala");
        rows = Scores();
        Assert.Equal(rows.Select(Amount).OrderByDescending(a => a), rows.Select(Amount));
        // With the economy sort, Turkey's row must end with 100.000 and 1.
        Assert.Contains(rows, r => r.EndsWith("|Turkey|100.000|1"));
        // Closing empties the list and returns the game mode to Sınır.
        o += s.Run("click Scroll.Close");
        Assert.Empty(Scores());
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);

        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Ac");
        Assert.Equal("\"1\"", s.Show("genelbilgiler", "bolge_sayisi"));
        // The tank total is formatted with dot separators through formatStringWithDot before it is
        // compared.
        Assert.Equal("\"" + Tanks("Turkey").ToString().formatStringWithDot() + "\"", s.Show("genelbilgiler", "toplam_tank"));
        // Opening the game info panel and choosing the nuclear tab makes that tab active and
        // leaves the soldier tab inactive.
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Kapat", "click Tiklamaa.Bilgi_Tiklandi", "click panelOyunBilgi.Nukleer_");
        Assert.Equal("active", s.Show("panelOyunBilgi", "p_nukleer"));
        Assert.Equal("inactive", s.Show("panelOyunBilgi", "p_asker"));
        o += s.Run("click panelOyunBilgi.Close");
        Assert.Equal("inactive", s.Show("panelControl", "p_oyunBilgi"));

        // The relation panel names the nation that owns the region, not the region.
        o += s.Run("map West Russia", "click Tiklamaa.iliski_Paneli_Ac");
        // West Russia belongs to Russia, so the panel shows Russia and its region count of 4.
        // Before any war, the war button is active.
        Assert.Equal("\"Russia\"", s.Show("panelIliskiDurumu", "ulusAdi"));
        Assert.Equal("\"4\"", s.Show("panelIliskiDurumu", "ulusBolgeSayisi"));
        Assert.Equal("active", s.Show("panelIliskiDurumu", "savasBaslat"));
        // Reopening the panel after declaring war shows the war status and the peace button.
        // Making peace then empties the player's enemy list.
        o += s.Run("click panelIliskiDurumu.Savas_Baslat", "click Tiklamaa.iliski_Paneli_Ac");
        Assert.Equal("active", s.Show("panelIliskiDurumu", "iliskiDurumuSavas"));
        Assert.Equal("active", s.Show("panelIliskiDurumu", "barisYap"));
        o += s.Run("click panelIliskiDurumu.Baris_Yap");
        Assert.Empty(Tercihler.Kendi_ulusum.ulusun_dusmanlari);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G4_SortingTwiceListsEachNationOnce()
    {
        var s = Session.NewGame("Turkey");
        // Sorting twice with the same button must not duplicate rows. The ranks must run 1, 2,
        // ..., n with no gaps.
        string o = s.Run("click Tiklamaa.Puanlama_moduna_gec", "click Scroll.Savunmaya_gore_sirala", "click Scroll.Savunmaya_gore_sirala");
        var rows = Scores();
        Assert.Equal(Tercihler.butun_uluslar.Count(u => u.ulusun_bolgeleri.Count > 0), rows.Count);
        Assert.Equal(Enumerable.Range(1, rows.Count).Select(i => i.ToString()), rows.Select(r => r.Split('|')[0]));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G4_EqualAmountsSortWithoutError()
    {
        // Every nation starts with the same money; ties that compare at random fail a sort now and then.
        var s = Session.NewGame("Turkey");
        // Repeating the economy sort 500 times gives equal amounts many chances to compare
        // inconsistently.
        string o = s.Run(new[] { "click Tiklamaa.Puanlama_moduna_gec" }.Concat(Enumerable.Repeat("click Scroll.Ekonomiye_gore_sirala", 500)).ToArray());
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G4_PopulationPastTheIntRangeIsShown()
    {
        var s = Session.NewGame("Turkey");
        // 2200000000 is above the int maximum of 2147483647. Setting it as a float makes India the
        // largest population, and its row must show the full value.
        Region("India").bolge_nufusu = 2200000000f;
        string o = s.Run("click Tiklamaa.Puanlama_moduna_gec", "click Scroll.Nufusa_gore_sirala");
        Assert.Equal("1|India|2.200.000.000|1", Scores()[0]);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G6_SupportToAnAllyAndBetweenOwnRegionsOncePerTurn()
    {
        var s = Session.NewGame("Russia");
        // East Russia is made an independent ally.
        string o = s.Run("map East Russia", "click Tiklamaa.Bagimsizlik_Ver_Tiklandi", "click Tiklamaa.Bagimsizligi_Ver");
        // The tank counts are captured after East Russia becomes an ally. Supporter 0 for East
        // Russia is Middle Russia, going by the asserts that follow.
        int middle = Tanks("Middle Russia"), east = Tanks("East Russia");
        o += s.Run("map East Russia", "click Tiklamaa.Destek_Butonuna_Basildi", "click panelDestek.Destekci_Bolgeye_Tiklandi 0",
            "set panelDestek.slider_tank_sayisi_belirle 30", "click panelDestek.Destek_Onaylandi");
        Assert.Equal(middle - 30, Tanks("Middle Russia"));
        Assert.Equal(east + 30, Tanks("East Russia"));

        int russia = Tanks("Russia"), west = Tanks("West Russia");
        o += s.Run("map West Russia", "click Tiklamaa.Destek_Butonuna_Basildi");
        // Middle Russia has already sent support this turn, so only Russia is offered to West
        // Russia.
        Assert.Equal(new[] { "Russia" }, panelDestek.instance.komsular.Select(b => b.name));
        o += s.Run("click panelDestek.Destekci_Bolgeye_Tiklandi 0", "set panelDestek.slider_tank_sayisi_belirle 30",
            "click panelDestek.Destek_Onaylandi");
        Assert.Equal(russia - 30, Tanks("Russia"));
        Assert.Equal(west + 30, Tanks("West Russia"));
        // Once Russia has also sent support, no neighbour or other supporter is left for this
        // turn.
        o += s.Run("map West Russia", "click Tiklamaa.Destek_Butonuna_Basildi");
        Assert.Empty(panelDestek.instance.komsular);
        Assert.Empty(panelDestek.instance.diger);

        // After the next turn both neighbours are offered again. The names are sorted so the check
        // does not depend on list order.
        o += s.Run("click panelDestek.Close", "click Tiklamaa.Sonraki_Sira", "wait 3", "map West Russia", "click Tiklamaa.Destek_Butonuna_Basildi");
        Assert.Equal(new[] { "Middle Russia", "Russia" }, panelDestek.instance.komsular.Select(b => b.name).OrderBy(n => n));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G6_NothingChosenCannotBeSent()
    {
        var s = Session.NewGame("Russia");
        // With no amount chosen the send button is shown but disabled. An amount of 10 enables it
        // and 0 disables it again.
        string o = s.Run("map West Russia", "click Tiklamaa.Destek_Butonuna_Basildi", "click panelDestek.Destekci_Bolgeye_Tiklandi 0");
        Assert.Equal("active disabled", s.Show("panelDestek", "b_saldir"));
        o += s.Run("set panelDestek.slider_tank_sayisi_belirle 10");
        Assert.Equal("active enabled", s.Show("panelDestek", "b_saldir"));
        o += s.Run("set panelDestek.slider_tank_sayisi_belirle 0");
        Assert.Equal("active disabled", s.Show("panelDestek", "b_saldir"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G19_NewsAfterABattle()
    {
        var s = Session.NewGame("Turkey");
        // Attacks Greece with 300000 infantry, ends the turn and waits, so that exactly one news
        // entry exists.
        string o = s.Run("map Greece", "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0",
            "set panelAttack.slider_piyade_sayisi_belirle 300000", "click panelAttack.Saldiri_Onaylandi",
            "click Tiklamaa.Sonraki_Sira", "wait 10", "click panelSaldiriSonuc.Close", "wait 2");
        // The expected result text comes from the single entry: Sefer_Sonuc 1 is "Successful" and
        // any other value is "Lost".
        string result = Haberler.instance.haberler.Single().Sefer_Sonuc == 1 ? "Successful" : "Lost";
        o += s.Run("click Tiklamaa.Haberler_Tiklandi", "click panelNews.War_My");
        Assert.Equal("active", s.Show("panelControl", "p_news"));
        // The row reads attacker, target, icon and result. The second row must be empty.
        Assert.Equal("Turkey|Greece|*|" + result, News(0));
        Assert.Equal("|||", News(1));
        // No friend of the player took part.
        o += s.Run("click panelNews.War_Dostlar");
        Assert.Equal("|||", News(0));
        o += s.Run("click panelNews.Diplomacy_Genel");
        // The attack also appears as a "War" entry in both the general and the player's diplomacy
        // lists.
        Assert.Equal("Turkey|Greece|*|War", News(0));
        o += s.Run("click panelNews.Diplomacy_My");
        Assert.Equal("Turkey|Greece|*|War", News(0));
        o += s.Run("click panelNews.Close");
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);
        Assert.Equal("inactive", s.Show("panelControl", "p_news"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G19_NoNewsYetShowsEmptyLists()
    {
        var s = Session.NewGame("Turkey");
        // Before any news exists, every list shows an empty first row.
        string o = s.Run("click Tiklamaa.Haberler_Tiklandi", "click panelNews.War_Genel");
        Assert.Equal("|||", News(0));
        o += s.Run("click panelNews.Diplomacy_Genel");
        Assert.Equal("|||", News(0));
        Assert.DoesNotContain("error", o);
    }
}
