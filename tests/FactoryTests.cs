// Job G10: the weapons factory (fabrika with silahFabrikasi).
using UnityEngine;
using Xunit;

public class FactoryTests
{
    /// <summary>
    /// Starts a game as Turkey and opens the factory main page. With sandbox true the sandbox
    /// toggle is set first. The build tests use sandbox because G10_BuildNeedsMoney asserts that a
    /// normal start has less than the 300000 build cost.
    /// </summary>
    static Session NewGame(bool sandbox)
    {
        var s = Session.NewGame("Turkey", sandbox ? new[] { "set Menu.toggleButton_sandbox true" } : new string[0]);
        s.Run("click fabrika.Fabrika_Ana_Sayfa_Ac");
        return s;
    }

    [Fact]
    public void G10_BuildUpgradeSendAndSell()
    {
        var s = NewGame(true);
        var sf = silahFabrikasi.instance;
        ulus ben = Tercihler.Kendi_ulusum;
        // Money and infantry are captured before building, so the later checks compare changes
        // against these values.
        int money = ben.ulus_money, troops = Session.Piyade("Turkey");
        Assert.Equal("enabled", s.Show("fabrika", "fabrika_kur"));
        // Without a factory only the build page shows.
        Assert.Equal("inactive", s.Show("fabrika", "p_fabrika_tab"));

        // Builds level 1 and sends its stock to the capital. The output of each Run is added to o,
        // so the single "error" check at the end covers every step.
        string o = s.Run("click fabrika.Fabrika_Kur", "click fabrika.Tab_Envanter", "click fabrika.Orduyu_Baskente_Gonder");
        Assert.Equal(1, sf.sfSeviye);
        Assert.Equal(money - 300000, ben.ulus_money);
        // The level 1 stock, sf_sg_piyadeSayisi[1], is added to Turkey's infantry. All three stock
        // counters must then be 0.
        Assert.Equal(troops + sf.sf_sg_piyadeSayisi[1], Session.Piyade("Turkey"));
        Assert.Equal(0, sf.fabrika_mevcut_piyade + sf.fabrika_mevcut_tank + sf.fabrika_mevcut_jet);

        // Upgrading refills the stock with the level 2 amount. That amount must be larger than
        // level 1, so the running sum of infantry shows that a second delivery took place.
        s.Run("click fabrika.Tab_Upgrade", "click fabrika.Upgrade_Et");
        Assert.Equal(2, sf.sfSeviye);
        Assert.Equal(sf.sf_sg_piyadeSayisi[2], sf.fabrika_mevcut_piyade);
        Assert.True(sf.sf_sg_piyadeSayisi[2] > sf.sf_sg_piyadeSayisi[1]);
        o += s.Run("click fabrika.Tab_Envanter", "click fabrika.Orduyu_Esit_Dagit");
        // Even distribution also delivers the whole stock, for example troops + level1 + level2
        // after both sends.
        Assert.Equal(troops + sf.sf_sg_piyadeSayisi[1] + sf.sf_sg_piyadeSayisi[2], Session.Piyade("Turkey"));
        Assert.Equal(0, sf.fabrika_mevcut_piyade);

        o += s.Run("click fabrika.Tab_Upgrade", "click fabrika.Upgrade_Et", "click fabrika.Tab_Sell");
        // The dropdown's shown value is quoted. The text between the first pair of quotes is the
        // buyer's region name, which is also its GameObject name.
        string buyer = s.Show("fabrika", "dropdown").Split('"')[1];
        bolge hedef = GameObject.Find(buyer).GetComponent<bolge>();
        // Both nations' money is captured before the sale. The price read from the UI must be
        // positive, otherwise the money checks below would pass without anything moving.
        int before = Session.Piyade(buyer), price = int.Parse(s.Show("fabrika", "satis_fiyati")), mine = ben.ulus_money, theirs = hedef.bolgenin_ulusu.ulus_money;
        Assert.True(price > 0);
        o += s.Run("click fabrika.Sell_Ordu");
        // The buyer region gains the level 3 stock, and the price moves from the buyer's nation to
        // the player's.
        Assert.Equal(before + sf.sf_sg_piyadeSayisi[3], Session.Piyade(buyer));
        Assert.Equal(mine + price, ben.ulus_money);
        Assert.Equal(theirs - price, hedef.bolgenin_ulusu.ulus_money);
        Assert.Equal(0, sf.fabrika_mevcut_piyade);
        // Once the stock is sold there is nothing left to sell, so the sell tab button is
        // disabled.
        Assert.Equal("disabled", s.Show("fabrika", "tab_button_sell"));
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G10_BuildNeedsMoney()
    {
        var s = NewGame(false);
        Assert.True(Tercihler.Kendi_ulusum.ulus_money < 300000);
        Assert.Equal("disabled", s.Show("fabrika", "fabrika_kur"));
        Assert.Equal(0, silahFabrikasi.instance.sfSeviye);
    }

    [Fact]
    public void G10_BuiltLevelStockStaysUntilSent()
    {
        var s = NewGame(true);
        // Moving to the upgrade tab and back must not use up the level 1 stock. It still equals
        // sf_sg_piyadeSayisi[1], and sending stays enabled.
        s.Run("click fabrika.Fabrika_Kur", "click fabrika.Tab_Upgrade", "click fabrika.Back_to_Tab_Menu", "click fabrika.Tab_Envanter");
        Assert.Equal(silahFabrikasi.instance.sf_sg_piyadeSayisi[1], silahFabrikasi.instance.fabrika_mevcut_piyade);
        Assert.Equal("enabled", s.Show("fabrika", "send_to_capital"));
    }
}
