/*
 * Unity panel that lets the player pay a selected nation to go to war with one of the player's own
 * enemies. Savasa_Cagri_Tiklandi finds the owner of the last selected region and fills up to four
 * rows with qualifying enemies and their prices. It keeps those prices as strings in three
 * parallel lists, and Buton_Kontrolu then enables only the rows the player can afford. A row
 * button calls Savas_Ilan_Ettir, which puts both nations at war, moves the resources and closes
 * the panel. Close hides every row and resets the row count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class savasaCagri : MonoBehaviour {
    /// <summary>
    /// Set only by the first Awake; a later instance leaves it pointing at the first one.
    /// </summary>
    public static savasaCagri instance;

    public Text t_secilen_ulus;
    /// <summary>
    /// The row arrays run in step by index, and Hepsini_Kapat expects each one to hold at least
    /// four entries.
    /// </summary>
    public Text[] targets;
    public Text[] moneys;
    public Text[] grains;
    public Text[] petrols;
    public GameObject[] buttons;

    private ulus secilen_ulus;
    private bool savastaOlduklarim;
    /// <summary>
    /// max is the last allowed row index, not a count: with max at 3 the fill loop can fill rows 0
    /// to 3, which is four rows.
    /// </summary>
    private int max;
    private int kacOldu;
    /// <summary>
    /// Parallel lists: entry i holds row i's money, grain and oil price as decimal strings, which
    /// Buton_Kontrolu and Savas_Ilan_Ettir parse back.
    /// </summary>
    private List<string> para_listesi;
    private List<string> tahil_listesi;
    private List<string> petrol_listesi;
    private int fiyat;
    private int tahil_m;
    private int petrol_m;

    private void Awake() {
        if (instance == null) {
            instance = this;
        }
    }

    private void Start() {
    }

    public void Savasa_Cagri_Tiklandi() {
        savastaOlduklarim = false;
        max = 3;
        kacOldu = 0;
        para_listesi = new List<string>();
        tahil_listesi = new List<string>();
        petrol_listesi = new List<string>();

        // The region's GameObject name comes from PlayerPrefs, and that region's nation becomes
        // the one asked to fight.
        secilen_ulus = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        t_secilen_ulus.text = secilen_ulus.Isim;
        Savastamiyim();

        var kendiUlusum = Tercihler.Kendi_ulusum;
        if (savastaOlduklarim && kacOldu <= max && kendiUlusum.ulusun_dusmanlari.Count > 0) {
            for (int i = 0; i < kendiUlusum.ulusun_dusmanlari.Count && kacOldu <= max; i++) {
                var dusman = kendiUlusum.ulusun_dusmanlari[i];
                // The selected nation is never offered as a target against itself.
                if (dusman == secilen_ulus) {
                    continue;
                }

                // Only enemies whose relation with the selected nation is Baris or Yok are listed;
                // any other status skips them.
                Diplomacy_Durum durum = dusman.Iliski_Kontrol(secilen_ulus);
                if (durum != Diplomacy_Durum.Baris && durum != Diplomacy_Durum.Yok) {
                    continue;
                }

                // kacOldu counts the rows filled so far, so it is also the next free row index.
                int sira = kacOldu;
                targets[sira].gameObject.SetActive(true);
                moneys[sira].gameObject.SetActive(true);
                grains[sira].gameObject.SetActive(true);
                petrols[sira].gameObject.SetActive(true);
                buttons[sira].SetActive(true);

                // A weaker target uses lower multipliers: 3, 4 and 6 instead of 6, 6 and 8.
                bool dusmanDahaZayif = dusman.Guc < secilen_ulus.Guc;
                targets[sira].text = dusman.Isim;

                // The money price is the sum of all the player's region incomes times 3 or 6;
                // incomes of 200 and 300 against a weaker enemy give 500 × 3 = 1500.
                fiyat = 0;
                foreach (bolge bolgem in kendiUlusum.ulusun_bolgeleri) {
                    fiyat += bolgem.bolge_geliri;
                }
                fiyat *= dusmanDahaZayif ? 3 : 6;
                moneys[sira].text = "$ " + ExtensionMethod.formatStringWithDot(fiyat.ToString());
                para_listesi.Add(fiyat.ToString());

                // The grain and oil prices scale the production fields: a production of 100 gives
                // 400 or 600 grain and 600 or 800 oil.
                tahil_m = kendiUlusum.ulusun_tahil_uretim_miktari * (dusmanDahaZayif ? 4 : 6);
                grains[sira].text = ExtensionMethod.formatStringWithDot(tahil_m.ToString());
                tahil_listesi.Add(tahil_m.ToString());

                petrol_m = kendiUlusum.ulusun_petrol_uretim_miktari * (dusmanDahaZayif ? 6 : 8);
                petrols[sira].text = ExtensionMethod.formatStringWithDot(petrol_m.ToString());
                petrol_listesi.Add(petrol_m.ToString());

                kacOldu++;
            }
        }
        // This runs even when no row was filled; with kacOldu at 0 it does nothing.
        Buton_Kontrolu();
    }

    private void Buton_Kontrolu() {
        var kendiUlusum = Tercihler.Kendi_ulusum;
        // Only the kacOldu filled rows are checked; hidden rows keep their previous interactable
        // state.
        for (int i = 0; i < kacOldu; i++) {
            int para = Convert.ToInt32(para_listesi[i]);
            int tahilMiktari = Convert.ToInt32(tahil_listesi[i]);
            int petrolMiktari = Convert.ToInt32(petrol_listesi[i]);

            // A row is clickable only if the player holds at least each of its three prices; money
            // of 1000 against a price of 1500 disables it.
            buttons[i].GetComponent<Button>().interactable =
                kendiUlusum.ulus_money >= para &&
                kendiUlusum.ulusun_tahil_miktari >= tahilMiktari &&
                kendiUlusum.ulusun_petrol_miktari >= petrolMiktari;
        }
    }

    /// <summary>
    /// Each Button_*_Tiklandi handler stands for one fixed row and passes that row's index.
    /// </summary>
    public void Button_Sifir_Tiklandi() {
        Savas_Ilan_Ettir(0);
    }

    public void Button_Bir_Tiklandi() {
        Savas_Ilan_Ettir(1);
    }

    public void Button_Iki_Tiklandi() {
        Savas_Ilan_Ettir(2);
    }

    public void Button_Uc_Tiklandi() {
        Savas_Ilan_Ettir(3);
    }

    private void Savas_Ilan_Ettir(int sira) {
        // The row text names the nation object "ulus" plus the name (its capital may have another
        // owner). War and the enemy and friend lists are updated on both sides.
        ulus hedefUlus = GameObject.Find("ulus" + targets[sira].text).GetComponent<ulus>();

        // Each side records the relation through its own Iliski_Duzeltme call.
        secilen_ulus.Iliski_Duzeltme(hedefUlus, Diplomacy_Durum.Savas);
        hedefUlus.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Savas);

        // The Contains checks keep duplicates out of the enemy lists and skip the removal when the
        // two nations were not friends.
        if (!secilen_ulus.ulusun_dusmanlari.Contains(hedefUlus)) {
            secilen_ulus.ulusun_dusmanlari.Add(hedefUlus);
        }
        if (secilen_ulus.dostlar.Contains(hedefUlus)) {
            secilen_ulus.dostlar.Remove(hedefUlus);
        }
        if (!hedefUlus.ulusun_dusmanlari.Contains(secilen_ulus)) {
            hedefUlus.ulusun_dusmanlari.Add(secilen_ulus);
        }
        if (hedefUlus.dostlar.Contains(secilen_ulus)) {
            hedefUlus.dostlar.Remove(secilen_ulus);
        }

        // Prices come from the lists filled when the panel opened, so they reflect incomes at that
        // moment.
        int para = Convert.ToInt32(para_listesi[sira]);
        int tahilMiktari = Convert.ToInt32(tahil_listesi[sira]);
        int petrolMiktari = Convert.ToInt32(petrol_listesi[sira]);

        var kendiUlusum = Tercihler.Kendi_ulusum;

        // The selected nation gains exactly the price. If the player's balance goes negative it is
        // set to 1000, so 800 − 1500 = −700 becomes 1000.
        secilen_ulus.ulus_money += para;
        kendiUlusum.ulus_money -= para;
        if (kendiUlusum.ulus_money < 0) {
            kendiUlusum.ulus_money = 1000;
        }
        panelMoney.Parayi_Guncelle();

        secilen_ulus.ulusun_tahil_miktari += tahilMiktari;
        kendiUlusum.ulusun_tahil_miktari -= tahilMiktari;
        if (kendiUlusum.ulusun_tahil_miktari < 0) {
            kendiUlusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        secilen_ulus.ulusun_petrol_miktari += petrolMiktari;
        kendiUlusum.ulusun_petrol_miktari -= petrolMiktari;
        if (kendiUlusum.ulusun_petrol_miktari < 0) {
            // Oil is reset to 50 rather than 1000.
            kendiUlusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        // Close clears the rows, so the panel starts empty the next time it opens.
        Close();
    }

    /// <summary>
    /// Always covers a fixed four rows, whatever kacOldu holds, so every row is hidden and its text
    /// is cleared.
    /// </summary>
    private void Hepsini_Kapat() {
        for (int i = 0; i < 4; i++) {
            buttons[i].SetActive(false);
            targets[i].gameObject.SetActive(false);
            moneys[i].gameObject.SetActive(false);
            grains[i].gameObject.SetActive(false);
            petrols[i].gameObject.SetActive(false);
            targets[i].text = string.Empty;
            moneys[i].text = string.Empty;
            grains[i].text = string.Empty;
            petrols[i].text = string.Empty;
        }
        kacOldu = 0;
        savastaOlduklarim = false;
    }

    private void Savastamiyim() {
        // This only tests that the player has any enemy; the fill loop decides which enemies
        // qualify.
        savastaOlduklarim = Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count > 0;
    }

    public void Close() {
        // The rows are cleared before the panel GameObject is deactivated.
        Hepsini_Kapat();
        gameObject.SetActive(false);
    }
}
