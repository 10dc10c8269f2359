/*
 * Runs the oil side of a production panel for the player's nation (Tercihler.Kendi_ulusum):
 * showing stock and output, buying output upgrades, buying oil from other nations and selling oil
 * to them. Each public entry point first hides every sub-panel through Hepsini_Kapat, shows its
 * own, and fills its texts and buttons from the player's money and oil. Opening a panel stores the
 * current offer in fields (price, amount, counterpart nation), and the matching action method
 * later reads those fields, so a panel must be opened before its action runs. Buy and sell
 * candidates come from a shuffled copy of all nations, filtered by regions and by the diplomatic
 * state in both directions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;

public class petrol : MonoBehaviour
{
    /// <summary>
    /// Awake fills this only while it is still null, so the first petrol to wake stays the shared
    /// instance.
    /// </summary>
    public static petrol instance;
    public float petrol_gideri_saldiri;
    public Text text_petrol_miktari;

    public GameObject p_uretim_tab,p_petrol,p_petrol_satinAl,p_tahil, p_tahil_satinAl,p_tahil_sat,p_petrol_sat;
    public Text petrol_uretim_miktari, petrol_uretim_miktari_next, petrol_fiyat_next, petrol_miktari, petrol_tuketimi_adimBasi;

    int toplam_piyade_sayisi;
  
    /// <summary>
    /// Upgrade price cached by Petrol_Ac and spent by Petrol_Upgrade_Et; it is only current after
    /// Petrol_Ac has run.
    /// </summary>
    int upgrade_fiyati;

    public Button upgrade_petrol_button;
    List<string> petrol_list;
    /// <summary>
    /// Up to ten eligible sellers, in shuffled order; position i is the seller for dropdown entry
    /// i.
    /// </summary>
    List<ulus> ulke_list;
    public GameObject dropdown;
    List<ulus> tum_uluslar;
    public Text satin_alma_fiyati, satin_alinacak_ulus;
    /// <summary>
    /// The pending black-market offer; Petrol_Satin_Al_Tab and Dropdown_Degisti write these, and
    /// Karaborsa_Satin_Al reads them.
    /// </summary>
    int satin_alinacak_miktar,satin_alma_fiyati_kb;
    ulus satin_alinan_ulus;

    public Button satin_al_butonu;
    public Text para_text;
    void Awake()
    {
        if (instance == null)
        {
            //Eğer bu sınıfın örneğini oluşturmadıysak.
            instance = this;//Bu sınıfın bir örneğini oluşturarak onu atıyoruz.
        }
    }
  
    // Start is called before the first frame update
    void Start()
    {
        // The lists are created here and not in Awake, so the panel methods must not run before
        // Start.
        petrol_list = new List<string>();
        ulke_list = new List<ulus>();
        tum_uluslar = new List<ulus>();
        // This assignment overrides any inspector value for petrol_gideri_saldiri.
        petrol_gideri_saldiri = 0.2f;
        ulus_secim_list = new List<string>();
    }
    public void Petrol_Miktari_Guncelle()
    {
        // Shows the stock plus the per-step output, e.g. stock 1200 with output 150 shows the two
        // numbers as "1200 (150/Step)", each passed through formatStringWithDot.
        text_petrol_miktari.text = Tercihler.Kendi_ulusum.ulusun_petrol_miktari.ToString().formatStringWithDot() + " (" + Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari.ToString().formatStringWithDot() + "/Step)";
    }
    public void Close()
    {
        Hepsini_Kapat();
        p_uretim_tab.SetActive(true);
        // Closing also returns the game to the Sınır mode, besides resetting the panels to the tab
        // view.
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
    void Hepsini_Kapat()
    {
        p_uretim_tab.SetActive(false);
        p_petrol.SetActive(false);
        p_petrol_satinAl.SetActive(false);
        p_tahil.SetActive(false);
        p_tahil_satinAl.SetActive(false);
        p_tahil_sat.SetActive(false);
        p_petrol_sat.SetActive(false);
    }
    public void Back_to_Tab()
    {
        Hepsini_Kapat();
        // Refreshes the money text before the tab is shown again, so purchases and sales made in a
        // sub-panel are reflected.
        Para_Kontrol();
        p_uretim_tab.SetActive(true);
    }
    public void Petrol_Ac()
    {
        Hepsini_Kapat();
        p_petrol.SetActive(true);
        // Price grows linearly with level: at level 3 the next upgrade costs 30.000.
        upgrade_fiyati = Tercihler.Kendi_ulusum.ulusun_petrol_uretim_seviye * 10000;

        if (Tercihler.Kendi_ulusum.ulus_money < upgrade_fiyati)
        {
            // The button state is the only money check on the upgrade path; Petrol_Upgrade_Et does
            // not re-check it.
            upgrade_petrol_button.interactable = false;
        }
        else
        {
            upgrade_petrol_button.interactable = true;
        }
        petrol_uretim_miktari.text = Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari.ToString().formatStringWithDot();
        // Each upgrade adds a flat 50 to output, matching Uretim_Miktari_Guncelle.
        petrol_uretim_miktari_next.text = (Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari+50).ToString().formatStringWithDot();
        petrol_fiyat_next.text = "$ " + upgrade_fiyati.ToString().formatStringWithDot();
        petrol_miktari.text = Tercihler.Kendi_ulusum.ulusun_petrol_miktari.ToString().formatStringWithDot();
        Toplam_Piyade_Sayisi();
    }
    public void Petrol_Upgrade_Et()
    {
        // Spends the price cached by the last Petrol_Ac. Petrol_Ac is then called again, after the
        // level rise, so that it computes the next level's price and button state.
        Tercihler.Kendi_ulusum.ulus_money -= upgrade_fiyati;
        panelMoney.Parayi_Guncelle();
        Para_Kontrol();
        Uretim_Miktari_Guncelle();
        Petrol_Ac();
    }
    void Uretim_Miktari_Guncelle()
    {
        Tercihler.Kendi_ulusum.ulusun_petrol_uretim_seviye += 1;
        Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_uretim_miktari + 50;
        Petrol_Miktari_Guncelle();
    }
    void Toplam_Piyade_Sayisi()
    {
        toplam_piyade_sayisi = 0;
        // Each region in the player's list must carry a piyade component, or GetComponent returns
        // null and the sum throws.
        foreach (bolge item in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
        {
            toplam_piyade_sayisi += item.GetComponent<piyade>().bolgenin_piyade_sayisi;
        }
    }
    public void Petrol_Satin_Al_Tab()
    {
        Hepsini_Kapat();
        p_petrol_satinAl.SetActive(true);
        // The list is cleared before being rebuilt because Petrol_Listesi_Olustur only appends.
        petrol_list.Clear();
        Petrol_Listesi_Olustur();
        // The selection is reset to the first entry, and the default offer below (100 oil for
        // 25.000, i.e. 100 × 250) must match what Dropdown_Degisti gives for index 0.
        dropdown.GetComponent<Dropdown>().value = 0;
        dropdown.GetComponent<Dropdown>().ClearOptions();
        dropdown.GetComponent<Dropdown>().AddOptions(petrol_list);
        // The seller list is rebuilt and reshuffled on every opening, so the seller shown for an
        // amount can change between visits.
        Ulkeleri_Olustur();
        satin_alinacak_miktar = 100;
        satin_alma_fiyati_kb = 25000;
        if (ulke_list.Count>0)
        {            
            satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
            satin_alinan_ulus = ulke_list[0];
            satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
        }
        else
        {
            satin_al_butonu.interactable = false;
            satin_alma_fiyati.text = string.Empty;
            satin_alinacak_ulus.text = string.Empty;
        }
        // The button is disabled when there are no sellers or the player cannot afford the default
        // 25.000.
        if (ulke_list.Count == 0 || Tercihler.Kendi_ulusum.ulus_money < satin_alma_fiyati_kb)
        {
            satin_al_butonu.interactable = false;
        }
        else
        {
            satin_al_butonu.interactable = true;
        }
    }
    void Button_Kontrol()
    {
        // Compares against the current satin_alma_fiyati_kb, so it must run after the price has
        // been updated.
        if (Tercihler.Kendi_ulusum.ulus_money < satin_alma_fiyati_kb)
        {
            satin_al_butonu.interactable = false;
        }
        else
        {
            satin_al_butonu.interactable = true;
        }
    }
    public void Para_Kontrol()
    {
        para_text.text = "$ " + Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
    }
    public void Karaborsa_Satin_Al()
    {
        // Money is checked again here, and the method returns to the tab whether or not the
        // purchase happened.
        if (Tercihler.Kendi_ulusum.ulus_money >= satin_alma_fiyati_kb)
        {
            // satin_alinan_ulus must have been set by Petrol_Satin_Al_Tab or Dropdown_Degisti;
            // when no seller exists the button is disabled, which keeps this from running with
            // none.
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari += satin_alinacak_miktar;
            Petrol_Miktari_Guncelle();
            Tercihler.Kendi_ulusum.ulus_money -= satin_alma_fiyati_kb;
            if (Tercihler.Kendi_ulusum.ulus_money<0)
            {
                Tercihler.Kendi_ulusum.ulus_money = 0;
            }
            panelMoney.Parayi_Guncelle();
            // The seller receives the full price the player paid.
            satin_alinan_ulus.ulus_money += satin_alma_fiyati_kb;
        }
        Back_to_Tab();
    }
    public void Dropdown_Degisti()
    {
        // Dropdown index i maps to (i + 1) * 100 oil from ulke_list[i], priced at 250 per unit;
        // e.g. index 2 is 300 oil for 75.000. ulke_list may hold fewer than ten nations while the
        // dropdown always has ten entries, so a higher index here disables the buy button
        // and clears the price and seller.
        int index = dropdown.GetComponent<Dropdown>().value;       
        int birimFiyat = 250;
        if (ulke_list.Count>index)
        {
            if (index == 0)
            {
                satin_alinacak_miktar = 100;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[0];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                // Only money is checked here, because the branch already ensured a seller exists
                // at this index.
                Button_Kontrol();
            }
            else if (index == 1)
            {
                satin_alinacak_miktar = 200;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[1];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 2)
            {
                satin_alinacak_miktar = 300;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[2];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 3)
            {
                satin_alinacak_miktar = 400;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[3];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 4)
            {
                satin_alinacak_miktar = 500;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[4];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 5)
            {
                satin_alinacak_miktar = 600;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[5];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 6)
            {
                satin_alinacak_miktar = 700;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[6];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 7)
            {
                satin_alinacak_miktar = 800;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[7];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 8)
            {
                satin_alinacak_miktar = 900;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[8];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if (index == 9)
            {
                satin_alinacak_miktar = 1000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[9];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else
            {
                satin_alinacak_miktar = 100;
                satin_alma_fiyati_kb = satin_alinacak_miktar * birimFiyat;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[0];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
        }
        else
        {
            satin_al_butonu.interactable = false;
            satin_alma_fiyati.text = string.Empty;
            satin_alinacak_ulus.text = string.Empty;
        }
               
    }
    void Satin_Alacagimiz_Ulkeyi_Sec(int Miktar)
    {
        
    }
    void Petrol_Listesi_Olustur()
    {
        int miktar = 0;
        // Builds the labels "100" through "1000" in steps of 100, so label i reads (i + 1) × 100
        // as Dropdown_Degisti expects.
        for (int i = 0; i < 10; i++)
        {
            miktar += 100;
            petrol_list.Add(miktar.ToString());
        }
    }
    void TumUluslariAl()
    {
        // Works on a separate list, so calling Shuffle here does not change the order of
        // Tercihler.butun_uluslar itself.
        tum_uluslar.Clear();
        foreach (var item in Tercihler.butun_uluslar)
        {
            tum_uluslar.Add(item);
        }
        tum_uluslar.Shuffle();
    }
    void Ulkeleri_Olustur()
    {
        // Caps the seller list at ten, one per dropdown entry.
        int istenilen_ulusSayisi = 10;
        ulke_list.Clear();
        TumUluslariAl();
        foreach (var item in tum_uluslar)
        {
            // Skips the player and any nation with no regions. The relation must be Baris or Yok
            // in both directions, because each side keeps its own view.
            if (item.ulusun_bolgeleri.Count > 0 && item != Tercihler.Kendi_ulusum)
            {
                if (item.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Baris || item.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Yok)
                {
                    if (Tercihler.Kendi_ulusum.Iliski_Kontrol(item) == Diplomacy_Durum.Baris || Tercihler.Kendi_ulusum.Iliski_Kontrol(item) == Diplomacy_Durum.Yok)
                    {
                        if (ulke_list.Count<istenilen_ulusSayisi)
                        {                            
                            ulke_list.Add(item);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// State for the sell panel: random_ulus_sayisi caps the buyer count, and satis_fiyati and
    /// satilacak_petrol_miktari are the offer that Sell_Petrol later carries out.
    /// </summary>
    int random_ulus_sayisi,satis_fiyati;
    public Text t_petrol_satis_fiyati;
    int satilacak_petrol_miktari;
    public Text t_satilacak_petrol_miktari;
    List<string> ulus_secim_list;
    public Button sell_button;
    public GameObject dropdown_petrol;
    ulus petrol_satilacak_ulus;

    public void Petrol_Sat()
    {
        Hepsini_Kapat();
        p_petrol_sat.SetActive(true);
        ulus_secim_list.Clear();
        // Integer arithmetic sells a tenth of the stock at 80 per unit, rounded down: 1234 oil
        // gives 123 oil for 9.840. Any stock below 10 gives 0 of both.
        satis_fiyati = Tercihler.Kendi_ulusum.ulusun_petrol_miktari/10 * 80;
        satilacak_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari / 10;
        t_satilacak_petrol_miktari.text = satilacak_petrol_miktari.ToString().formatStringWithDot();
        t_petrol_satis_fiyati.text = "$ " + satis_fiyati.ToString().formatStringWithDot();
        Satilabilecek_Ulkeler();
        // With no buyer names the sell button is disabled. The dropdown is still refilled, with
        // empty options in that case.
        if (ulus_secim_list.Count<=0)
        {
            sell_button.interactable = false;
        }
        else
        {
            sell_button.interactable = true;
        }
        dropdown_petrol.GetComponent<Dropdown>().ClearOptions();
        dropdown_petrol.GetComponent<Dropdown>().AddOptions(ulus_secim_list);        
    }
    void Satilabilecek_Ulkeler()
    {
        // The int overload of Random.Range excludes its upper bound, so between 5 and 11 buyers
        // are allowed.
        random_ulus_sayisi = UnityEngine.Random.Range(5, 12);
        TumUluslariAl();
        foreach (var item in tum_uluslar)
        {
            if (item.ulusun_bolgeleri.Count > 0 && item != Tercihler.Kendi_ulusum)
            {
                if (item.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Baris || item.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Yok)
                {
                    if (Tercihler.Kendi_ulusum.Iliski_Kontrol(item) == Diplomacy_Durum.Baris || Tercihler.Kendi_ulusum.Iliski_Kontrol(item) == Diplomacy_Durum.Yok)
                    {
                        // A buyer needs strictly more money than the full sale price. Nations are
                        // listed by name only, and Sell_Petrol resolves the name back to a nation.
                        if (item.ulus_money>satis_fiyati && ulus_secim_list.Count < random_ulus_sayisi)
                        {
                            ulus_secim_list.Add(item.Isim);
                        }
                    }
                }
            }
        }
    }

    public void Sell_Petrol()
    {
        // The nation is found by its display name: GameObject.Find(secilenIsim) must hit an
        // object carrying a bolge whose bolgenin_ulusu is that nation, otherwise GetComponent on a
        // null result throws before any oil or money moves.
        string secilenIsim = dropdown_petrol.GetComponent<Dropdown>().options[dropdown_petrol.GetComponent<Dropdown>().value].text;
        petrol_satilacak_ulus = GameObject.Find(secilenIsim).GetComponent<bolge>().bolgenin_ulusu;
              
        // The player's oil moves to the buyer in the amount computed by Petrol_Sat, so Petrol_Sat
        // must have run for this panel.
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari -= satilacak_petrol_miktari;
        Petrol_Miktari_Guncelle();
        petrol_satilacak_ulus.ulusun_petrol_miktari += satilacak_petrol_miktari;        

        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 100;
        }

        // The player gains the full satis_fiyati, while the buyer is charged half of it: 9.840 in,
        // 4.920 out.
        Tercihler.Kendi_ulusum.ulus_money += satis_fiyati;
        panelMoney.Parayi_Guncelle();
        petrol_satilacak_ulus.ulus_money -= satis_fiyati/2;
        if (petrol_satilacak_ulus.ulus_money <0)
        {
            petrol_satilacak_ulus.ulus_money = 10000;
        }
        // The offer texts are cleared, and Back_to_Tab then hides this panel and refreshes the
        // money text.
        t_satilacak_petrol_miktari.text = string.Empty;
        t_petrol_satis_fiyati.text= string.Empty;
        Back_to_Tab();
    }
}
