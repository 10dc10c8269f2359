/*
 * Prices and carries out ceasefire and peace deals between the player's nation,
 * Tercihler.Kendi_ulusum, and the nation owning the region whose name is stored under the
 * PlayerPrefs key "SonSecilenBolge". Opening the panel through Dusmanla_Anlasma_Tiklandi resolves
 * that nation and checks whether the two are hostile. It then computes resource and gold prices
 * into instance fields, shows them, and enables only the offers the player can afford. The four
 * button handlers read those same fields to change relations on both sides, then either move
 * money, grain and oil or spend the gold saved under "Kasam". Each handler ends in Close, which
 * zeroes the resource prices and hides the panel, so the opening method must run before any
 * handler and Close must run between two openings. ExtensionMethod formats the integer amounts
 * with dots between groups of three digits.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Unity component for the deal panel; its state lives in per-instance fields that are filled when
/// the panel opens and read by the button handlers.
/// </summary>
public class dusmanlaBaris : MonoBehaviour
{


    /// <summary>
    /// Set in Awake by the first instance to wake; later instances leave it pointing at that first
    /// one.
    /// </summary>
    public static dusmanlaBaris instance;

    public Text t_secilen_ulus;

    /// <summary>
    /// Nation targeted by every deal; assigned on each opening and used by Savastamiyim and all
    /// four handlers.
    /// </summary>
    ulus secilen_ulus;

    public Text money_ateskes;
    public Text grain_ateskes;
    public Text petrol_ateskes;
    public GameObject button_ateskes;

    public Text money_baris;
    public Text grain_baris;
    public Text petrol_baris;
    public GameObject button_baris;

    /// <summary>
    /// Resource prices for a ceasefire: computed on opening, checked by Buton_Kontrolu, paid by
    /// Button_Ateskes_Tiklandi and zeroed by Hepsini_Kapat.
    /// </summary>
    int ateskes_bedeli;
    int ateskes_tahil;
    int ateskes_petrol;

    /// <summary>
    /// Peace prices: money is three or four times the ceasefire money depending on the strength
    /// branch, while grain and oil are always three times theirs.
    /// </summary>
    int baris_bedeli;
    int baris_tahil;
    int baris_petrol;

    /// <summary>
    /// True while the two nations are hostile; gates all pricing and every button being enabled.
    /// </summary>
    bool savastamiyim_;

    /// <summary>
    /// Show the ceasefire (t_gold0) and peace (t_gold1) gold prices.
    /// </summary>
    public Text t_gold0; //1
    public Text t_gold1; //2

    /// <summary>
    /// Gold-paid offers, enabled only when altin_mik covers the matching gold price.
    /// </summary>
    public Button b_gold0;
    public Button b_gold1;

    /// <summary>
    /// Gold prices derived from the money prices; Hepsini_Kapat does not reset them, but each
    /// hostile opening rewrites them.
    /// </summary>
    int ateskes_altin;
    int baris_altin;

    /// <summary>
    /// Gold balance read from "Kasam" when the panel opens; later changes to that key show only at
    /// the next opening.
    /// </summary>
    int altin_mik;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
      
    }

    /// <summary>
    /// Fills the panel for the selected region's nation and decides which of the four offers are
    /// clickable. It must run before any handler, because the handlers pay with the prices it
    /// leaves in the fields.
    /// </summary>
    public void Dusmanla_Anlasma_Tiklandi()
    {
        // Defaults set before the hostility check; if the nations are not hostile, ateskes_altin
        // stays 1 while baris_altin keeps its previous value.
        savastamiyim_ = false;
        ateskes_altin = 1;
        altin_mik = PlayerPrefs.GetInt("Kasam");
        // GameObject.Find finds only active objects by name; if none matches the stored region
        // name it returns null and GetComponent throws before any price is set.
        secilen_ulus = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        t_secilen_ulus.text = secilen_ulus.Isim;
        // Must follow the assignment of secilen_ulus, since the relation check reads it.
        Savastamiyim();
        if (savastamiyim_) 
        {
            //senin gücün daha fazla ise ateşkes ve barış bedellerin daha düşük olur.
            if (Tercihler.Kendi_ulusum.Guc > secilen_ulus.Guc) 
            {
                // The strength comparison above is strict, so equal Guc falls to the costlier
                // branch. The sum adds to the field's current value and relies on Hepsini_Kapat
                // having zeroed it at the last Close.
                foreach (var item in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
                {
                    ateskes_bedeli += item.bolge_geliri;
                }
                // Example: regions earning 60,000 and 40,000 sum to 100,000, which doubles to
                // 200,000, and peace then costs 600,000.
                ateskes_bedeli *= 2;
                baris_bedeli = ateskes_bedeli * 3;

                // Example: grain production 50 gives a ceasefire price of 100 and a peace price of
                // 300.
                ateskes_tahil = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari * 2;
                baris_tahil = ateskes_tahil * 3;

                // Example: oil production 10 gives 30 and 90.
                ateskes_petrol = Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari * 3;
                baris_petrol = ateskes_petrol * 3;

                // The int is turned to text and parsed back by the string overload of
                // formatStringWithDot, so 600000 shows as "$ 600.000".
                money_ateskes.text = "$ " + ateskes_bedeli.ToString().formatStringWithDot();
                grain_ateskes.text = ateskes_tahil.ToString().formatStringWithDot();
                petrol_ateskes.text = ateskes_petrol.ToString().formatStringWithDot();

                money_baris.text = "$ " + baris_bedeli.ToString().formatStringWithDot();
                grain_baris.text = baris_tahil.ToString().formatStringWithDot();
                petrol_baris.text = baris_petrol.ToString().formatStringWithDot();

                // Integer division by 500,000 plus a floor of 1 or 2: with 200,000 and 600,000 the
                // gold prices are 0 + 1 = 1 and 1 + 2 = 3.
                ateskes_altin = ateskes_bedeli / 500000 + 1;
                baris_altin = baris_bedeli / 500000 + 2;

                t_gold0.text = ateskes_altin.ToString();
                t_gold1.text = baris_altin.ToString();

                // Gold buttons are decided here rather than in Buton_Kontrolu, by comparing the
                // gold snapshot with each price; a balance equal to the price is enough.
                if (altin_mik >= ateskes_altin)
                {
                    b_gold0.interactable = true;
                }
                else
                {
                    b_gold0.interactable = false;
                }

                if (altin_mik >= baris_altin)
                {
                    b_gold1.interactable = true;
                }
                else
                {
                    b_gold1.interactable = false;
                }
            }
            else //secilen ulusun gücü senden az değilse bedeller daha yüksek
            {
                // Same steps as the branch above with higher multipliers, used when the selected
                // nation is at least as strong.
                foreach (var item in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
                {
                    ateskes_bedeli += item.bolge_geliri;
                }
                // Example: the same 100,000 income gives 300,000 and a peace price of 1,200,000,
                // so the gold prices become 0 + 1 = 1 and 2 + 2 = 4.
                ateskes_bedeli *= 3;
                baris_bedeli = ateskes_bedeli * 4;

                // Example: grain production 50 gives 200 and 600; oil production 10 gives 50 and
                // 150.
                ateskes_tahil = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari * 4;
                baris_tahil = ateskes_tahil * 3;

                ateskes_petrol = Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari * 5;
                baris_petrol = ateskes_petrol * 3;

                money_ateskes.text = "$ " + ateskes_bedeli.ToString().formatStringWithDot();
                grain_ateskes.text = ateskes_tahil.ToString().formatStringWithDot();
                petrol_ateskes.text = ateskes_petrol.ToString().formatStringWithDot();

                money_baris.text = "$ " + baris_bedeli.ToString().formatStringWithDot();
                grain_baris.text = baris_tahil.ToString().formatStringWithDot();
                petrol_baris.text = baris_petrol.ToString().formatStringWithDot();

                ateskes_altin = ateskes_bedeli / 500000 + 1;
                baris_altin = baris_bedeli / 500000 + 2;

                t_gold0.text = ateskes_altin.ToString();
                t_gold1.text = baris_altin.ToString();

                if (altin_mik >= ateskes_altin)
                {
                    b_gold0.interactable = true;
                }
                else
                {
                    b_gold0.interactable = false;
                }

                if (altin_mik >= baris_altin)
                {
                    b_gold1.interactable = true;
                }
                else
                {
                    b_gold1.interactable = false;
                }
            }
        }

        // Runs only when the two nations are at war. It compares against the cost fields as
        // they currently stand. Otherwise no deal can be made.
        if (savastamiyim_)
        {
            Buton_Kontrolu();
        }
        else
        {
            // Gold buttons are turned off here too, because the hostile branch is the only other
            // place that sets them and a previous opening's state would otherwise remain.
            button_ateskes.GetComponent<Button>().interactable = false;
            button_baris.GetComponent<Button>().interactable = false;
            b_gold0.interactable = false;
            b_gold1.interactable = false;
        }

    }

    /// <summary>
    /// Enables each resource-paid offer only when money, grain and oil all cover its price; any
    /// single shortfall disables it. It reads the price fields, so it means something only after
    /// this opening computed them.
    /// </summary>
    void Buton_Kontrolu()
    {
        //ateşkes için kendi param tahılım petrolüm yeterli ise aktif ediyor
        if (Tercihler.Kendi_ulusum.ulus_money >= ateskes_bedeli 
            && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= ateskes_tahil 
            && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= ateskes_petrol)
        {
            button_ateskes.GetComponent<Button>().interactable = true;
        }
        else
        {
            button_ateskes.GetComponent<Button>().interactable = false;
        }

        //barış için kendi param tahılım petrolüm yeterli ise aktif ediyor
        if (Tercihler.Kendi_ulusum.ulus_money >= baris_bedeli
            && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= baris_tahil
            && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= baris_petrol)
        {
            button_baris.GetComponent<Button>().interactable = true;
        }
        else
        {
            button_baris.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Sets savastamiyim_ from the relation Kendi_ulusum reports toward secilen_ulus; any other
    /// status turns every offer off.
    /// </summary>
    void Savastamiyim()
    {
        // Yok and Savas both count as hostile.
        if (Tercihler.Kendi_ulusum.Iliski_Kontrol(secilen_ulus) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(secilen_ulus) == Diplomacy_Durum.Savas) // ulus1 ile ulus2 nin ilişkisi neye denk geliyor bakıyor 0 dusmanlık savaş anlamında.
        {
            savastamiyim_ = true;
        }
        else
        {
            savastamiyim_ = false;
        }
    }

    /// <summary>
    /// Pays for a ceasefire in resources, using the prices computed when the panel opened.
    /// </summary>
    public void Button_Ateskes_Tiklandi()
    {
        #region Kendi Ulusum ile Secilen ulus arasındaki iliski (önemli)
        //Seçtiğimiz ülkeyle aramızdaki diplomatik ilişkiyi ateşkese çekiyor
        secilen_ulus.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Ateskes);
        // The relation is written once on each nation, so both sides hold it.
        Tercihler.Kendi_ulusum.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Ateskes);
        #endregion

        //Ateşkes süresini belirliyor
        AteskesList ateskes = new AteskesList(Tercihler.Kendi_ulusum, secilen_ulus, 7);
        // Registered in the list held by the Ateskesler singleton, so that instance must exist
        // when this runs.
        Ateskesler.instance.ateskes_listesi.Add(ateskes);

        //Ateskes bedeli ödeniyor.
        secilen_ulus.ulus_money += ateskes_bedeli;
        // The selected nation receives the full price, but the player's balance has a floor:
        // 150,000 paying 200,000 gives -50,000, which is replaced by 1000.
        Tercihler.Kendi_ulusum.ulus_money -= ateskes_bedeli;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        // Refreshes the money display; the grain and oil displays are refreshed the same way
        // below.
        panelMoney.Parayi_Guncelle();

        secilen_ulus.ulusun_tahil_miktari += ateskes_tahil;
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari -= ateskes_tahil;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        secilen_ulus.ulusun_petrol_miktari += ateskes_petrol;
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari -= ateskes_petrol;
        // Oil uses a floor of 50 instead of 1000.
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        // Close zeroes the prices and hides the panel, so the next deal needs a fresh opening.
        Close();
    }

    /// <summary>
    /// Same ceasefire as Button_Ateskes_Tiklandi but paid only in gold; no money, grain or oil
    /// moves and the selected nation receives nothing.
    /// </summary>
    public void Button_Ateskes_Tiklandi_Altin()
    {
        #region Kendi Ulusum ile Secilen ulus arasındaki iliski (önemli)
        //Seçtiğimiz ülkeyle aramızdaki diplomatik ilişkiyi ateşkese çekiyor
        secilen_ulus.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Ateskes);
        Tercihler.Kendi_ulusum.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Ateskes);
        #endregion

        //Ateşkes süresini belirliyor
        AteskesList ateskes = new AteskesList(Tercihler.Kendi_ulusum, secilen_ulus, 7);
        Ateskesler.instance.ateskes_listesi.Add(ateskes);

        //Ateskes bedeli ödeniyor.
        int kalan_altin = PlayerPrefs.GetInt("Kasam") - ateskes_altin;
        PlayerPrefs.SetInt("Kasam", kalan_altin);

        Close();
    }


    /// <summary>
    /// Makes peace paid in resources. It sets the Baris relation, raises relation points on both
    /// sides and moves each nation from the other's enemies to its friends, then pays the peace
    /// prices with the same floors as the ceasefire. Unlike the ceasefire, it adds no Ateskesler
    /// entry.
    /// </summary>
    public void Button_Baris_Tiklandi()
    {
        #region Kendi ulusum ile Secilen ulus arasındaki iliski (önemli)
        //Seçtiğimiz ülkeyle aramızdaki diplomatik ilişkiyi barışa çekiyor
        secilen_ulus.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);
        Tercihler.Kendi_ulusum.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Baris);
        #endregion

        #region Dış ilişkiler ayarlamaları
        secilen_ulus.Iliski_Duzeltme_Puan(Tercihler.Kendi_ulusum, Diplomacy_Puan.arti3);
        Tercihler.Kendi_ulusum.Iliski_Duzeltme_Puan(secilen_ulus, Diplomacy_Puan.arti3);

        // The Contains checks make these list edits harmless to repeat: a nation is removed only
        // when present and added as a friend only when not already listed.
        if (secilen_ulus.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
        {
            secilen_ulus.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
        }
        if (!secilen_ulus.dostlar.Contains(Tercihler.Kendi_ulusum))
        {
            secilen_ulus.dostlar.Add(Tercihler.Kendi_ulusum);
        }

        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(secilen_ulus))
        {
            Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(secilen_ulus);
        }
        if (!Tercihler.Kendi_ulusum.dostlar.Contains(secilen_ulus))
        {
            Tercihler.Kendi_ulusum.dostlar.Add(secilen_ulus);
        }
        #endregion


        //Barış bedeli ödeniyor.
        secilen_ulus.ulus_money += baris_bedeli;
        // Same payment rule as the ceasefire with the peace prices: the receiver gets the full
        // amount, and a negative own balance becomes 1000 for money and grain or 50 for oil.
        Tercihler.Kendi_ulusum.ulus_money -= baris_bedeli;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        panelMoney.Parayi_Guncelle();

        secilen_ulus.ulusun_tahil_miktari += baris_tahil;
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari -= baris_tahil;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        secilen_ulus.ulusun_petrol_miktari += baris_petrol;
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari -= baris_petrol;
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        Close();
    }

    /// <summary>
    /// Gold-paid peace: the same relation and list changes as Button_Baris_Tiklandi, charging only
    /// the Kasam gold balance.
    /// </summary>
    public void Button_Baris_Tiklandi_Altin()
    {
        #region Kendi ulusum ile Secilen ulus arasındaki iliski (önemli)
        //Seçtiğimiz ülkeyle aramızdaki diplomatik ilişkiyi barışa çekiyor
        secilen_ulus.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);
        Tercihler.Kendi_ulusum.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Baris);
        #endregion

        #region Dış ilişkiler ayarlamaları
        secilen_ulus.Iliski_Duzeltme_Puan(Tercihler.Kendi_ulusum, Diplomacy_Puan.arti3);
        Tercihler.Kendi_ulusum.Iliski_Duzeltme_Puan(secilen_ulus, Diplomacy_Puan.arti3);

        if (secilen_ulus.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
        {
            secilen_ulus.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
        }
        if (!secilen_ulus.dostlar.Contains(Tercihler.Kendi_ulusum))
        {
            secilen_ulus.dostlar.Add(Tercihler.Kendi_ulusum);
        }

        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(secilen_ulus))
        {
            Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(secilen_ulus);
        }
        if (!Tercihler.Kendi_ulusum.dostlar.Contains(secilen_ulus))
        {
            Tercihler.Kendi_ulusum.dostlar.Add(secilen_ulus);
        }
        #endregion

        // Uses baris_altin, the peace gold price, not the ceasefire price.
        int kalan_altin = PlayerPrefs.GetInt("Kasam") - baris_altin;
        // Example: 5 gold with a peace price of 3 saves 2.
        PlayerPrefs.SetInt("Kasam", kalan_altin);

        Close();
    }

    /// <summary>
    /// Clears the prices and labels, then deactivates the panel object, so a reopening starts from
    /// zero.
    /// </summary>
    public void Close()
    {
        Hepsini_Kapat();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets what the next opening builds on, since the money sum in Dusmanla_Anlasma_Tiklandi
    /// adds to ateskes_bedeli. Gold prices, gold labels and button states are left as they are; the
    /// next opening rewrites the buttons, and a hostile opening rewrites the gold labels.
    /// </summary>
    void Hepsini_Kapat()
    {
        ateskes_bedeli = 0;
        ateskes_tahil = 0;
        ateskes_petrol = 0;

        baris_bedeli = 0;
        baris_tahil = 0;
        baris_petrol = 0;

        money_ateskes.text = string.Empty;
        grain_ateskes.text = string.Empty;
        petrol_ateskes.text = string.Empty;

        money_baris.text = string.Empty;
        grain_baris.text = string.Empty;
        petrol_baris.text = string.Empty;

        savastamiyim_ = false;

        t_secilen_ulus.text = string.Empty;
    }

}

/// <summary>
/// Extension overloads that render whole numbers with a dot every three digits and no decimals.
/// </summary>
public static class ExtensionMethod
{
    /// <summary>
    /// Takes a string and inserts a decimal seperator, used for displaying money amounts in the format of 10.000.000.000
    /// </summary>
    /// <param name="stringToFormat">String to format with Decimal Seperator</param>
    /// <returns>A formatted string to proper money display</returns>
    public static string formatStringWithDot(this string stringToFormat)
    {
        // Returned unchanged when the text is not a valid int, so non-numeric or out-of-range
        // input (above 2,147,483,647) yields an empty string.
        string strParsedInt = string.Empty;
        int intParsedInt;
        if (int.TryParse(stringToFormat, out intParsedInt))
        {
            string strFormatStyle = "N0";
            // A fresh NumberFormatInfo is used instead of the current culture, and "N0" drops
            // decimals. Example: "1234567" becomes "1.234.567" and "-5000" becomes "-5.000".
            System.Globalization.NumberFormatInfo nbrFormatShow = new System.Globalization.NumberFormatInfo();
            // A single group size of 3 repeats for every group.
            nbrFormatShow.NumberGroupSizes = new int[] { 3 };
            nbrFormatShow.NumberGroupSeparator = ".";

            strParsedInt = intParsedInt.ToString(strFormatStyle, nbrFormatShow);
        }

        return strParsedInt;
    }

    /// <summary>
    /// Takes an integer and inserts a decimal seperator, used for displaying money amounts in the format of 10.000.000.000
    /// </summary>
    /// <param name="intToFormat">Integer to format with Decimal Seperator</param>
    /// <returns>A formatted <see langword="String" /> to proper money display</returns>
    public static string formatStringWithDot(this int intToFormat)
    {
        // Same format applied directly to the int without parsing, so every int value produces
        // text.
        string strParsedInt = string.Empty;
        string strFormatStyle = "N0";
        System.Globalization.NumberFormatInfo nbrFormatShow = new System.Globalization.NumberFormatInfo();
        nbrFormatShow.NumberGroupSizes = new int[] { 3 };
        nbrFormatShow.NumberGroupSeparator = ".";

        strParsedInt = intToFormat.ToString(strFormatStyle, nbrFormatShow);

        return strParsedInt;
    }
}
