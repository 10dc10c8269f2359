// Jobs G21 (next turn), G5 (an attack fought at the next turn) and G9 (bank loans, instalments and
// penalties), and the turn rules they rest on.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Games start through Session.NewGame and turns are played with Session.Turn, which also closes a
/// battle result panel that holds the turn. Values are read back through Session.Show, which gives
/// a field's printed text: quoted strings, "active"/"inactive", or "enabled"/"disabled".
/// </summary>
public class TurnTests
{
    /// <summary>
    /// The nation is looked up again on each read, from the region's current owner.
    /// </summary>
    static ulus Greece => Session.Nation("Greece");

    // A paid ceasefire, bought from the enemy panel (sandbox money pays it).
    static string Ceasefire(Session s, string region = "Greece") => s.Run("map " + region, "click Tiklamaa.Dusmanla_Baris", "click dusmanlaBaris.Button_Ateskes_Tiklandi");

    [Fact]
    public void G21_NextTurn()
    {
        var s = Session.NewGame("Turkey", "set Menu.toggleButton_sandbox true");
        string o = Ceasefire(s);
        o += s.Run("map Greece");
        // A bought ceasefire starts with 7 turns left, and each turn takes one off: after one turn
        // the counter shows 6.
        Assert.Equal("\"7\"", s.Show("CountrySelector", "text_ateskes_say"));
        Assert.Equal("\"1\"", s.Show("Siralama", "text_step"));
        // The game starts at step 1 in 01.2020; each turn adds one step and one month.
        Assert.Equal("\"01.2020\"", s.Show("year", "t_year"));
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Ac");
        // Session.Number keeps only the digits, so "$ 70.000" gives 70000 and the separators are
        // ignored.
        int money = Session.Number(s.Show("genelbilgiler", "toplam_para")), income = Session.Number(s.Show("genelbilgiler", "adim_basi_gelir"));
        int grain = Session.Number(s.Show("genelbilgiler", "toplam_tahil")), grainIn = Session.Number(s.Show("genelbilgiler", "adim_basi_tahilgeliri"));
        int grainOut = Session.Number(s.Show("genelbilgiler", "adim_basi_tahilgideri"));
        int oil = Session.Number(s.Show("genelbilgiler", "toplam_petrol")), oilIn = Session.Number(s.Show("genelbilgiler", "adim_basi_petrol_geliri"));
        // If these were zero, the equalities after the turn would hold even when no income was
        // added.
        Assert.True(income > 0 && grainOut > 0 && oilIn > 0);
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Kapat");

        o += s.Turn();
        Assert.Equal("\"2\"", s.Show("Siralama", "text_step"));
        Assert.Equal("\"02.2020\"", s.Show("year", "t_year"));
        // The control panel's play element comes back active, with the loading panel hidden, once
        // the turn ends.
        Assert.Equal("active", s.Show("panelControl", "p_sirayla_oynat").Split(' ')[0]);
        Assert.Equal("inactive", s.Show("panelControl", "p_loading"));
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Ac");
        // One turn adds the income to the money. Grain changes by income minus upkeep, and oil
        // grows by its income.
        Assert.Equal(money + income, Session.Number(s.Show("genelbilgiler", "toplam_para")));
        Assert.Equal(grain + grainIn - grainOut, Session.Number(s.Show("genelbilgiler", "toplam_tahil")));
        Assert.Equal(oil + oilIn, Session.Number(s.Show("genelbilgiler", "toplam_petrol")));
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Kapat", "map Greece");
        Assert.Equal("\"6\"", s.Show("CountrySelector", "text_ateskes_say"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G5_AttackIsFoughtAtTheNextTurn()
    {
        var s = Session.NewGame("Turkey");
        ulus greece = Greece;
        // With no relation at the start, an attack is offered to the player.
        Assert.Equal(Diplomacy_Durum.Yok, Tercihler.Kendi_ulusum.Iliski_Kontrol(greece));
        string o = s.Run("map Greece");
        Assert.Equal("active", s.Show("CountrySelector", "panel_saldir"));
        int turkey = Session.Piyade("Turkey"), defenders = Session.Piyade("Greece");
        o += s.Run("click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0");
        // A land neighbour, with grain and oil enough: neither notice shows.
        Assert.Equal("inactive", s.Show("panelAttack", "panel_important"));
        Assert.Equal("inactive", s.Show("panelAttack", "yetersiz_p_t"));
        o += s.Run("set panelAttack.slider_piyade_sayisi_belirle 300000", "set panelAttack.slider_tank_sayisi_belirle 1000",
            "click panelAttack.Saldiri_Onaylandi");
        // The sent infantry leave the region at once. The defenders stay the same until the battle
        // is fought at the next turn.
        Assert.Equal(turkey - 300000, Session.Piyade("Turkey"));
        Assert.Equal(defenders, Session.Piyade("Greece"));

        o += s.Run("click Tiklamaa.Sonraki_Sira", "wait 10");
        Assert.Equal("active", s.Show("panelSaldiriSonuc", "panel_hersey"));
        // The result panel stops time (timeScale 0), so the step is still 1 until the panel is
        // closed.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("\"Turkey\"", s.Show("panelSaldiriSonuc", "saldiran_bolge"));
        Assert.Equal("\"Greece\"", s.Show("panelSaldiriSonuc", "savunan_bolge"));
        // Amounts are shown with a dot between thousands: 300000 appears as "300.000".
        Assert.Equal("\"300.000\"", s.Show("panelSaldiriSonuc", "saldiran_piyade"));
        int lost = Session.Number(s.Show("panelSaldiriSonuc", "saldiran_piyade_kayip")), killed = Session.Number(s.Show("panelSaldiriSonuc", "savunan_piyade_kayip"));
        Assert.True(lost > 0 && killed > 0);
        Assert.Equal("\"1\"", s.Show("Siralama", "text_step"));

        o += s.Run("click panelSaldiriSonuc.Close", "wait 2");
        Assert.Equal("\"2\"", s.Show("Siralama", "text_step"));
        Assert.Equal(Diplomacy_Durum.Savas, Tercihler.Kendi_ulusum.Iliski_Kontrol(greece));
        Assert.Equal(greece, GameObject.Find("Greece").GetComponent<bolge>().bolgenin_ulusu);
        // The 300000 sent come back less those lost, and Greece loses those killed. Its owner does
        // not change, so this battle took no region.
        Assert.Equal(turkey - lost, Session.Piyade("Turkey"));
        Assert.Equal(defenders - killed, Session.Piyade("Greece"));
        // Exactly one news item is written, for the battle at Greece.
        Haber h = Haberler.instance.haberler.Single();
        Assert.Equal("Greece", h.Nereye.name);

        o += s.Run("click Tiklamaa.Haberler_Tiklandi", "click panelNews.War_Genel");
        var row = GameObject.Find("p_news").GetComponent<panelNews>().sonuc_[0].transform;
        Assert.Equal("Turkey", row.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Greece", row.GetChild(1).GetComponent<Text>().text);
        // The news row gives attacker, defender, and in its fourth column the result: "Successful"
        // when Sefer_Sonuc is 1, "Lost" otherwise.
        Assert.Equal(h.Sefer_Sonuc == 1 ? "Successful" : "Lost", row.GetChild(3).GetComponent<Text>().text);
        // At war the attack, a ceasefire offer and paid peace are still offered.
        o += s.Run("click panelNews.Close", "map Greece");
        Assert.Equal("active", s.Show("CountrySelector", "panel_saldir"));
        Assert.Equal("enabled", s.Show("CountrySelector", "ateskes"));
        Assert.Equal("active", s.Show("CountrySelector", "barisAnlasmasi"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G5_AFarAttackerSendsOnlyShipsAndPlanes()
    {
        var s = Session.NewGame("Russia", "set Menu.toggleButton_sandbox 1");
        // The transport plane bought in East Russia lets that region attack Finland by air. Region
        // 1 is chosen first, then region 0.
        string o = s.Run("map East Russia", "click Tiklamaa.Ordu_Bilgi_Ac", "click panelOrduBilgi.Satin_Al_NakliyeUcagi_1", "click Tiklamaa.Ordu_Bilgi_Kapat",
            "map Finland", "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 1",
            "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0");
        // Russia borders Finland: land troops go, and no sea route notice shows.
        Assert.True(panelAttack.instance.slider_piyade_sayisi_belirle.interactable);
        Assert.Equal("inactive", s.Show("panelAttack", "panel_important"));
        // East Russia reaches it by plane alone, whichever region was chosen before.
        o += s.Run("click panelAttack.Saldiracak_Bolgeye_Tiklandi 1");
        Assert.False(panelAttack.instance.slider_piyade_sayisi_belirle.interactable);
        Assert.Equal("active", s.Show("panelAttack", "panel_important"));
        Assert.DoesNotContain("error", o);
    }

    // A carrier counts as 100 jets and a transport plane as 10000 troops in the battle only: the
    // attack brings back no jets or troops that were not sent.
    [Fact]
    public void G5_CarriersAndTransportPlanesBringBackNoJetsOrTroops()
    {
        var s = Session.NewGame("Turkey");
        var turkey = GameObject.Find("Turkey");
        string o = s.Run("map Turkey", "click Tiklamaa.Ordu_Bilgi_Ac", "click panelOrduBilgi.Satin_Al_UcakGemisi_1",
            "click panelOrduBilgi.Satin_Al_NakliyeUcagi_1", "click Tiklamaa.Ordu_Bilgi_Kapat");
        // One carrier is bought. Jets and troops are read afterwards, so the purchases are part of
        // the baseline.
        Assert.Equal(1, turkey.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi);
        int jets = turkey.GetComponent<jet>().bolgenin_jet_sayisi, troops = Session.Piyade("Turkey");
        o += s.Run("map Greece", "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0",
            "set panelAttack.slider_ucakGemisi_sayisi_belirle 1", "set panelAttack.slider_nakliyeUcagi_sayisi_belirle 1",
            "click panelAttack.Saldiri_Onaylandi") + s.Turn();
        Assert.Equal(Greece, Session.Nation("Greece"));
        Assert.Equal(jets, turkey.GetComponent<jet>().bolgenin_jet_sayisi);
        // After the battle, jets and infantry are back at what they were before the attack. So
        // neither the carrier's 100 jets nor the plane's 10000 troops were added to the region.
        Assert.Equal(troops, Session.Piyade("Turkey"));
        Assert.DoesNotContain("error", o);
    }

    // The Soviet Union of scenario 5 holds 21 regions: the lists of attackers and of supporters
    // show the first 16.
    [Fact]
    public void G5_G6_ListsOfRegionsStopAtSixteen()
    {
        var s = Session.NewGame("The Soviet Union", "set Menu.toggleButton_sandbox 1", "set Menu.toggleButtonS5 1");
        string o = s.Run("map TSU 20", "click Tiklamaa.Destek_Butonuna_Basildi");
        // The support panel fills one text per region and leaves the rest empty, so counting
        // non-empty texts counts the regions listed.
        Assert.Equal(16, panelDestek.instance.txt.Count(t => t.text != ""));
        o += s.Run("click panelDestek.Close");
        // A transport plane is bought in every region the player owns, so each of them can reach
        // Finland and appear as an attacker.
        foreach (string region in Tercihler.Kendi_ulusum.ulusun_bolgeleri.Select(b => b.name).ToArray())
        {
            o += s.Run("map " + region, "click Tiklamaa.Ordu_Bilgi_Ac", "click panelOrduBilgi.Satin_Al_NakliyeUcagi_1", "click Tiklamaa.Ordu_Bilgi_Kapat");
        }
        o += s.Run("map Finland", "click panelAttack.Attack_butonuna_basildi");
        Assert.Equal(16, panelAttack.instance.txt.Count(t => t.text != ""));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G9_LoanInstalmentAndPenalty()
    {
        var s = Session.NewGame("Turkey");
        banka b = banka.instance;
        // A bank is set up, and the loan slider is set to 100000. Going back and opening the loan
        // tab again checks that the slider keeps that value.
        string o = s.Run("click Tiklamaa.Banka_Geneli_Ac", "click banka.Banka_Kur", "click banka.Banka_Borc_Al",
            "set banka.slider_borc_miktari_belirle 100000", "click banka.Back_To_Tab", "click banka.Banka_Borc_Al");
        // Opened again, the slider stands at the amount shown.
        Assert.Equal(Session.Number(s.Show("banka", "alinacak_text")), (int)b.slider_borc_miktari_belirle.value);
        o += s.Run("set banka.slider_borc_miktari_belirle 100000", "click banka.Banka_Borc_Parayi_Al", "click banka.Banka_Borclar_Ac");
        // The debt is the loan plus 10%: 100000 × 1.1 = 110000.
        Assert.Equal("\"110.000\"", s.Show("banka", "t_borc_miktari"));
        // The first instalment falls due three steps after 01.2020, at step 4, so payment is
        // disabled until then.
        Assert.Equal("\"04.2020\"", s.Show("banka", "t_taksit_odeme_tarihi"));
        Assert.Equal("disabled", s.Show("banka", "b_taksit_ode"));
        o += s.Run("click banka.Close");

        // Three steps of grace; the first instalment is due at step 4 and is paid.
        o += s.Turn() + s.Turn() + s.Turn();
        o += s.Run("click Tiklamaa.Banka_Geneli_Ac", "click banka.Banka_Borclar_Ac");
        Assert.Equal("enabled", s.Show("banka", "b_taksit_ode"));
        Assert.Equal("inactive", s.Show("banka", "t_odenmeyen_taksit_var"));
        int money = Tercihler.Kendi_ulusum.ulus_money;
        o += s.Run("click banka.Taksit_Ode", "click banka.Close");
        // An instalment is a tenth of the debt: 110000 / 10 = 11000, which leaves 110000 − 11000 =
        // 99000 owed.
        Assert.Equal(money - 11000, Tercihler.Kendi_ulusum.ulus_money);
        Assert.Equal(99000f, b.bankaya_borc_miktari);
        o += s.Turn();
        // The instalment was paid, so no penalty panel stops the turn to step 5.
        Assert.Equal("inactive", s.Show("panelControl", "p_banka_ceza"));

        // The instalment of step 5 is not paid: the turn stops on the penalty panel, which takes
        // 15% of the grain that the turn left.
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Ac");
        // The expected grain is what the turn will leave: total plus income minus upkeep.
        int grain = Session.Number(s.Show("genelbilgiler", "toplam_tahil")) + Session.Number(s.Show("genelbilgiler", "adim_basi_tahilgeliri"))
            - Session.Number(s.Show("genelbilgiler", "adim_basi_tahilgideri"));
        o += s.Run("click Tiklamaa.Toplu_Bilgilerimi_Kapat") + s.Turn();
        Assert.Equal(1, b.kac_taksit_odemedi);
        Assert.Equal("active", s.Show("panelControl", "p_banka_ceza"));
        Assert.Equal("active", s.Show("bankaceza", "kimyasal"));
        // The penalty takes 15% with integer division: 1000 grain leaves 1000 − 150 = 850.
        Assert.Equal(grain - grain * 15 / 100, Tercihler.Kendi_ulusum.ulusun_tahil_miktari);
        Assert.Equal("\"5\"", s.Show("Siralama", "text_step"));
        o += s.Run("wait 2");
        // While the penalty panel is open, the turn does not finish, even after waiting: the step
        // stays at 5.
        Assert.Equal("\"5\"", s.Show("Siralama", "text_step"));

        o += s.Run("click bankaceza.Close", "wait 1");
        // Closing the penalty panel finishes the turn to step 6 and brings back the control panel.
        Assert.Equal("\"6\"", s.Show("Siralama", "text_step"));
        Assert.Equal("inactive", s.Show("panelControl", "p_banka_ceza"));
        Assert.Equal("active", s.Show("panelControl", "p_sirayla_oynat").Split(' ')[0]);
        o += s.Run("click Tiklamaa.Banka_Geneli_Ac", "click banka.Banka_Borclar_Ac");
        // The unpaid instalment stays marked on the debts tab after the turn.
        Assert.Equal("active", s.Show("banka", "t_odenmeyen_taksit_var"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void CeasefireEndsAtZero()
    {
        var s = Session.NewGame("Turkey", "set Menu.toggleButton_sandbox true");
        ulus iran = Session.Nation("Iran");
        string o = Ceasefire(s, "Iran");
        Assert.Equal(Diplomacy_Durum.Ateskes, Tercihler.Kendi_ulusum.Iliski_Kontrol(iran));
        // After six turns, one of the 7 remains, and no attack is offered while the ceasefire
        // lasts.
        for (int i = 0; i < 6; i++) o += s.Turn();
        o += s.Run("map Iran");
        Assert.Equal("\"1\"", s.Show("CountrySelector", "text_ateskes_say"));
        Assert.Equal("inactive", s.Show("CountrySelector", "panel_saldir"));

        o += s.Turn() + s.Run("map Iran");
        Assert.Empty(Ateskesler.instance.ateskes_listesi);
        // When the counter reaches zero, the ceasefire is removed from the list, and both nations'
        // relations return to none in both directions.
        Assert.Equal(Diplomacy_Durum.Yok, Tercihler.Kendi_ulusum.Iliski_Kontrol(iran));
        Assert.Equal(Diplomacy_Durum.Yok, iran.Iliski_Kontrol(Tercihler.Kendi_ulusum));
        Assert.EndsWith("(inactive)", s.Show("CountrySelector", "text_ateskes_say"));
        Assert.Equal("active", s.Show("CountrySelector", "panel_saldir"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void AttackOnANationInCeasefireIsCalledOff()
    {
        var s = Session.NewGame("Turkey", "set Menu.toggleButton_sandbox true");
        int turkey = Session.Piyade("Turkey"), defenders = Session.Piyade("Greece");
        string o = s.Run("map Greece", "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0",
            "set panelAttack.slider_piyade_sayisi_belirle 300000", "click panelAttack.Saldiri_Onaylandi");
        o += Ceasefire(s);
        o += s.Run("click Tiklamaa.Sonraki_Sira", "wait 10");
        // The attack was queued before the ceasefire, so the turn calls it off. No result panel
        // pauses time, the step moves on, the sent troops are back in Turkey, and no news item is
        // written.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("\"2\"", s.Show("Siralama", "text_step"));
        Assert.Equal(turkey, Session.Piyade("Turkey"));
        Assert.Equal(defenders, Session.Piyade("Greece"));
        Assert.Empty(Haberler.instance.haberler);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void AutosaveEveryThirdStep()
    {
        // Autosave is turned on, with the every-third-step option chosen in the menu.
        var s = Session.NewGame("Turkey", "set Menu.toggleButton_auto true", "click Menu.Uc_Secildi");
        Assert.Equal(1, PlayerPrefs.GetInt("AutoSave"));
        string save = Path.Combine(s.DataFolder, "settings.txt");
        string o = s.Turn();
        // After the first turn the game is at step 2, and nothing is saved yet.
        Assert.False(File.Exists(save));
        o += s.Turn();
        // At step 3 the game saves. The file is then deleted, so the next save can be seen.
        Assert.True(File.Exists(save));
        File.Delete(save);
        o += s.Turn() + s.Turn();
        Assert.False(File.Exists(save));
        o += s.Turn();
        // Steps 4 and 5 write nothing, and step 6 saves again, so saves come at multiples of
        // three.
        Assert.True(File.Exists(save));
        Assert.DoesNotContain("error", o);
    }
}
