// Jobs G14 (diplomacy), G16 (grants given), G17 (spying and sabotage) and G18 (nuclear), and the
// rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests drive the game through Session commands. Most of them start with Sandbox, because a
/// plain NewGame start cannot afford paid peace or nuclear levels, as the two tests that use
/// NewGame directly show.
/// </summary>
public class DiplomacyTests
{
    /// <summary>
    /// Starts a game as Turkey with the menu's sandbox toggle switched on before play.
    /// </summary>
    static Session Sandbox() => Session.NewGame("Turkey", "set Menu.toggleButton_sandbox 1");

    /// <summary>
    /// Read on every use, so it always refers to the nation that Tercihler currently holds as the
    /// player's.
    /// </summary>
    static ulus Ben => Tercihler.Kendi_ulusum;

    // Peace with the owner of the region, paid from the enemy panel.
    static string Peace(Session s, string region) =>
        s.Run("map " + region, "click Tiklamaa.Dusmanla_Baris", "click dusmanlaBaris.Button_Baris_Tiklandi");

    // Each press lowers the score by one step; the press at eksi3 declares war.
    static string War(Session s, string region, int presses) =>
        s.Run(new[] { "map " + region }.Concat(Enumerable.Repeat("click Tiklamaa.Savas_ilan_et", presses)).ToArray());

    // A new game in union mode, with the default members.
    static string UnionGame(Session s, string nation) =>
        s.Run("click Menu.Play_Now", "set ulus_secim.toggle_birlik 1", "set ulus_secim.dropdown " + nation, "click ulus_secim.Oyunu_Baslat",
            "wait 2", "click Tiklamaa.FlytoCountry");

    // Ten levels of the nuclear programme make one warhead.
    internal static string BuildWarhead(Session s) =>
        s.Run(new[] { "click nuclear.nuclear_level_up_ac" }.Concat(Enumerable.Repeat("click nuclear.Level_Atla", 10)).ToArray());

    /// <summary>
    /// Selects the region, opens the attack panel, picks the first attacking region (index 0),
    /// switches on the nuclear toggle and confirms. The region changes hands only at the next turn.
    /// </summary>
    internal static string Strike(Session s, string region) =>
        s.Run("map " + region, "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0",
            "set panelAttack.nucleer_toggle 1", "click panelAttack.Saldiri_Onaylandi");

    [Fact]
    public void G14_FriendshipAndCeasefireOffers()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece"), bulgaria = Session.Nation("Bulgaria");
        // The ceasefire is bought from the enemy panel. Greece is then selected again so that the
        // selector shows its new state.
        string o = s.Run("map Greece", "click Tiklamaa.Dusmanla_Baris", "click dusmanlaBaris.Button_Ateskes_Tiklandi", "map Greece");
        Assert.Equal(Diplomacy_Durum.Ateskes, greece.Iliski_Kontrol(Ben));
        Assert.Equal("enabled", s.Show("CountrySelector", "dost_ol"));
        o += s.Run("click Tiklamaa.Dostluk_istegi_yolla", "map Greece");
        // After one friendship request, the button stays disabled for that nation.
        Assert.Equal("disabled", s.Show("CountrySelector", "dost_ol"));
        Assert.Contains(greece, Ben.dostluk_yapilabilecekler);

        o += s.Run("map Bulgaria");
        Assert.Equal("enabled", s.Show("CountrySelector", "ateskes"));
        o += s.Run("click Tiklamaa.Ateskes_Teklif_Et", "map Bulgaria");
        // Likewise, a second ceasefire request to Bulgaria is blocked once Bulgaria is listed.
        Assert.Equal("disabled", s.Show("CountrySelector", "ateskes"));
        Assert.Contains(bulgaria, Ben.ateskes_teklif_edilenler);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_PaidPeaceThenWarStepsDownToEksi3AndPeaceAgain()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece");
        int money = Ben.ulus_money, theirs = greece.ulus_money;
        string o = s.Run("map Greece", "click Tiklamaa.Dusmanla_Baris");
        // The price text looks like "$1.234.567". Quotes, the dollar sign and spaces are trimmed
        // and the dots, which are thousands separators, are removed, giving 1234567.
        int price = int.Parse(s.Show("dusmanlaBaris", "money_baris").Trim('"', '$', ' ').Replace(".", ""));
        o += s.Run("click dusmanlaBaris.Button_Baris_Tiklandi");
        Assert.Equal(money - price, Ben.ulus_money);
        Assert.Equal(theirs + price, greece.ulus_money);
        Assert.Equal(Diplomacy_Durum.Baris, greece.Iliski_Kontrol(Ben));
        // A paid peace sets the score straight to arti3.
        Assert.Equal(Diplomacy_Puan.arti3, greece.Iliski_Kontrol_Puan(Ben));
        Assert.Contains(greece, Ben.dostlar);
        // Opened again from the region panel, now at peace, it offers no deal.
        o += s.Run("click Tiklamaa.Dusmanla_Baris");
        // Show gives the active state first and the enabled state second. At peace, both deals are
        // shown but cannot be pressed.
        Assert.Equal("active disabled", s.Show("dusmanlaBaris", "button_baris"));
        Assert.Equal("active disabled", s.Show("dusmanlaBaris", "button_ateskes"));
        o += s.Run("click dusmanlaBaris.Close");

        Assert.Equal("inactive", s.Show("Tiklamaa", "iliski_kotulesiyor"));
        // Starting from arti3, six one-step presses reach eksi3 (arti2, arti1, notr, eksi1, eksi2,
        // eksi3). The warning indicator is read after a short wait.
        o += War(s, "Greece", 6) + s.Run("wait 0.1");
        Assert.Equal("active", s.Show("Tiklamaa", "iliski_kotulesiyor"));
        Assert.Equal(Diplomacy_Puan.eksi3, Ben.Iliski_Kontrol_Puan(greece));
        Assert.Equal(Diplomacy_Puan.eksi3, greece.Iliski_Kontrol_Puan(Ben));
        // Even at eksi3 the relation is still Baris; only the next press declares war.
        Assert.Equal(Diplomacy_Durum.Baris, Ben.Iliski_Kontrol(greece));

        o += War(s, "Greece", 1);
        Assert.Equal(Diplomacy_Durum.Savas, Ben.Iliski_Kontrol(greece));
        Assert.Equal(Diplomacy_Durum.Savas, greece.Iliski_Kontrol(Ben));
        Assert.Contains(greece, Ben.ulusun_dusmanlari);
        Assert.Contains(Ben, greece.ulusun_dusmanlari);
        Assert.DoesNotContain(Ben, greece.dostlar);
        // The war declaration is the only diplomacy news item, and its result is -1.
        Assert.Equal(-1, Haberler.instance.haberler_diplomasi.Single().Diplomasi_Sonuc);
        Assert.Equal("disabled", s.Show("Tiklamaa", "button_savas_baslat"));

        // At war the peace is priced and paid again.
        money = Ben.ulus_money;
        o += s.Run("map Greece", "click Tiklamaa.Dusmanla_Baris");
        // Session.Number parses the same kind of price text that was parsed by hand above.
        price = Session.Number(s.Show("dusmanlaBaris", "money_baris"));
        o += s.Run("click dusmanlaBaris.Button_Baris_Tiklandi");
        Assert.Equal(money - price, Ben.ulus_money);
        Assert.Equal(Diplomacy_Durum.Baris, Ben.Iliski_Kontrol(greece));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_PeaceWithoutTheMoneyIsBoughtWithGold()
    {
        var s = Session.NewGame("Turkey");
        ulus greece = Session.Nation("Greece");
        int gold = PlayerPrefs.GetInt("Kasam");
        string o = s.Run("map Greece", "click Tiklamaa.Dusmanla_Baris");
        // Without sandbox money, both paid deals are disabled and only the gold option can be
        // used.
        Assert.Equal("active disabled", s.Show("dusmanlaBaris", "button_baris"));
        Assert.Equal("active disabled", s.Show("dusmanlaBaris", "button_ateskes"));
        Assert.Equal("enabled", s.Show("dusmanlaBaris", "b_gold1"));
        int price = int.Parse(s.Show("dusmanlaBaris", "t_gold1").Trim('"'));
        o += s.Run("click dusmanlaBaris.Button_Baris_Tiklandi_Altin");
        // Kasam in PlayerPrefs holds the player's gold.
        Assert.Equal(gold - price, PlayerPrefs.GetInt("Kasam"));
        Assert.Equal(Diplomacy_Durum.Baris, Ben.Iliski_Kontrol(greece));
        Assert.Contains(Ben, greece.dostlar);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_CallAFriendToWar()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece"), bulgaria = Session.Nation("Bulgaria");
        // After paid peace at arti3, seven presses on Bulgaria lower the score six steps and then
        // declare war.
        string o = Peace(s, "Greece") + Peace(s, "Bulgaria") + War(s, "Bulgaria", 7);
        o += s.Run("map Greece");
        // The "anlasma" control appears for Greece, a friend, while the player is at war with
        // Bulgaria.
        Assert.Equal("active", s.Show("CountrySelector", "anlasma"));
        o += s.Run("click Tiklamaa.Dostu_Savasa_Cagir");
        Assert.Equal("\"Bulgaria\"", s.Show("savasaCagri", "targets[0]"));
        Assert.Equal("active enabled", s.Show("savasaCagri", "buttons[0]"));
        // This price text is cleaned the same way as the peace price above.
        int price = int.Parse(s.Show("savasaCagri", "moneys[0]").Trim('"', '$', ' ').Replace(".", ""));
        int money = Ben.ulus_money, theirs = greece.ulus_money;
        o += s.Run("click savasaCagri.Button_Sifir_Tiklandi");
        Assert.Equal(Diplomacy_Durum.Savas, greece.Iliski_Kontrol(bulgaria));
        Assert.Equal(Diplomacy_Durum.Savas, bulgaria.Iliski_Kontrol(greece));
        Assert.Contains(bulgaria, greece.ulusun_dusmanlari);
        Assert.Equal(money - price, Ben.ulus_money);
        Assert.Equal(theirs + price, greece.ulus_money);
        // Calling the friend to war closes the panel.
        Assert.Equal("inactive", s.Show("Tiklamaa", "p_savasaCagri"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void CallToWarOnAnEnemyWhoseCapitalFell()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece"), bulgaria = Session.Nation("Bulgaria");
        string o = BuildWarhead(s) + Strike(s, "Greece") + s.Turn();
        // Session.Nation resolves a region to its current owner, so "Greece" now gives the player.
        // The greece variable still refers to the Greek nation captured before the strike.
        Assert.Equal(Ben, Session.Nation("Greece"));
        Assert.Contains(greece, Ben.ulusun_dusmanlari);
        o += Peace(s, "Bulgaria") + s.Run("map Bulgaria", "click Tiklamaa.Dostu_Savasa_Cagir");
        // The nation that lost its capital is still offered as a war target, and it remains the
        // player's enemy.
        Assert.Equal("\"Greece\"", s.Show("savasaCagri", "targets[0]"));
        o += s.Run("click savasaCagri.Button_Sifir_Tiklandi");
        Assert.Equal(Diplomacy_Durum.Savas, bulgaria.Iliski_Kontrol(greece));
        // Bulgaria goes to war with Greece while staying at peace with the player.
        Assert.Equal(Diplomacy_Durum.Baris, bulgaria.Iliski_Kontrol(Ben));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_IndependenceForAnOwnRegion()
    {
        // Scenario 5 gives Sweden the region North Sweden beside its capital.
        var s = Session.NewGame("Sweden", "set Menu.toggleButtonS5 1");
        int money = Ben.ulus_money;
        string o = s.Run("map Sweden");
        // Independence cannot be given to the capital region.
        Assert.Equal("inactive", s.Show("CountrySelector", "b_bagimsizlik"));
        o += s.Run("map North Sweden");
        Assert.Equal("active", s.Show("CountrySelector", "b_bagimsizlik"));
        o += s.Run("click Tiklamaa.Bagimsizlik_Ver_Tiklandi");
        Assert.Equal("\"North Sweden\"", s.Show("Tiklamaa", "t_hedef_ulke"));
        o += s.Run("click Tiklamaa.Bagimsizligi_Ver");
        // After independence, the region's owner is a new nation that carries the region's name.
        ulus yeni = Session.Nation("North Sweden");
        Assert.Equal("North Sweden", yeni.Isim);
        // Giving independence pays the player exactly 400,000, and the player keeps only one
        // region.
        Assert.Equal(money + 400000, Ben.ulus_money);
        Assert.Single(Ben.ulusun_bolgeleri);
        Assert.Equal(Diplomacy_Durum.Baris, yeni.Iliski_Kontrol(Ben));
        Assert.Contains(yeni, Ben.dostlar);
        Assert.Equal("inactive", s.Show("Tiklamaa", "p_Bagimsizlik"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_AllianceBoughtWithGold()
    {
        var s = Session.NewGame("Turkey");
        ulus russia = GameObject.Find("ulusRussia").GetComponent<ulus>();
        int gold = PlayerPrefs.GetInt("Kasam");
        string o = s.Run("click Tiklamaa.Madenleri_Ac", "click madenler.Tab_Altin");
        Assert.Equal("enabled", s.Show("madenler", "b_rusya"));
        o += s.Run("click madenler.Rusyayla_Ittifak");
        // The alliance with Russia costs 12 gold and sets the score to arti3 at once.
        Assert.Equal(gold - 12, PlayerPrefs.GetInt("Kasam"));
        Assert.Equal(Diplomacy_Durum.Baris, russia.Iliski_Kontrol(Ben));
        Assert.Equal(Diplomacy_Puan.arti3, Ben.Iliski_Kontrol_Puan(russia));
        Assert.Contains(Ben, russia.dostlar);
        // What is left does not buy the next alliance.
        Assert.Equal("disabled", s.Show("madenler", "b_cin"));
        // The Russia button is disabled as well once the alliance has been bought.
        Assert.Equal("disabled", s.Show("madenler", "b_rusya"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_UnionWarOffer()
    {
        // A bare Session with no game started; UnionGame starts play through the menu instead.
        var s = new Session();
        string o = UnionGame(s, "Estonia");
        // Two enemies, so the offer's target is chosen in the dropdown.
        foreach (string target in new[] { "Latvia", "Russia" })
        {
            // Each target is attacked with 1000 infantry from the first attacking region. The next
            // turn makes Russia an enemy.
            o += s.Run("map " + target, "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0",
                "set panelAttack.slider_piyade_sayisi_belirle 1000", "click panelAttack.Saldiri_Onaylandi");
        }
        o += s.Turn();
        ulus russia = GameObject.Find("ulusRussia").GetComponent<ulus>();
        Assert.Contains(russia, Ben.ulusun_dusmanlari);
        o += s.Run("click Tiklamaa.Birlik_Ac", "click panelBirlik.Tab_Uyelere_Basildi");
        // Iceland is the union's second member, at index 1.
        Assert.Equal("\"Iceland\"", s.Show("panelBirlik", "t_uye[1]"));

        // The offer is taken at random; one is made each turn until the members accept.
        ulus iceland = Session.Nation("Iceland");
        // Acceptance is random, so an offer is made each turn for at most ten turns, until Iceland
        // is at war with Russia.
        for (int i = 0; i < 10 && iceland.Iliski_Kontrol(russia) != Diplomacy_Durum.Savas; i++)
        {
            // Dropdown index 1 picks the second enemy, which the test expects to be Russia.
            o += s.Run("click panelBirlik.Tab_Teklife_Basildi", "click panelBirlik.Savas_Teklifine_Basildi", "set panelBirlik.dropdown 1",
                "click panelBirlik.Savas_Teklifi_Yapildi", "wait 5", "click panelBirlik.Tab_Teklife_Basildi");
            // After the offer, the offer button stays disabled for the rest of the turn.
            Assert.Equal("disabled", s.Show("panelBirlik", "b_savasTeklifi"));
            o += s.Turn();
        }
        Assert.Equal(Diplomacy_Durum.Savas, iceland.Iliski_Kontrol(russia));
        Assert.Contains(iceland, russia.ulusun_dusmanlari);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G14_UnionPoolAndItsRightPassOn()
    {
        var s = new Session();
        string o = UnionGame(s, "Iceland");
        for (int i = 0; i < 3; i++) o += s.Turn();
        o += s.Run("click Tiklamaa.Birlik_Ac", "click panelBirlik.Tab_Toplananlara_Basildi");
        // Three turns put $90.000 into the pool, which is 30,000 per turn written with dots as
        // thousands separators.
        Assert.Equal("\"$90.000\"", s.Show("panelBirlik", "t_toplanan_para"));
        o += s.Run("click panelBirlik.Tab_AktifUlusa_Basildi");
        Assert.Equal("\"Denmark\"", s.Show("panelBirlik", "t_aktifUlus"));
        // Denmark holds the right for fifteen turns, so after three turns 15 - 3 = 12 steps
        // remain.
        Assert.Equal("\"12\"", s.Show("panelBirlik", "t_kalanAdim"));

        // After fifteen turns the right passes from Denmark to the next member, who takes the pool.
        for (int i = 3; i < 15; i++) o += s.Turn();
        o += s.Run("click panelBirlik.Tab_AktifUlusa_Basildi");
        Assert.Equal("\"Iceland\"", s.Show("panelBirlik", "t_aktifUlus"));
        Assert.Equal("\"15\"", s.Show("panelBirlik", "t_kalanAdim"));
        int money = Ben.ulus_money;
        o += s.Run("click panelBirlik.Back_To_Tab", "click panelBirlik.Tab_Kullana_Basildi", "click panelBirlik.Kullan_Paraya_Basildi");
        // The new holder takes the whole pool: 15 turns × 30,000 = 450,000.
        Assert.Equal(money + 15 * 30000, Ben.ulus_money);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G16_SecondGrantGivesTheChosenAmount()
    {
        var s = Sandbox();
        ulus bulgaria = Session.Nation("Bulgaria");
        string o = Peace(s, "Greece") + Peace(s, "Bulgaria") + s.Run("map Greece");
        Assert.Equal("active", s.Show("CountrySelector", "hibe"));
        // The first grant is set to a thousandth of the money. For example, 5,000,000 gives a
        // slider value of 5000.
        o += s.Run("click Tiklamaa.Hibeye_Tiklandi", "set Tiklamaa.hibe_slider " + Ben.ulus_money / 1000, "click Tiklamaa.Hibeyi_Yap");
        // The slider's maximum falls with the money; its minimum stays 1001.
        int money = Ben.ulus_money, theirs = bulgaria.ulus_money;
        o += s.Run("map Bulgaria", "click Tiklamaa.Hibeye_Tiklandi", "set Tiklamaa.hibe_slider 10000", "click Tiklamaa.Hibeyi_Yap");
        // Exactly the chosen 10,000 leaves the player and reaches Bulgaria.
        Assert.Equal(theirs + 10000, bulgaria.ulus_money);
        Assert.Equal(money - 10000, Ben.ulus_money);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G17_SpyingOncePerTurn()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece");
        // Raises the spy level three times on the player's own region before any spying is
        // attempted.
        string o = s.Run("map Turkey", "click CountrySelector.BolgeUpgrade", "click panelUpgrade.Tab_Ordu", "click panelUpgrade.Up_Casus_Level",
            "click panelUpgrade.Up_Casus_Level", "click panelUpgrade.Up_Casus_Level", "click panelUpgrade.Close");
        int money = Ben.ulus_money;
        o += s.Run("map Greece", "click Tiklamaa.Casus_Gonder", "click Tiklamaa.Casusluk_Askeri");
        Assert.Equal("active", s.Show("CasusSonuc", "basarili"));
        Assert.Equal("inactive", s.Show("CasusSonuc", "basarisiz"));
        // The expected text is Greece's infantry formatted with dots for thousands, such as 12345
        // → "12.345", and wrapped in quotes.
        Assert.Equal("\"" + Session.Piyade("Greece").ToString("N0").Replace(",", ".") + "\"", s.Show("CasusSonuc", "text_piyadesayisi"));
        // Military spying costs 1000 and lowers Greece's score toward the player to eksi1.
        Assert.Equal(money - 1000, Ben.ulus_money);
        Assert.Equal(Diplomacy_Puan.eksi1, greece.Iliski_Kontrol_Puan(Ben));
        o += s.Run("click CasusSonuc.Close", "map Greece");
        // Spying is blocked for the rest of the turn and allowed again after the next turn.
        Assert.Equal("active disabled", s.Show("CountrySelector", "casusGonder"));

        o += s.Turn() + s.Run("map Greece");
        Assert.Equal("active enabled", s.Show("CountrySelector", "casusGonder"));
        o += s.Run("click Tiklamaa.Casus_Gonder", "click Tiklamaa.Casusluk_Resource");
        Assert.Equal("\"$" + greece.ulus_money.ToString("N0").Replace(",", ".") + "\"", s.Show("casusSonuclariKaynak", "text_ulusmoney"));
        Assert.Equal("inactive", s.Show("casusSonuclariKaynak", "basarisiz_kaynak"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G17_SabotageOncePerTurn()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece");
        int money = Ben.ulus_money, theirs = greece.ulus_money, troops = Session.Piyade("Greece");
        string o = s.Run("map Greece", "click Tiklamaa.Sabotaj_Panelini_Ac");
        Assert.Equal("active enabled", s.Show("sabotaj", "button2"));
        o += s.Run("click sabotaj.Hurricane_Saldiri_Yap", "wait 6");
        Assert.Equal(money - 450000, Ben.ulus_money);
        // Integer percentages are used. For example, money 1,000,000 drops by 150,000 and 10,000
        // infantry drop by 2,000.
        Assert.Equal(theirs - theirs * 15 / 100, greece.ulus_money);
        Assert.Equal(troops - troops * 20 / 100, Session.Piyade("Greece"));
        // After the hurricane, the game mode is back to Sınır.
        Assert.Equal(Oyun_Modları.Sınır, Oyunn.Oyun_Modu);
        o += s.Run("click Tiklamaa.Sabotaj_Panelini_Ac");
        Assert.Equal("active disabled", s.Show("sabotaj", "button2"));

        o += s.Run("click sabotaj.Close") + s.Turn();
        // The next turn clears the per-turn sabotage flag.
        Assert.Equal("false", s.Show("sabotaj", "bu_el_sabotaj_yapildimi"));
        // An assassination is the turn's sabotage too.
        o += s.Run("map Greece", "click Tiklamaa.Sabotaj_Panelini_Ac", "click sabotaj.Baskana_Suikast_Yap");
        Assert.Equal("true", s.Show("sabotaj", "bu_el_sabotaj_yapildimi"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G18_NuclearStrikeIsFoughtAtTheNextTurn()
    {
        var s = Sandbox();
        ulus greece = Session.Nation("Greece");
        int money = Ben.ulus_money;
        string o = BuildWarhead(s);
        // Ten levels cost 2,750,000 in total. They yield one warhead, and the level counter goes
        // back to 0.
        Assert.Equal(money - 2750000, Ben.ulus_money);
        Assert.Equal("\"1\"", s.Show("nuclear", "nukleer_sayisi_text"));
        Assert.Equal("\"0\"", s.Show("nuclear", "level_text"));

        o += Strike(s, "Greece");
        Assert.Equal(0, Ben.ulusun_nukleer_sayisi);
        // A capital of one star falls to the strike, emptied of every unit.
        Assert.Equal(1, greece.ulus_baskent_yildiz_sayisi);
        o += s.Turn();
        // The strike is resolved when the first turn ends, which moves the step to 2.
        Assert.Equal("\"2\"", s.Show("Siralama", "text_step"));
        Assert.Equal(Ben, Session.Nation("Greece"));
        Assert.Equal(0, Session.Piyade("Greece"));
        Assert.Equal(1, Ben.ulus_kac_nukleer_atti);
        // The strike produces a single news item, aimed at Greece.
        Assert.Equal("Greece", Haberler.instance.haberler.Single().Nereye.name);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G18_NuclearNeedsMoneyAndAWarhead()
    {
        var s = Session.NewGame("Turkey");
        string o = s.Run("map Greece", "click panelAttack.Attack_butonuna_basildi", "click panelAttack.Saldiracak_Bolgeye_Tiklandi 0");
        // Without a warhead, the nuclear toggle cannot be used.
        Assert.False(panelAttack.instance.nucleer_toggle.interactable);
        o += s.Run("click panelAttack.Close", "map Turkey", "click CountrySelector.BolgeUpgrade", "click panelUpgrade.Tab_Nukleer",
            "click panelUpgrade.Level_Atla", "click panelUpgrade.Level_Atla");
        // Although Level_Atla was pressed twice, the level is only 1: the second press does not
        // take, the upgrade button is disabled, and 50,000 money is left.
        Assert.Equal("\"1\"", s.Show("panelUpgrade", "level_text"));
        Assert.Equal("disabled", s.Show("panelUpgrade", "up_"));
        Assert.Equal(50000, Ben.ulus_money);
        Assert.DoesNotContain("error", o);
    }
}
