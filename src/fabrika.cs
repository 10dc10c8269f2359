/*
 * Drives the weapons factory screens: build, inventory, upgrade and sell. All of them read and
 * write the shared silahFabrikasi.instance state and the player's nation in Tercihler. The level
 * sfSeviye indexes per-level unit tables, and building or upgrading adds that level's counts to
 * the stored stock and sets seviyede_asker_kaldimi. Sending or selling the stock clears that flag.
 * Prices are computed when a panel opens (Upgrade_Getir, Sell_Getir) and are kept in fields that
 * the matching button methods spend, so a panel has to be opened before its action runs. Each
 * action ends in Back_to_Tab_Menu, which re-derives the tab button states.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class fabrika : MonoBehaviour
{
    public GameObject p_fabrika_acilis, p_fabrika_kurma, p_fabrika_tab, p_envanter, p_upgrade, p_sell;
    public Text text_piyade, text_tank, text_fatar, text_helicopter, text_jet;
    public Button send_to_capital, send_to_esit;
    public GameObject dropdown2;
    /// <summary>
    /// Name picked in the send dropdown, resolved to bolge_2 through GameObject.Find.
    /// </summary>
    string secilen_bolge2;
    bolge bolge_2;
    /// <summary>
    /// The player's region names, rebuilt each time the inventory opens and used to fill dropdown2.
    /// </summary>
    List<string> bolge_list;

    public Text text_now, text_next, text_cost,
        text_next_piyade, text_next_tank, text_next_fatar, text_next_helikopter, text_next_jet;

    public Button tab_upgrade_button, upgrade_Button;
    /// <summary>
    /// Set by Upgrade_Getir and spent by Upgrade_Et. It keeps its last value until the upgrade
    /// panel is opened again.
    /// </summary>
    private int upgrade_fiyati;

    public GameObject dropdown;
    List<string> ulus_secim_list;
    List<ulus> tum_uluslar;
    /// <summary>
    /// Computed in Sell_Getir. It is used first to filter buyers by money and then as the amount
    /// that Sell_Ordu moves between nations.
    /// </summary>
    public int satis_fiyati;
    /// <summary>
    /// Cap on how many buyer nations are listed, drawn again each time the sell panel opens.
    /// </summary>
    int random_ulus_sayisi;
    public Text satis_cost;
    string secilen_bolge;
    bolge bolge_;

    public Button tab_button_sell, sell_button;

    public Button fabrika_kur;
    /// <summary>
    /// Copy of silahFabrikasi.instance.sfSeviye, refreshed by the methods that use it. Level 0
    /// routes the opening page to the build panel.
    /// </summary>
    public int fabrika_seviye;
    void Start()
    {
        ulus_secim_list = new List<string>();
        bolge_list = new List<string>();

        tum_uluslar = new List<ulus>();
    }

    /// <summary>
    /// Switches the game mode to the factory, then shows either the build panel (level 0) or the
    /// tab panel (any higher level).
    /// </summary>
    public void Fabrika_Ana_Sayfa_Ac()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Fabrika;

        fabrika_seviye = silahFabrikasi.instance.sfSeviye;
        if (fabrika_seviye == 0)
        {
            p_fabrika_kurma.SetActive(true);

            // The build button is enabled only when the player has at least 300000, the amount
            // Fabrika_Kur subtracts. Fabrika_Kur does not check money again.
            if (Tercihler.Kendi_ulusum.ulus_money >= 300000)
            {
                fabrika_kur.interactable = true;
            }
            else { fabrika_kur.interactable = false; }
        }
        else
        {
            p_fabrika_tab.SetActive(true);
            #region silah_fabrikasi
            // Upgrading stops at level 199, matching the cap in Upgrade_Et. Upgrade_Getir reads
            // table index level + 1, so the tables need an entry one past the highest level from
            // which the tab stays enabled.
            if (silahFabrikasi.instance.sfSeviye < 199)
            {
                tab_upgrade_button.interactable = true;
            }
            else { tab_upgrade_button.interactable = false; }

            // Selling is offered only while the current level's produced stock has not yet been
            // sent or sold.
            if (silahFabrikasi.instance.seviyede_asker_kaldimi)
            {
                tab_button_sell.interactable = true;
            }
            else { tab_button_sell.interactable = false; }
            #endregion
        }
    }

    /// <summary>
    /// Increments the level (0 to 1 from the build panel), charges 300000 and adds that level's
    /// table entries to the stock.
    /// </summary>
    public void Fabrika_Kur()
    {
        silahFabrikasi.instance.sfSeviye = silahFabrikasi.instance.sfSeviye + 1;
        fabrika_seviye = silahFabrikasi.instance.sfSeviye;

        p_fabrika_kurma.SetActive(false);

        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money - 300000;
        panelMoney.Parayi_Guncelle();
        // The stock grows with +=, so anything left unsent is kept and the new level's output is
        // added on top.
        silahFabrikasi.instance.fabrika_mevcut_piyade += silahFabrikasi.instance.sf_sg_piyadeSayisi[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_tank += silahFabrikasi.instance.sf_sg_tankSayis[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_fatar += silahFabrikasi.instance.sf_sg_fatarSayis[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_helikopter += silahFabrikasi.instance.sf_sg_helikopterSayis[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_jet += silahFabrikasi.instance.sf_sg_jetSayis[fabrika_seviye];
        silahFabrikasi.instance.seviyede_asker_kaldimi = true;

        Back_to_Tab_Menu();
    }


    /// <summary>
    /// Each Tab_ method hides the tab panel, shows exactly one sub-panel and then fills it.
    /// </summary>
    public void Tab_Envanter()
    {
        p_fabrika_tab.SetActive(false);
        p_envanter.SetActive(true);
        p_sell.SetActive(false);
        p_upgrade.SetActive(false);

        Envanteri_Getir();
    }

    public void Tab_Upgrade()
    {
        p_fabrika_tab.SetActive(false);
        p_envanter.SetActive(false);
        p_sell.SetActive(false);
        p_upgrade.SetActive(true);

        Upgrade_Getir();
    }

    public void Tab_Sell()
    {
        p_fabrika_tab.SetActive(false);
        p_envanter.SetActive(false);
        p_sell.SetActive(true);
        p_upgrade.SetActive(false);
        // Cleared here because Satilabilecek_Ulkeler only appends; without this, names from
        // earlier openings would pile up and fill the cap.
        ulus_secim_list.Clear();
        Sell_Getir();
    }

    /// <summary>
    /// Sets the send buttons, fills dropdown2 with the player's region names and shows the
    /// formatted stock counts.
    /// </summary>
    private void Envanteri_Getir()
    {
        if (silahFabrikasi.instance.fabrika_mevcut_piyade == 0 &&
            silahFabrikasi.instance.fabrika_mevcut_tank == 0 &&
            silahFabrikasi.instance.fabrika_mevcut_fatar == 0 &&
            silahFabrikasi.instance.fabrika_mevcut_helikopter == 0 &&
            silahFabrikasi.instance.fabrika_mevcut_jet == 0)
        {
            send_to_capital.interactable = false;
            send_to_esit.interactable = false;
        }
        else
        {
            send_to_capital.interactable = true;
            send_to_esit.interactable = true;
        }

        // This check runs after the zero-stock check and overwrites both buttons, so the flag
        // alone decides their final state.
        if (silahFabrikasi.instance.seviyede_asker_kaldimi == false)
        {
            send_to_capital.interactable = false;
            send_to_esit.interactable = false;
        }
        else
        {
            send_to_capital.interactable = true;
            send_to_esit.interactable = true;
        }

        bolge_list.Clear();

        // Dropdown entries are GameObject names that Orduyu_Baskente_Gonder resolves with
        // GameObject.Find, so region object names need to be unique.
        foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
        {
            bolge_list.Add(b.gameObject.name);
        }

        dropdown2.GetComponent<Dropdown>().ClearOptions();
        dropdown2.GetComponent<Dropdown>().AddOptions(bolge_list);

        text_piyade.text = silahFabrikasi.instance.fabrika_mevcut_piyade.ToString().formatStringWithDot();
        text_tank.text = silahFabrikasi.instance.fabrika_mevcut_tank.ToString().formatStringWithDot();
        text_fatar.text = silahFabrikasi.instance.fabrika_mevcut_fatar.ToString().formatStringWithDot();
        text_helicopter.text = silahFabrikasi.instance.fabrika_mevcut_helikopter.ToString().formatStringWithDot();
        text_jet.text = silahFabrikasi.instance.fabrika_mevcut_jet.ToString().formatStringWithDot();
    }

    /// <summary>
    /// Moves the whole stock into the one region picked in dropdown2, which lists all of the
    /// player's regions.
    /// </summary>
    public void Orduyu_Baskente_Gonder()
    {
        // The selected option's text is the region's object name, and GameObject.Find only returns
        // active objects with that name.
        secilen_bolge2 = dropdown2.GetComponent<Dropdown>().options[dropdown2.GetComponent<Dropdown>().value].text;
        bolge_2 = GameObject.Find(secilen_bolge2).GetComponent<bolge>();

        // For each unit type the real count and the displayed count get the same amount, and the
        // region's Askeri_Gucleri_Kontrol_Et is called after each type.
        bolge_2.GetComponent<piyade>().bolgenin_piyade_sayisi += silahFabrikasi.instance.fabrika_mevcut_piyade;
        bolge_2.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += silahFabrikasi.instance.fabrika_mevcut_piyade;
        bolge_2.Askeri_Gucleri_Kontrol_Et();
        bolge_2.GetComponent<tank>().bolgenin_tank_sayisi += silahFabrikasi.instance.fabrika_mevcut_tank;
        bolge_2.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += silahFabrikasi.instance.fabrika_mevcut_tank;
        bolge_2.Askeri_Gucleri_Kontrol_Et();
        bolge_2.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += silahFabrikasi.instance.fabrika_mevcut_fatar;
        bolge_2.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += silahFabrikasi.instance.fabrika_mevcut_fatar;
        bolge_2.Askeri_Gucleri_Kontrol_Et();
        bolge_2.GetComponent<helikopter>().bolgenin_helikopter_sayisi += silahFabrikasi.instance.fabrika_mevcut_helikopter;
        bolge_2.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += silahFabrikasi.instance.fabrika_mevcut_helikopter;
        bolge_2.Askeri_Gucleri_Kontrol_Et();
        bolge_2.GetComponent<jet>().bolgenin_jet_sayisi += silahFabrikasi.instance.fabrika_mevcut_jet;
        bolge_2.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += silahFabrikasi.instance.fabrika_mevcut_jet;
        bolge_2.Askeri_Gucleri_Kontrol_Et();

        // Clearing the flag makes Back_to_Tab_Menu disable the sell tab and makes the next
        // inventory open disable both send buttons.
        silahFabrikasi.instance.seviyede_asker_kaldimi = false;
        silahFabrikasi.instance.Asker_Kontrol();

        Back_to_Tab_Menu();
    }

    /// <summary>
    /// Splits the stock evenly over the player's regions using integer division and gives each
    /// type's remainder to the capital. Example: 103 piyade over 4 regions gives 25 to each region
    /// and 103 - 100 = 3 more to the capital, so the capital ends with 28 if it is in the list.
    /// </summary>
    public void Orduyu_Esit_Dagit()
    {
        // This count is the divisor below, so the player must own at least one region.
        int ulusun_bolge_sayisi = Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count;

        int base_piyade = silahFabrikasi.instance.fabrika_mevcut_piyade / ulusun_bolge_sayisi;
        int base_tank = silahFabrikasi.instance.fabrika_mevcut_tank / ulusun_bolge_sayisi;
        int base_fuzeAtar = silahFabrikasi.instance.fabrika_mevcut_fatar / ulusun_bolge_sayisi;
        int base_helikopter = silahFabrikasi.instance.fabrika_mevcut_helikopter / ulusun_bolge_sayisi;
        int base_jet = silahFabrikasi.instance.fabrika_mevcut_jet / ulusun_bolge_sayisi;

        int baskent_piyade = silahFabrikasi.instance.fabrika_mevcut_piyade - (base_piyade * ulusun_bolge_sayisi);
        int baskent_tank = silahFabrikasi.instance.fabrika_mevcut_tank - (base_tank * ulusun_bolge_sayisi);
        int baskent_fuzeAtar = silahFabrikasi.instance.fabrika_mevcut_fatar - (base_fuzeAtar * ulusun_bolge_sayisi);
        int baskent_helikopter = silahFabrikasi.instance.fabrika_mevcut_helikopter - (base_helikopter * ulusun_bolge_sayisi);
        int baskent_jet = silahFabrikasi.instance.fabrika_mevcut_jet - (base_jet * ulusun_bolge_sayisi);

        foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
        {
            b.GetComponent<piyade>().bolgenin_piyade_sayisi += base_piyade;
            b.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += base_piyade;
            b.Askeri_Gucleri_Kontrol_Et();
            b.GetComponent<tank>().bolgenin_tank_sayisi += base_tank;
            b.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += base_tank;
            b.Askeri_Gucleri_Kontrol_Et();
            b.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += base_fuzeAtar;
            b.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += base_fuzeAtar;
            b.Askeri_Gucleri_Kontrol_Et();
            b.GetComponent<helikopter>().bolgenin_helikopter_sayisi += base_helikopter;
            b.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += base_helikopter;
            b.Askeri_Gucleri_Kontrol_Et();
            b.GetComponent<jet>().bolgenin_jet_sayisi += base_jet;
            b.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += base_jet;
            b.Askeri_Gucleri_Kontrol_Et();
        }

        // Each remainder is smaller than the region count, and giving it to the capital means no
        // unit is lost to rounding.
        bolge baskent = Tercihler.Kendi_ulusum.ulusun_baskenti;

        baskent.GetComponent<piyade>().bolgenin_piyade_sayisi += baskent_piyade;
        baskent.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += baskent_piyade;
        baskent.Askeri_Gucleri_Kontrol_Et();
        baskent.GetComponent<tank>().bolgenin_tank_sayisi += baskent_tank;
        baskent.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += baskent_tank;
        baskent.Askeri_Gucleri_Kontrol_Et();
        baskent.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += baskent_fuzeAtar;
        baskent.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += baskent_fuzeAtar;
        baskent.Askeri_Gucleri_Kontrol_Et();
        baskent.GetComponent<helikopter>().bolgenin_helikopter_sayisi += baskent_helikopter;
        baskent.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += baskent_helikopter;
        baskent.Askeri_Gucleri_Kontrol_Et();
        baskent.GetComponent<jet>().bolgenin_jet_sayisi += baskent_jet;
        baskent.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += baskent_jet;
        baskent.Askeri_Gucleri_Kontrol_Et();

        silahFabrikasi.instance.seviyede_asker_kaldimi = false;
        silahFabrikasi.instance.Asker_Kontrol();

        Back_to_Tab_Menu();
    }

    /// <summary>
    /// Prices the next level and fills the upgrade panel. The price is ten times a weighted sum of
    /// the next-level table counts, with weights 2, 80, 70, 250 and 350 per unit type.
    /// </summary>
    private void Upgrade_Getir()
    {
        silahFabrikasi.instance.Asker_Kontrol();
        #region upgrade

        fabrika_seviye = silahFabrikasi.instance.sfSeviye;
        // Example: next-level entries 1000, 10, 10, 5 and 5 give (2000 + 800 + 700 + 1250 + 1750)
        // * 10 = 65000.
        upgrade_fiyati = ((silahFabrikasi.instance.sf_sg_piyadeSayisi[fabrika_seviye + 1] * 2) +
            (silahFabrikasi.instance.sf_sg_tankSayis[fabrika_seviye + 1] * 80) +
            (silahFabrikasi.instance.sf_sg_fatarSayis[fabrika_seviye + 1] * 70) +
            (silahFabrikasi.instance.sf_sg_helikopterSayis[fabrika_seviye + 1] * 250) +
            (silahFabrikasi.instance.sf_sg_jetSayis[fabrika_seviye + 1] * 350)) * 10;

        // The button reflects the money held when the panel opens, and Upgrade_Et handles any
        // later shortfall itself.
        if (Tercihler.Kendi_ulusum.ulus_money < upgrade_fiyati)
        {
            upgrade_Button.interactable = false;
        }
        else { upgrade_Button.interactable = true; }

        text_now.text = fabrika_seviye.ToString();
        text_next.text = (fabrika_seviye + 1).ToString();
        text_cost.text = "$ " + upgrade_fiyati.ToString().formatStringWithDot();

        text_next_piyade.text = silahFabrikasi.instance.sf_sg_piyadeSayisi[fabrika_seviye + 1].ToString().formatStringWithDot();
        text_next_tank.text = silahFabrikasi.instance.sf_sg_tankSayis[fabrika_seviye + 1].ToString().formatStringWithDot();
        text_next_fatar.text = silahFabrikasi.instance.sf_sg_fatarSayis[fabrika_seviye + 1].ToString().formatStringWithDot();
        text_next_helikopter.text = silahFabrikasi.instance.sf_sg_helikopterSayis[fabrika_seviye + 1].ToString().formatStringWithDot();
        text_next_jet.text = silahFabrikasi.instance.sf_sg_jetSayis[fabrika_seviye + 1].ToString().formatStringWithDot();

        #endregion
    }

    /// <summary>
    /// Charges the price last computed by Upgrade_Getir, raises the level up to 199 and adds the
    /// new level's table counts to the stock.
    /// </summary>
    public void Upgrade_Et()
    {
        // If money has dropped below the price since the panel opened, the balance is set to 0
        // instead of going negative.
        if (Tercihler.Kendi_ulusum.ulus_money >= upgrade_fiyati)
        {
            Tercihler.Kendi_ulusum.ulus_money -= upgrade_fiyati;
        }
        else
        {
            //yeteri kadar paran yok
            Tercihler.Kendi_ulusum.ulus_money = 0;
        }

        panelMoney.Parayi_Guncelle();

        // From level 198 the level rises to 199; at 199 it stays where it is.
        if (silahFabrikasi.instance.sfSeviye<=198)
        {
            silahFabrikasi.instance.sfSeviye = silahFabrikasi.instance.sfSeviye + 1;

        }

        // At the cap the flag is still set and the stock still gains the current level's counts
        // again.
        silahFabrikasi.instance.seviyede_asker_kaldimi = true;

        fabrika_seviye = silahFabrikasi.instance.sfSeviye;
        silahFabrikasi.instance.fabrika_mevcut_piyade += silahFabrikasi.instance.sf_sg_piyadeSayisi[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_tank += silahFabrikasi.instance.sf_sg_tankSayis[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_fatar += silahFabrikasi.instance.sf_sg_fatarSayis[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_helikopter += silahFabrikasi.instance.sf_sg_helikopterSayis[fabrika_seviye];
        silahFabrikasi.instance.fabrika_mevcut_jet += silahFabrikasi.instance.sf_sg_jetSayis[fabrika_seviye];

        Back_to_Tab_Menu();
    }

    /// <summary>
    /// Prices the stock for sale, lists the buyer nations and enables selling only when at least
    /// one nation qualifies.
    /// </summary>
    private void Sell_Getir()
    {
        // The price is the current piyade stock times 2.2, converted with rounding (1000 gives
        // 2200), plus the next level's table counts for the other types times 85, 75, 255 and 355.
        // Above level 199 the previous level's entries are used instead.
        if (fabrika_seviye <= 199)
        {
            satis_fiyati = (System.Convert.ToInt32(silahFabrikasi.instance.fabrika_mevcut_piyade * 2.2f))
                + silahFabrikasi.instance.sf_sg_tankSayis[fabrika_seviye + 1] * 85
                + silahFabrikasi.instance.sf_sg_fatarSayis[fabrika_seviye + 1] * 75
                + silahFabrikasi.instance.sf_sg_helikopterSayis[fabrika_seviye + 1] * 255
                + silahFabrikasi.instance.sf_sg_jetSayis[fabrika_seviye + 1] * 355;

            satis_cost.text = "$ " + satis_fiyati.ToString().formatStringWithDot();
        }
        else
        {
            satis_fiyati = (System.Convert.ToInt32(silahFabrikasi.instance.fabrika_mevcut_piyade * 2.2f))
                + silahFabrikasi.instance.sf_sg_tankSayis[fabrika_seviye - 1] * 85
                + silahFabrikasi.instance.sf_sg_fatarSayis[fabrika_seviye - 1] * 75
                + silahFabrikasi.instance.sf_sg_helikopterSayis[fabrika_seviye - 1] * 255
                + silahFabrikasi.instance.sf_sg_jetSayis[fabrika_seviye - 1] * 355;
            satis_cost.text = "$ " + satis_fiyati.ToString().formatStringWithDot();
        }

        // Runs after satis_fiyati is set, because the buyer filter compares each nation's money
        // with it.
        Satilabilecek_Ulkeler();

        if (ulus_secim_list.Count <= 0)
        {
            sell_button.interactable = false;
        }
        else { sell_button.interactable = true; }

        dropdown.GetComponent<Dropdown>().ClearOptions();
        dropdown.GetComponent<Dropdown>().AddOptions(ulus_secim_list);
    }

    /// <summary>
    /// Copies every nation into tum_uluslar and applies Shuffle to that copy, so the order of
    /// Tercihler.butun_uluslar is not touched.
    /// </summary>
    private void TumUluslariAl()
    {
        tum_uluslar.Clear();

        foreach (ulus u in Tercihler.butun_uluslar)
        {
            tum_uluslar.Add(u);
        }

        tum_uluslar.Shuffle();
    }
    /// <summary>
    /// A nation qualifies when it still has regions, is not the player, reports Baris or Yok toward
    /// the player and is reported the same way back, has more money than satis_fiyati and has not
    /// lost its capital. At most random_ulus_sayisi names are added.
    /// </summary>
    private void Satilabilecek_Ulkeler()
    {
        // Unity's integer Random.Range excludes the upper bound, so the cap ranges from 5 to 11.
        random_ulus_sayisi = Random.Range(5, 12);

        TumUluslariAl();

        foreach (ulus u in tum_uluslar)
        {
            if (u.ulusun_bolgeleri.Count > 0 && u != Tercihler.Kendi_ulusum)
            {
                if (u.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Baris ||
                u.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Yok)
                {
                    if (Tercihler.Kendi_ulusum.Iliski_Kontrol(u) == Diplomacy_Durum.Baris ||
                    Tercihler.Kendi_ulusum.Iliski_Kontrol(u) == Diplomacy_Durum.Yok)
                    {

                        if (u.ulus_money > satis_fiyati && u.ulus_baskenti_kaybettimi == false)
                        {
                            if (ulus_secim_list.Count < random_ulus_sayisi)
                            {
                                // The capital's object name is what the dropdown shows and what
                                // Sell_Ordu passes to GameObject.Find.
                                ulus_secim_list.Add(u.ulusun_baskenti.gameObject.name);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Delivers the whole stock to the chosen buyer's capital, moves satis_fiyati from that buyer
    /// to the player and retires the current level's stock.
    /// </summary>
    public void Sell_Ordu()
    {
        secilen_bolge = dropdown.GetComponent<Dropdown>().options[dropdown.GetComponent<Dropdown>().value].text;
        bolge_ = GameObject.Find(secilen_bolge).GetComponent<bolge>();

        bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += silahFabrikasi.instance.fabrika_mevcut_piyade;
        bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += silahFabrikasi.instance.fabrika_mevcut_piyade;
        bolge_.Askeri_Gucleri_Kontrol_Et();
        bolge_.GetComponent<tank>().bolgenin_tank_sayisi += silahFabrikasi.instance.fabrika_mevcut_tank;
        bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += silahFabrikasi.instance.fabrika_mevcut_tank;
        bolge_.Askeri_Gucleri_Kontrol_Et();
        bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += silahFabrikasi.instance.fabrika_mevcut_fatar;
        bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += silahFabrikasi.instance.fabrika_mevcut_fatar;
        bolge_.Askeri_Gucleri_Kontrol_Et();
        bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += silahFabrikasi.instance.fabrika_mevcut_helikopter;
        bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += silahFabrikasi.instance.fabrika_mevcut_helikopter;
        bolge_.Askeri_Gucleri_Kontrol_Et();
        bolge_.GetComponent<jet>().bolgenin_jet_sayisi += silahFabrikasi.instance.fabrika_mevcut_jet;
        bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += silahFabrikasi.instance.fabrika_mevcut_jet;
        bolge_.Askeri_Gucleri_Kontrol_Et();

        silahFabrikasi.instance.seviyede_asker_kaldimi = false;
        silahFabrikasi.instance.Asker_Kontrol();

        //bolgenin ulusunun parasını düş
        if (bolge_.bolgenin_ulusu.ulus_money >= satis_fiyati)
        {
            bolge_.bolgenin_ulusu.ulus_money -= satis_fiyati;
        }
        else { bolge_.bolgenin_ulusu.ulus_money = 1000; }

        // The player receives the full satis_fiyati in every case; a buyer who cannot cover it has
        // its money set to 1000 instead of being charged.
        Tercihler.Kendi_ulusum.ulus_money += satis_fiyati;
        panelMoney.Parayi_Guncelle();
        silahFabrikasi.instance.seviyede_asker_kaldimi = false;
        silahFabrikasi.instance.Asker_Kontrol();
        // Blanked because the stock this price described has now been delivered.
        satis_cost.text = string.Empty;
        Back_to_Tab_Menu();
    }
    /// <summary>
    /// Shows the tab panel, hides the sub-panels and re-derives the sell and upgrade tab states
    /// from the shared flag and level, using the same rules as Fabrika_Ana_Sayfa_Ac.
    /// </summary>
    public void Back_to_Tab_Menu()
    {
        p_fabrika_tab.SetActive(true);
        if (silahFabrikasi.instance.seviyede_asker_kaldimi == false)
        {
            tab_button_sell.interactable = false;
        }
        else { tab_button_sell.interactable = true; }

        if (silahFabrikasi.instance.sfSeviye < 199)
        {
            tab_upgrade_button.interactable = true;
        }
        else { tab_upgrade_button.interactable = false; }

        p_envanter.SetActive(false);
        p_sell.SetActive(false);
        p_upgrade.SetActive(false);
    }

    /// <summary>
    /// Hides every factory panel and sets the game mode back to Sınır, reversing the change made in
    /// Fabrika_Ana_Sayfa_Ac.
    /// </summary>
    public void Close() 
    {
        p_fabrika_tab.SetActive(false);
        p_fabrika_kurma.SetActive(false);
        p_envanter.SetActive(false);
        p_sell.SetActive(false);
        p_upgrade.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
}
