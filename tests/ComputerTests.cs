// Jobs G15 (offers from computer nations), G16 (grants from a computer ally) and the computer's
// part of G21 (computer nations attack each other at the turn).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts a game through Session, lets the computer nations act over one or more turns,
/// and then checks the game's own objects and the panels that Session.Show reports. It also
/// requires that no command's output contains "error".
/// </summary>
public class ComputerTests
{
    /// <summary>
    /// Gives row i of the incoming-diplomacy panel. Offer reads the row's children by position:
    /// child 2 holds the offering nation's name, and child 0 or 1 must be active according to the
    /// kind of offer.
    /// </summary>
    static Transform Row(int i) => diplomasiCevapla.instance.panels[i].transform;

    // The player asks for a ceasefire, or for friendship; at the turn the nation answers with its
    // offer (type 1 or 0), which the player opens and accepts.
    static string Offer(Session s, string region, string ask, int child)
    {
        // The order matters. The region is selected, the request is sent, and the turn is ended so
        // that the nation can answer; only then is the incoming-diplomacy list opened.
        string o = s.Run("map " + region, "click Tiklamaa." + ask) + s.Turn() + s.Run("click Tiklamaa.My_Diplomasiler");
        Assert.Equal("active", s.Show("panelControl", "p_my_diplomasi_cevap"));
        Assert.True(Row(0).GetChild(child).gameObject.activeSelf);
        // Child 3 of the second row must be inactive, so the test expects only the first row to be
        // filled.
        Assert.False(Row(1).GetChild(3).gameObject.activeSelf);
        Assert.Equal(region, Row(0).GetChild(2).GetComponent<Text>().text);
        // Accepts row 0 and closes the panel. The output of every command is returned so that the
        // caller can look for "error".
        return o + s.Run("click diplomasiCevapla.Kabul_Et 0", "click diplomasiCevapla.Close");
    }

    [Fact]
    public void G21_ComputerNationsFightEachOther()
    {
        var s = Session.NewGame("Turkey");
        ulus ben = Tercihler.Kendi_ulusum;
        // Records each region's owner before any turn, so that changes made by the computer can be
        // found afterwards.
        var sahip = Tercihler.butun_bolgeler.ToDictionary(b => b, b => b.bolgenin_ulusu);
        string o = "";
        for (int i = 0; i < 4; i++) o += s.Turn();

        // First throws unless some attack in the news has a computer attacker and a target that
        // the player did not own at the start. This is the main check that computers fought each
        // other.
        Haber h = Haberler.instance.haberler.First(x => x.Kim.bolgenin_ulusu != ben && sahip[x.Nereye] != ben);
        // At least one region that the player did not start with must now have a different owner.
        Assert.Contains(Tercihler.butun_bolgeler, b => b.bolgenin_ulusu != sahip[b] && sahip[b] != ben);
        // Result -1 is also the value that DiplomacyTests expects after the player declares war.
        // Here it must come from a nation other than the player.
        Assert.Contains(Haberler.instance.haberler_diplomasi, d => d.Kim != ben && d.Diplomasi_Sonuc == -1);

        // The index is taken from the news list because the panel's sonuc_ rows are expected to
        // follow the same order.
        int i0 = Haberler.instance.haberler.IndexOf(h);
        o += s.Run("click Tiklamaa.Haberler_Tiklandi", "click panelNews.War_Genel");
        var row = GameObject.Find("p_news").GetComponent<panelNews>().sonuc_[i0].transform;
        Assert.Equal(h.Kim.name, row.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(h.Nereye.name, row.GetChild(1).GetComponent<Text>().text);
        // Column 3 reads "Successful" when Sefer_Sonuc is 1 and "Lost" for any other value.
        Assert.Equal(h.Sefer_Sonuc == 1 ? "Successful" : "Lost", row.GetChild(3).GetComponent<Text>().text);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G15_OffersAccepted()
    {
        var s = Session.NewGame("Turkey");
        ulus ben = Tercihler.Kendi_ulusum, japan = Session.Nation("Japan");
        string o = s.Run("map Japan");
        // Show returns space-separated state words, and only the first one is checked here.
        Assert.Equal("enabled", s.Show("CountrySelector", "ateskes").Split(' ')[0]);
        Assert.Empty(GelenDiplomasiler.instance.gelendiplomasi_listesi);

        o += Offer(s, "Japan", "Ateskes_Teklif_Et", 1);
        Assert.Equal(Diplomacy_Durum.Ateskes, ben.Iliski_Kontrol(japan));
        Assert.Equal(Diplomacy_Durum.Ateskes, japan.Iliski_Kontrol(ben));
        // Accepting the offer creates exactly one ceasefire, and its counter starts at 3.
        Assert.Equal(3, Ateskesler.instance.ateskes_listesi.Single().AteskesSay);
        Assert.Empty(GelenDiplomasiler.instance.gelendiplomasi_listesi);

        // A friendship request only makes sense after the ceasefire. Its offer marks child 0 of
        // the row instead of child 1.
        o += Offer(s, "Japan", "Dostluk_istegi_yolla", 0);
        Assert.Equal(Diplomacy_Durum.Baris, ben.Iliski_Kontrol(japan));
        Assert.Equal(Diplomacy_Durum.Baris, japan.Iliski_Kontrol(ben));
        Assert.Contains(japan, ben.dostlar);
        Assert.Contains(ben, japan.dostlar);
        // When the two nations reach peace, the ceasefire entry is removed.
        Assert.Empty(Ateskesler.instance.ateskes_listesi);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G15_OfferRefusedAndThenNoMore()
    {
        var s = Session.NewGame("Turkey");
        ulus ben = Tercihler.Kendi_ulusum, iceland = Session.Nation("Iceland");
        // Offer cannot be used here because the offer is refused rather than accepted.
        string o = s.Run("map Iceland", "click Tiklamaa.Ateskes_Teklif_Et") + s.Turn();
        o += s.Run("click Tiklamaa.My_Diplomasiler", "click diplomasiCevapla.Red_Et 0");
        Assert.Empty(GelenDiplomasiler.instance.gelendiplomasi_listesi);
        Assert.False(Row(0).GetChild(1).gameObject.activeSelf);
        // Refusing lowers Iceland's score toward the player to eksi1, while the relation stays
        // Yok.
        Assert.Equal(Diplomacy_Puan.eksi1, iceland.Iliski_Kontrol_Puan(ben));
        Assert.Equal(Diplomacy_Durum.Yok, ben.Iliski_Kontrol(iceland));

        // Asked again, Iceland (now below notr) drops the request without an offer.
        o += s.Run("click diplomasiCevapla.Close", "map Iceland");
        Assert.Equal("enabled", s.Show("CountrySelector", "ateskes").Split(' ')[0]);
        o += s.Run("click Tiklamaa.Ateskes_Teklif_Et") + s.Turn();
        // After the second request and its turn, no offer arrives and Iceland is no longer listed
        // among the ceasefire requests.
        Assert.Empty(GelenDiplomasiler.instance.gelendiplomasi_listesi);
        Assert.Empty(ben.ateskes_teklif_edilenler);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void G16_GrantFromAnAlly()
    {
        var s = Session.NewGame("Turkey");
        ulus ben = Tercihler.Kendi_ulusum, japan = Session.Nation("Japan");
        // A ceasefire followed by friendship makes Japan an ally, which is what allows it to send
        // grants.
        string o = Offer(s, "Japan", "Ateskes_Teklif_Et", 1) + Offer(s, "Japan", "Dostluk_istegi_yolla", 0);
        // Japan's regions' income comes first, then a tenth of its money is sent.
        int jm = japan.ulus_money + japan.ulusun_bolgeleri.Sum(b => b.bolge_geliri);
        o += s.Turn();
        Hibe h = Hibeler.instance.hibe_listesi.Single();
        Assert.Equal(japan, h.Kim);
        // The grant is a tenth of Japan's money, rounded down by integer division. For example, jm
        // 1,234,567 gives 123,456.
        Assert.Equal(jm / 10, h.HibeMiktari);
        Assert.Equal("inactive", s.Show("panelControl", "p_hibe"));

        // The grants button shows from step 7.
        while (s.Show("Siralama", "text_step") != "\"7\"") o += s.Turn();
        Assert.Equal("active", s.Show("panelControl", "p_hibe"));
        // Only one grant is held after the extra turns.
        Assert.Single(Hibeler.instance.hibe_listesi);
        o += s.Run("click Tiklamaa.Hibeleri_Topla", "click benimHibelerim.Hibeler_Ac");
        // The list of granting nations is padded with two spaces on each side.
        Assert.Equal("\"  Japan  \"", s.Show("benimHibelerim", "text_ulkeler"));
        int money = ben.ulus_money, grant = h.HibeMiktari;
        jm = japan.ulus_money;

        // Collected and shared: a tenth of the money goes to the one ally; the score rises a step.
        o += s.Run("click benimHibelerim.Hibeleri_Topla_Gonder");
        // Example: with money 1,000,000 and a grant of 100,000, the share is 110,000, so the
        // player ends with 990,000. Japan is charged the grant only now, when it is collected, and
        // it receives the share.
        int share = (money + grant) / 10;
        Assert.Equal(money + grant - share, ben.ulus_money);
        Assert.Equal(jm - grant + share, japan.ulus_money);
        Assert.Equal(Diplomacy_Puan.arti1, ben.Iliski_Kontrol_Puan(japan));
        Assert.Equal(Diplomacy_Puan.arti1, japan.Iliski_Kontrol_Puan(ben));
        // Sharing the grant resets Japan's count of turns without receiving a grant.
        Assert.Equal(0, japan.ulusun_hibe_almadigi_el_sayisi);
        Assert.Empty(Hibeler.instance.hibe_listesi);

        // The next grant is kept whole: the score falls back a step and Japan counts a turn.
        o += s.Turn();
        money = ben.ulus_money;
        grant = Hibeler.instance.hibe_listesi.Single().HibeMiktari;
        // Hibeleri_Topla collects the grant without sharing it, unlike Hibeleri_Topla_Gonder.
        o += s.Run("click Tiklamaa.Hibeleri_Topla", "click benimHibelerim.Hibeler_Ac", "click benimHibelerim.Hibeleri_Topla");
        Assert.Equal(money + grant, ben.ulus_money);
        // Japan's score toward the player drops from arti1 back to notr.
        Assert.Equal(Diplomacy_Puan.notr, japan.Iliski_Kontrol_Puan(ben));
        Assert.Equal(1, japan.ulusun_hibe_almadigi_el_sayisi);
        Assert.DoesNotContain("error", o);
    }
}
