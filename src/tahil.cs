/*
 * Manages the grain panels of the production tab for the player's nation, Tercihler.Kendi_ulusum.
 * It shows grain stock and per-step production, sells a +10000 production upgrade, buys grain from
 * a shuffled list of eligible nations and sells a quarter of the stock to another nation. Each
 * panel opener first calls Hepsini_Kapat to hide all seven panels, then shows its own. The openers
 * compute prices, amounts and the counterpart nation into private fields, and the matching action
 * method later reads those fields. So each action expects its opener to have run in the same
 * visit.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WorldMapStrategyKit;
using UnityEngine.UI; 


public class tahil : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake only; later instances leave it unchanged.
    /// </summary>
    public static tahil instance;
    /// <summary>
    /// Overwritten to 0.1 in Start, so any Inspector value is discarded; Tahil_Ac multiplies it by
    /// the total infantry count.
    /// </summary>
    public float tahil_gideri_normal; 
    public float tahil_gideri_saldiri;

    public Text text_tahil_miktari;
   
    /// <summary>
    /// The seven panels below are all hidden by Hepsini_Kapat before any panel is shown, so only
    /// one is visible at a time.
    /// </summary>
    public  GameObject p_uretim_tab;
    public  GameObject p_tahil;
    public  GameObject p_tahil_satinAl;
    public  GameObject p_petrol;
    public  GameObject p_petrol_satinAl;
    public  GameObject p_tahil_sat;
    public  GameObject p_petrol_sat;

    public  Text tahil_uretim_miktari;
    public  Text tahil_uretim_miktari_next;
    public  Text tahil_fiyat_next;
    public  Text tahil_miktari;
    public  Text tahil_tuketimi_adimBasi;
    /// <summary>
    /// Recomputed by Toplam_Piyade_Sayisi on each Tahil_Ac call; it is not kept current between
    /// calls.
    /// </summary>
    private int toplam_piyade_sayisi;
    /// <summary>
    /// Computed in Tahil_Ac and charged later by Tahil_Upgrade_Et.
    /// </summary>
    private int upgrade_fiyati;
    public Button upgrade_tahil_button;

    /// <summary>
    /// Holds the ten amount strings shown in the purchase dropdown, rebuilt on each
    /// Tahil_Satin_Al_Tab.
    /// </summary>
    private List<string> tahil_list;
    /// <summary>
    /// Holds up to ten eligible selling nations; position N pairs with dropdown entry N.
    /// </summary>
    private List<ulus> ulke_list;
    public GameObject dropdown;
    /// <summary>
    /// A shuffled copy of all nations, refilled before each candidate search.
    /// </summary>
    private List<ulus> tum_uluslar;
    public Text satin_alma_fiyati; 
    public Text satin_alinacak_ulus; 
    /// <summary>
    /// These three fields describe the pending purchase and are set by Tahil_Satin_Al_Tab or
    /// Dropdown_Degisti, then consumed by Karaborsa_Satin_Al.
    /// </summary>
    private int satin_alinacak_miktar;
    private int satin_alma_fiyati_kb;
    private ulus satin_alinan_ulus;
    public Button satin_al_butonu;
    public Text para_text;

    /// <summary>
    /// Cap on the number of buyer names offered, re-rolled between 5 and 11 on each Tahil_Sat.
    /// </summary>
    private int random_ulus_sayisi;
    /// <summary>
    /// Set in Tahil_Sat and paid out by Sell_Tahil.
    /// </summary>
    private int satis_fiyati;  
    public Text t_tahil_satis_fiyati;
    /// <summary>
    /// A quarter of the stock at the moment Tahil_Sat opened the panel.
    /// </summary>
    private int satilacak_tahil_miktari;
    public Text t_satilacak_tahil_miktari;
    /// <summary>
    /// Holds the buyer nation names shown in dropdown_tahil; Sell_Tahil resolves the selected name
    /// back to a nation.
    /// </summary>
    private List<string> ulus_secim_list;
    public Button sell_button;
    public GameObject dropdown_tahil;
    private ulus tahil_satilacak_ulus;



    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Use this for initialization
    void Start()
    {
        // The lists are created here, so every panel method must run after Start or it meets null
        // lists.
        tahil_gideri_normal = 0.1f;
        tahil_gideri_saldiri = 0.2f;
        tahil_list = new List<string>();
        ulke_list = new List<ulus>();
        tum_uluslar = new List<ulus>();
        ulus_secim_list = new List<string>();
    }

    /// <summary>
    /// Shows the stock followed by the per-step production in parentheses, both passed through
    /// formatStringWithDot.
    /// </summary>
    public void  Tahil_Miktari_Guncelle()
    {
        text_tahil_miktari.text = Tercihler.Kendi_ulusum.ulusun_tahil_miktari.ToString().formatStringWithDot() + " (" + Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari.ToString().formatStringWithDot() + "/Step)";
    }

    /// <summary>
    /// Unlike Back_to_Tab, this also returns the game mode to Sınır, and it does not refresh
    /// para_text.
    /// </summary>
    public void Close()
    {
        Hepsini_Kapat();
        p_uretim_tab.SetActive(true);

        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    private void Hepsini_Kapat()
    {
        p_uretim_tab.SetActive(false);
        p_tahil.SetActive(false); 
        p_tahil_satinAl.SetActive(false); 
        p_petrol.SetActive(false);
        p_petrol_satinAl.SetActive(false);
        p_tahil_sat.SetActive(false);
        p_petrol_sat.SetActive(false);
    }

    public void Back_to_Tab()
    {
        Hepsini_Kapat();
        // Refreshes para_text so the tab shows the money after any purchase or sale made on the
        // panel being left.
        Para_Kontrol();
        p_uretim_tab.SetActive(true);
    }


    public void Tahil_Ac()
    {
        Hepsini_Kapat();
        p_tahil.SetActive(true);

        // The upgrade costs the current production plus 10000; for example, production 30000 gives
        // a price of 40000, and the next production is also 40000.
        upgrade_fiyati = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari + 10000;

        // The upgrade button is enabled only when money is at least the price; equal money is
        // enough.
        if(Tercihler.Kendi_ulusum.ulus_money < upgrade_fiyati)
        {
             upgrade_tahil_button.interactable = false; 
        }
        else
        {
            upgrade_tahil_button.interactable = true; 
        }

        tahil_uretim_miktari.text = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari.ToString().formatStringWithDot();
        tahil_uretim_miktari_next.text = (Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari + 10000).ToString().formatStringWithDot();
        tahil_fiyat_next.text = "$ " + upgrade_fiyati.ToString().formatStringWithDot();
        tahil_miktari.text = Tercihler.Kendi_ulusum.ulusun_tahil_miktari.ToString().formatStringWithDot();
        Toplam_Piyade_Sayisi();
        // Convert.ToInt32 rounds to the nearest integer, so 1234 infantry give 0.1 × 1234 = 123.4,
        // shown as 123.
        tahil_tuketimi_adimBasi.text = (System.Convert.ToInt32(tahil_gideri_normal * toplam_piyade_sayisi)).ToString().formatStringWithDot();

    }

    public void Tahil_Upgrade_Et()
    {
        // Charges the price stored by the last Tahil_Ac and does not compare it with money again
        // here.
        Tercihler.Kendi_ulusum.ulus_money -= upgrade_fiyati;
        panelMoney.Parayi_Guncelle();
        Para_Kontrol();
        

        Uretim_Miktari_Guncelle();
        // Reopening recomputes the price and button state for the new level, so they never show
        // the old level's values.
        Tahil_Ac(); 
    }

    private void Uretim_Miktari_Guncelle()
    {
        // Each upgrade adds one level and 10000 production, then refreshes the stock label, which
        // also shows production.
        Tercihler.Kendi_ulusum.ulusun_tahil_uretim_seviye = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_seviye+1;
        Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_uretim_miktari+10000;

        Tahil_Miktari_Guncelle();

    }


    private void Toplam_Piyade_Sayisi()
    {
        // Reset first because the field is a running sum shared between calls.
        toplam_piyade_sayisi = 0;
        foreach(bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
        {
            // Every region of the player's nation must carry a piyade component, or GetComponent
            // returns null and this line throws.
            toplam_piyade_sayisi = toplam_piyade_sayisi + b.GetComponent<piyade>().bolgenin_piyade_sayisi;
        }
    }

    /*---------------------   KARABORSADAN TAHIL SATIN AL  -------------------------*/

    public void Tahil_Satin_Al_Tab()
    {
        Hepsini_Kapat();
        p_tahil_satinAl.SetActive(true); 
        // Cleared before rebuilding, otherwise each reopen would append another ten entries.
        tahil_list.Clear();
        Tahil_Listesi_Olustur();
        // Points the dropdown at the first entry, matching the defaults set a few lines below.
        dropdown.GetComponent<Dropdown>().value = 0; 
        dropdown.GetComponent<Dropdown>().ClearOptions();
        dropdown.GetComponent<Dropdown>().AddOptions(tahil_list); 
        // Builds a fresh shuffled seller list, so the nation behind each entry can change every
        // time the panel opens.
        Ulkeleri_Olustur();
        // The first entry, as Dropdown_Degisti prices it: 10000 grain for 10000 × 2.
        satin_alinacak_miktar = 10000;
        satin_alma_fiyati_kb = 20000;

        // With no eligible nation, the price and seller labels are blanked and no seller is
        // stored.
        if (ulke_list.Count > 0 )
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
        
        // Buying is enabled only with at least one seller and money of at least 20000, the default
        // entry's price.
        if(ulke_list.Count == 0 || Tercihler.Kendi_ulusum.ulus_money < satin_alma_fiyati_kb)
        {
            satin_al_butonu.interactable = false;
        }
        else
        {
            satin_al_butonu.interactable = true;  
        }

      


    }

    public void Karaborsa_Satin_Al()
    {
        // Paramiz bastirilan miktardan fazlaysa iste bu asamada satin almayi gerceklestir 

        if(Tercihler.Kendi_ulusum.ulus_money >= satin_alma_fiyati_kb)
        {
            // Runs only when money covers the price, then adds the amount, deducts the price and
            // pays the whole price to the seller.
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari + satin_alinacak_miktar;
            Tahil_Miktari_Guncelle();
            Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money- satin_alma_fiyati_kb;
            if(Tercihler.Kendi_ulusum.ulus_money < 0) 
            {
                Tercihler.Kendi_ulusum.ulus_money = 0;
            }
            panelMoney.Parayi_Guncelle();
            // The seller receives exactly what the player paid, so money moves between the two
            // nations without being created or destroyed.
            satin_alinan_ulus.ulus_money = satin_alinan_ulus.ulus_money+satin_alma_fiyati_kb;
            
        }
        // Returns to the tab whether or not the purchase happened.
        Back_to_Tab(); 
    }

    /// <summary>
    /// Checks only money against the current price; the case with no seller is handled by
    /// Dropdown_Degisti's outer branch.
    /// </summary>
    private void Button_Kontrol()
    {
        if (Tercihler.Kendi_ulusum.ulus_money < satin_alma_fiyati_kb) {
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


    /// <summary>
    /// Entry N buys (N+1)×10000 grain at twice that price, from the Nth nation in ulke_list.
    /// With fewer than N+1 eligible nations the buy button is disabled and the price and seller
    /// are cleared.
    /// </summary>
    public void Dropdown_Degisti()
    {
       // The option index chosen, which selects both the amount and the seller at the same
       // position in ulke_list.
       int index =  dropdown.GetComponent<Dropdown>().value;

        int carpan2 = 2;

        if (ulke_list.Count > index ) {
            if(index == 0)
            {
                satin_alinacak_miktar = 10000;
                // For example, index 3 further down gives 40000 × 2 = 80000.
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[0]; 
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim; 
                // Called after the new price is stored, because it compares money with
                // satin_alma_fiyati_kb.
                Button_Kontrol();

            }else if(index == 1)
            {
                satin_alinacak_miktar = 20000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[1];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();

            }
            else if(index == 2)
            {
               satin_alinacak_miktar = 30000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[2];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 3)
            {
                 satin_alinacak_miktar = 40000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[3];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 4)
            {
                 satin_alinacak_miktar = 50000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[4];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 5)
            {
                 satin_alinacak_miktar = 60000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[5];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 6)
            {
                 satin_alinacak_miktar = 70000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[6];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 7)
            {
                 satin_alinacak_miktar = 80000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[7];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 8)
            {
                 satin_alinacak_miktar = 90000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[8];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
            else if(index == 9)
            {
                 satin_alinacak_miktar = 100000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[9];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }else
            {
                 // Any index past 9 is priced and paired like entry 0: 10000 grain for 20000 from
                 // ulke_list[0].
                 satin_alinacak_miktar = 10000;
                satin_alma_fiyati_kb = satin_alinacak_miktar * carpan2;
                satin_alma_fiyati.text = "$ " + satin_alma_fiyati_kb.ToString().formatStringWithDot();
                satin_alinan_ulus = ulke_list[0];
                satin_alinacak_ulus.text = satin_alinan_ulus.Isim;
                Button_Kontrol();
            }
        }
        else
        {
            // Reached when the chosen entry has no matching seller, for example entry 4 when only
            // three nations qualified.
            satin_al_butonu.interactable = false;
            satin_alma_fiyati.text = string.Empty;
            satin_alinacak_ulus.text = string.Empty;
        }
      

    }

    private void Satin_Alacagimiz_Ulkeyi_Sec(int Miktar)
    {

    }

/**********************  HAZIRLIK ILLERI ************************ */
    private void Tahil_Listesi_Olustur()
    {
        // Produces "10000" through "100000" in steps of 10000. This order is what lets
        // Dropdown_Degisti map entry N to (N+1) × 10000.
        int miktar = 0;
        for (int i = 0; i < 10; i++)
        {
            miktar += 10000;
            tahil_list.Add(miktar.ToString());
        }
    }

    private void TumUluslariAl()
    {
        // Copies into a separate list before shuffling, so the order of Tercihler.butun_uluslar is
        // left untouched.
        tum_uluslar.Clear();
        foreach (ulus u in Tercihler.butun_uluslar)
        {
            tum_uluslar.Add(u);
        }

        // The shuffle makes the first nations that pass the later filters, and so the offered
        // partners, random on each call.
        shuffleScript.Shuffle(tum_uluslar);
    }

    private void Ulkeleri_Olustur()
    {
        // maksimum dropdown da 10 ulke referansi var 
        int maks = 10;

        ulke_list.Clear();
        TumUluslariAl();

        foreach (ulus u in tum_uluslar)
        {
            // A candidate needs at least one region and must not be the player's own nation.
            if (u.ulusun_bolgeleri.Count > 0 && u != Tercihler.Kendi_ulusum)
            {
                // Both directions of the relation must be Baris or Yok. A nation that counts as
                // anything else from either side is excluded.
                if(u.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Baris || u.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Yok)
                {
                    if (Tercihler.Kendi_ulusum.Iliski_Kontrol(u)== Diplomacy_Durum.Baris || Tercihler.Kendi_ulusum.Iliski_Kontrol(u)== Diplomacy_Durum.Yok)
                    {
                        // Stops at ten so the list never has more sellers than the dropdown has
                        // entries.
                        if (ulke_list.Count < maks)
                        {
                            ulke_list.Add(u);
                        }
                    }
                }

            }
        }
    }


    /*---------------------  SATILACAK TAHIL  -------------------------*/
    public void Tahil_Sat()
    {
        Hepsini_Kapat();
        p_tahil_sat.SetActive(true);
        ulus_secim_list.Clear();
        // Integer division happens first, so a stock of 50001 gives 12500, and 12500 × 0.6 = 7500.
        satis_fiyati = System.Convert.ToInt32((Tercihler.Kendi_ulusum.ulusun_tahil_miktari/4) * 0.6f);
        // Uses the same quarter as the price, so the amount sold and its price stay consistent.
        satilacak_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari / 4;
        t_satilacak_tahil_miktari.text = satilacak_tahil_miktari.ToString().formatStringWithDot();
        t_tahil_satis_fiyati.text = "$ " + satis_fiyati.ToString().formatStringWithDot();

        // Needs satis_fiyati set just above, because buyers are filtered by it.
        Satilabilecek_Ulkeler();

        // With no buyer, the sell button is disabled while the panel still shows the amount and
        // price.
        if (ulus_secim_list.Count <= 0)
        {
            sell_button.interactable = false;
        }
        else
        {
            sell_button.interactable = true;
        }


        // Options are replaced on every opening, so the names always come from the latest filtered
        // search.
        dropdown_tahil.GetComponent<Dropdown>().ClearOptions();
        dropdown_tahil.GetComponent<Dropdown>().AddOptions(ulus_secim_list);



    }

    private void Satilabilecek_Ulkeler()
    {
        // The integer Random.Range excludes its upper bound, so the cap is 5 to 11.
        random_ulus_sayisi = Random.Range(5, 12);
        TumUluslariAl();

        foreach(ulus u in tum_uluslar)
        {
            if (u.ulusun_bolgeleri.Count > 0 && u != Tercihler.Kendi_ulusum)
            {
                if (u.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Baris || u.Iliski_Kontrol(Tercihler.Kendi_ulusum) == Diplomacy_Durum.Yok)
                {
                    if (Tercihler.Kendi_ulusum.Iliski_Kontrol(u) == Diplomacy_Durum.Baris || Tercihler.Kendi_ulusum.Iliski_Kontrol(u) == Diplomacy_Durum.Yok)
                    {
                        // A buyer must hold strictly more money than the sale price, and names
                        // stop being added once the cap is reached.
                        if(u.ulus_money > satis_fiyati && ulus_secim_list.Count < random_ulus_sayisi)
                        {
                            ulus_secim_list.Add(u.Isim); 
                        }

                    }
                }

            }
        }
    }

    public void Sell_Tahil()
    {
        // Reads the visible name of the selected option, which is a nation name from
        // ulus_secim_list.
        string secilenIsim = dropdown_tahil.GetComponent<Dropdown>().options[dropdown_tahil.GetComponent<Dropdown>().value].text;
        // The nation is found through a scene GameObject named exactly like it, which must carry a
        // bolge component whose bolgenin_ulusu is that nation.
        tahil_satilacak_ulus = GameObject.Find(secilenIsim).GetComponent<bolge>().bolgenin_ulusu;

        // The quarter computed when the panel opened is moved from the player's stock to the
        // buyer's stock.
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - satilacak_tahil_miktari;
        Tahil_Miktari_Guncelle();

        tahil_satilacak_ulus.ulusun_tahil_miktari = tahil_satilacak_ulus.ulusun_tahil_miktari + satilacak_tahil_miktari;

        // A stock that has gone negative is reset to 1000 rather than to zero.
        if(Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000; 
        }
        // The player receives the full price, while the buyer pays only half of it; for example,
        // 7500 earned costs the buyer 3750.
        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money + satis_fiyati; 
        panelMoney.Parayi_Guncelle();

        tahil_satilacak_ulus.ulus_money = tahil_satilacak_ulus.ulus_money - (satis_fiyati / 2); 

        // A buyer pushed below zero is reset to 10000.
        if(tahil_satilacak_ulus.ulus_money < 0)
        {
            tahil_satilacak_ulus.ulus_money = 10000; 
        }

        // Clears the sale labels so a later visit never shows the previous amount before Tahil_Sat
        // recomputes it.
        t_satilacak_tahil_miktari.text = string.Empty;
        t_tahil_satis_fiyati.text = string.Empty;

        Back_to_Tab(); 
    }
}
