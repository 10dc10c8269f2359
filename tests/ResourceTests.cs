// Jobs G11 (grain and oil), G12 (mines and the gold exchange), G13 (satisfaction, festival, tax,
// tourism) and G20 (bonuses bought with battle diamonds).
using System.Linq;
using UnityEngine;
using Xunit;

public class ResourceTests
{
    /// <summary>
    /// Read again on each use, so it always points at the current player nation.
    /// </summary>
    static ulus Me => Tercihler.Kendi_ulusum;

    /// <summary>
    /// Uses First, so a name with no matching nation throws an exception.
    /// </summary>
    static ulus Nation(string name) => Tercihler.butun_uluslar.First(u => u.Isim == name);

    /// <summary>
    /// Returns the text inside the first pair of quotes, so "\"$ 50.000\"" gives $ 50.000.
    /// </summary>
    static string Quoted(string shown) => shown.Split('"')[1];

    [Fact]
    public void G11_GrainUpgradeBuyAndSell()
    {
        var s = Session.NewGame("Turkey");
        int money = Me.ulus_money, grain = Me.ulusun_tahil_miktari, output = Me.ulusun_tahil_uretim_miktari;
        string o = s.Run("click tahil.Tahil_Ac", "click tahil.Tahil_Upgrade_Et");
        // The upgrade adds 10000 to output and costs the new output value, output + 10000.
        Assert.Equal(output + 10000, Me.ulusun_tahil_uretim_miktari);
        Assert.Equal(money - (output + 10000), Me.ulus_money);

        // The first entry of the black market, bought as the tab opens: 10000 grain for 20000.
        money = Me.ulus_money;
        // Money is captured again so only the purchase is measured. The seller is read from the
        // tab before buying.
        o += s.Run("click tahil.Tahil_Satin_Al_Tab");
        ulus seller = Nation(Quoted(s.Show("tahil", "satin_alinacak_ulus")));
        int theirs = seller.ulus_money;
        o += s.Run("click tahil.Karaborsa_Satin_Al");
        Assert.Equal(grain + 10000, Me.ulusun_tahil_miktari);
        Assert.Equal(money - 20000, Me.ulus_money);
        Assert.Equal(theirs + 20000, seller.ulus_money);

        // A quarter of a small stock, which a nation can pay for, goes at 60%.
        Me.ulusun_tahil_miktari = 40000;
        money = Me.ulus_money;
        o += s.Run("click tahil.Tahil_Sat");
        Assert.Equal("enabled", s.Show("tahil", "sell_button"));
        ulus buyer = Nation(s.Show("tahil", "dropdown_tahil").Split('"')[1]);
        int buyerGrain = buyer.ulusun_tahil_miktari;
        o += s.Run("click tahil.Sell_Tahil");
        Assert.Equal(30000, Me.ulusun_tahil_miktari);
        Assert.Equal(money + 6000, Me.ulus_money);
        Assert.Equal(buyerGrain + 10000, buyer.ulusun_tahil_miktari);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G11_OilUpgradeBuyAndSell()
    {
        var s = Session.NewGame("Turkey");
        int money = Me.ulus_money, oil = Me.ulusun_petrol_miktari, output = Me.ulusun_petrol_uretim_miktari;
        string o = s.Run("click petrol.Petrol_Ac", "click petrol.Petrol_Upgrade_Et");
        // The oil upgrade adds 50 to output for a cost of 10000.
        Assert.Equal(output + 50, Me.ulusun_petrol_uretim_miktari);
        Assert.Equal(money - 10000, Me.ulus_money);

        // Entry 1 costs $ 50.000 and gives 200 oil. Together with the upgrade, 60000 is spent.
        o += s.Run("click petrol.Petrol_Satin_Al_Tab", "set petrol.dropdown 1");
        Assert.Equal("\"$ 50.000\"", s.Show("petrol", "satin_alma_fiyati"));
        o += s.Run("click petrol.Karaborsa_Satin_Al");
        Assert.Equal(oil + 200, Me.ulusun_petrol_miktari);
        Assert.Equal(money - 60000, Me.ulus_money);

        oil = Me.ulusun_petrol_miktari;
        money = Me.ulus_money;
        o += s.Run("click petrol.Petrol_Sat", "click petrol.Sell_Petrol");
        // One tenth of the stock is sold at 80 each, using integer division. For example, 1234 oil
        // sells 123 for 9840.
        Assert.Equal(oil - oil / 10, Me.ulusun_petrol_miktari);
        Assert.Equal(money + oil / 10 * 80, Me.ulus_money);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G11_BlackMarketNeedsMoney()
    {
        var s = Session.NewGame("Turkey");
        int money = Me.ulus_money, grain = Me.ulusun_tahil_miktari;
        // Entry 9 costs $ 200.000, more than the player can pay, so the button is disabled and a
        // click changes nothing.
        s.Run("click tahil.Tahil_Satin_Al_Tab", "set tahil.dropdown 9");
        Assert.Equal("\"$ 200.000\"", s.Show("tahil", "satin_alma_fiyati"));
        Assert.Equal("disabled", s.Show("tahil", "satin_al_butonu"));
        s.Run("click tahil.Karaborsa_Satin_Al");
        Assert.Equal(money, Me.ulus_money);
        Assert.Equal(grain, Me.ulusun_tahil_miktari);
    }

    [Fact]
    public void G12_GoldForMoneyAndOreThenTankLevel()
    {
        var s = Session.NewGame("Turkey");
        int money = Me.ulus_money;
        // The slider amounts 2, 4, 4 and 5 add up to the starting 15, so Kasam ends at 0.
        Assert.Equal(15, PlayerPrefs.GetInt("Kasam"));
        string o = s.Run("click Tiklamaa.Altina_Tiklandi", "set Tiklamaa.altin_slider 2", "click Tiklamaa.Altini_Yap",
            "click Tiklamaa.Demire_Tiklandi", "set Tiklamaa.altin_slider_demir 4", "click Tiklamaa.Demiri_Yap",
            "click Tiklamaa.Bakira_Tiklandi", "set Tiklamaa.altin_slider_bakir 4", "click Tiklamaa.Bakiri_Yap",
            "click Tiklamaa.Elmasa_Tiklandi", "set Tiklamaa.altin_slider_elmas 5", "click Tiklamaa.Elmasi_Yap");
        // Going by the asserts, 2 gives 1000000 money, 4 gives 800 iron, 4 gives 1200 copper and 5
        // gives 500 diamonds.
        Assert.Equal(money + 1000000, Me.ulus_money);
        Assert.Equal((800, 1200, 500), (Me.ulus_demir_miktari, Me.ulus_bakir_miktari, Me.ulus_elmas_miktari));
        Assert.Equal(0, PlayerPrefs.GetInt("Kasam"));

        o += s.Run("click Tiklamaa.Madenleri_Ac");
        Assert.Equal("\"800\"", s.Show("madenler", "t_toplam_demir"));
        o += s.Run("click madenler.Tab_Upgrade");
        // With that ore the tank upgrade is enabled and the gold option is disabled. The upgrade
        // uses all three ores down to 0 and then disables itself.
        Assert.Equal("enabled", s.Show("madenler", "b_upgrade_tank"));
        Assert.Equal("disabled", s.Show("madenler", "b_tank_altin"));
        o += s.Run("click madenler.Upgrade_Tank");
        Assert.Equal(1, Me.ulus_tank_level);
        Assert.Equal((0, 0, 0), (Me.ulus_demir_miktari, Me.ulus_bakir_miktari, Me.ulus_elmas_miktari));
        Assert.Equal("disabled", s.Show("madenler", "b_upgrade_tank"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G12_UpgradeNeedsOre()
    {
        var s = Session.NewGame("Turkey");
        // Without ore the jet upgrade is disabled, while the gold option stays enabled.
        s.Run("click Tiklamaa.Madenleri_Ac", "click madenler.Tab_Upgrade");
        Assert.Equal("disabled", s.Show("madenler", "b_upgrade_jet"));
        Assert.Equal("enabled", s.Show("madenler", "b_jet_altin"));
    }

    [Fact]
    public void G13_TaxFestivalAndTourism()
    {
        var s = Session.NewGame("Turkey");
        string o = s.Run("click Tiklamaa.Toplu_Bilgilerimi_Ac", "click genelbilgiler.Guncelle");
        // Guncelle refreshes abgelir, which is captured here as the income before tax.
        int income = genelbilgiler.instance.abgelir, money = Me.ulus_money;
        Assert.Single(Me.ulusun_bolgeleri);
        // Tax level 1 costs 25000 and lowers satisfaction to 90.
        o += s.Run("click genelbilgiler.Vergi_Butonuna_Basildi", "click genelbilgiler.Vergi_Upgrade_Et");
        Assert.Equal(1, genelbilgiler.instance.vergi_seviyem);
        Assert.Equal(money - 25000, Me.ulus_money);
        Assert.Equal(90, Me.ulusun_halk_memnuniyet_yuzde);
        Assert.Equal("\"90\"", s.Show("memnuniyet", "halk_memnuniyet_text"));
        // Back on the main page the money and income are those after the purchase.
        o += s.Run("click genelbilgiler.Geri_Don");
        Assert.Equal(money - 25000, Session.Number(s.Show("genelbilgiler", "toplam_para")));
        // Income gains 1% from the tax and then loses 10%. For example, 100000 becomes 101000 and
        // then 90900, with integer division.
        int taxed = income + income / 100;
        Assert.Equal(taxed - taxed * 10 / 100, genelbilgiler.instance.abgelir);

        // The festival costs one Kasam (15 to 14) and raises satisfaction to 100. After a refresh,
        // the income is the taxed value without the 10% cut.
        o += s.Run("click Tiklamaa.Madenleri_Ac", "click madenler.Tab_Altin", "click madenler.Festival_Duzenle");
        Assert.Equal(100, Me.ulusun_halk_memnuniyet_yuzde);
        Assert.Equal(14, PlayerPrefs.GetInt("Kasam"));
        Assert.Equal("\"100\"", s.Show("memnuniyet", "halk_memnuniyet_text"));
        o += s.Run("click genelbilgiler.Guncelle");
        Assert.Equal(taxed, genelbilgiler.instance.abgelir);

        money = Me.ulus_money;
        // Two hotel upgrades cost 5000 and then 10000 and raise the shown point total to 10.
        o += s.Run("click genelbilgiler.Turizm_Panelini_Ac", "click genelbilgiler.Upgrade_Otel", "click genelbilgiler.Upgrade_Otel");
        Assert.Equal(2, genelbilgiler.instance.OtelSeviye);
        Assert.Equal(money - 5000 - 10000, Me.ulus_money);
        Assert.Equal("\"10\"", s.Show("genelbilgiler", "textToplamPuan"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G13_FestivalNeedsMoney()
    {
        var s = Session.NewGame("Turkey");
        s.Run("click Tiklamaa.Halk_Memnuniyet_Bilgi_Ac");
        // Below 400000 money the festival button on this panel is disabled.
        Assert.True(Me.ulus_money < 400000);
        Assert.Equal("disabled", s.Show("Tiklamaa", "b_festival"));
    }

    [Fact]
    public void G20_BonusCardForDiamonds()
    {
        var s = Session.NewGame("Turkey");
        Me.ulusun_elmas_sayisi = 100; // as won in battles
        var b = GameObject.Find("Turkey").GetComponent<bolge>();
        // Adds money and all eight of Turkey's unit counts as a long, so the sum cannot overflow
        // an int.
        long Stock() => (long)Me.ulus_money + b.GetComponent<piyade>().bolgenin_piyade_sayisi + b.GetComponent<tank>().bolgenin_tank_sayisi
            + b.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + b.GetComponent<helikopter>().bolgenin_helikopter_sayisi
            + b.GetComponent<jet>().bolgenin_jet_sayisi + b.GetComponent<antiTank>().bolgenin_antiTanksayisi
            + b.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi + b.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi;
        long before = Stock();
        string o = s.Run("click panelBonus.Bonus_Al_Tiklandi");
        // 100 diamonds enable card 1, but card 2 stays disabled.
        Assert.Equal("enabled", s.Show("panelBonus", "cardButton1"));
        Assert.Equal("disabled", s.Show("panelBonus", "cardButton2"));
        o += s.Run("click panelBonus.Grup1_Tiklandi", "wait 2", "click panelBonus.Random_Country_Group1", "wait 2");
        // Group 1 costs 80 diamonds, 100 to 20. The random country is Turkey, so its total stock
        // must grow.
        Assert.Equal(20, Me.ulusun_elmas_sayisi);
        Assert.Equal("\"20\"", s.Show("Elmas", "elmas_sayisi_text"));
        Assert.Equal("\"Turkey\"", s.Show("panelBonus", "ulkeAdi1"));
        Assert.True(Stock() > before);
        o += s.Run("click panelBonus.Close_Bonus");
        Assert.Equal("inactive", s.Show("panelBonus", "p_bonus_al"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G20_DiamondsWonInBattleAreShownAfterTheTurn()
    {
        var s = Session.NewGame("Turkey", "set Menu.toggleButton_sandbox 1");
        // Builds a warhead, strikes Greece and ends the turn. Greece is then owned by the player,
        // and the diamonds won appear in the counter.
        string o = DiplomacyTests.BuildWarhead(s) + DiplomacyTests.Strike(s, "Greece") + s.Turn();
        Assert.Equal(Me, Session.Nation("Greece"));
        Assert.True(Me.ulusun_elmas_sayisi > 0);
        Assert.Equal("\"" + Me.ulusun_elmas_sayisi + "\"", s.Show("Elmas", "elmas_sayisi_text"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G20_CardsNeedDiamonds()
    {
        var s = Session.NewGame("Turkey");
        s.Run("click panelBonus.Bonus_Al_Tiklandi");
        // With 0 diamonds, card 1 is disabled.
        Assert.Equal(0, Me.ulusun_elmas_sayisi);
        Assert.Equal("disabled", s.Show("panelBonus", "cardButton1"));
    }
}
