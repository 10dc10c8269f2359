/*
 * Reviews pending grants from allied nations to the player's nation, shows them as messages, and
 * pays them out either by keeping the money or by keeping it and sharing part with all allies.
 * Hibeler_Control prunes grants whose sender lost all regions or is no longer a mutual ally, and
 * stores their sum in toplam_para. The two payout methods credit that stored sum, so
 * Hibeler_Control must run first. Both payouts shift relation scores one step, update each
 * sender's skip counter, clear the shared grant list, and end friendships whose counter passed
 * four.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class benimHibelerim : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to reach Awake; any later instance leaves it unchanged.
    /// </summary>
    public static benimHibelerim instance;
    
    public Text text_ulkeler;
    public Text text_para;
    /// <summary>
    /// Sum of grants to the player's nation from the latest Hibeler_Control call; the payout
    /// methods credit this stored value instead of summing again.
    /// </summary>
    int toplam_para; //para
    /// <summary>
    /// The total set aside for allies in Hibeleri_Topla_Gonder; it and ortalama_para stay zero
    /// unless the player has allies and more than 30000.
    /// </summary>
    int gonderilecek_toplam_para;
    int ortalama_para;
    //-------tab-------
    public GameObject p_tab;
    
    //-------mesajlar------
    public GameObject p_messages;
    public Text message_genel;

    /// <summary>
    /// Parallel arrays indexed like the grant list; Aciklari_Kapat touches indexes 0 to 4, so each
    /// needs at least five entries.
    /// </summary>
    public GameObject[] mesaj_countries;
    public GameObject[] mesaj_say;
    public GameObject[] mesaj_iyi;
    public GameObject[] mesaj_orta;
    public GameObject[] mesaj_kotu;


    //-------hibeler------
    public GameObject p_hibeler;

    /// <summary>
    /// Rebuilt on every Dostluk_Kontrolu call with the allies whose friendship ends there.
    /// </summary>
    public List<ulus> dostluk_bitecek_uluslar;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    private void Start()
    {
      

    }
    public void Messages()
    {
        p_tab.SetActive(false);
        p_messages.SetActive(true);
        Mesajlara_Bak();
    }
    public void Hibeler_Ac()
    {
        p_tab.SetActive(false);
        p_hibeler.SetActive(true);
        Hibeler_Control();
    }
    //----kapat----
    public void Close()
    {
        Hepsini_Kapat();
        // Leaving the panel switches the game back to the Sınır mode, as both payout methods also
        // do.
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
    void Hepsini_Kapat()
    {

        p_messages.SetActive(false);
        p_hibeler.SetActive(false);
        p_tab.SetActive(true);
    }
    public void Back_to_Tab()
    {
        Hepsini_Kapat();
    }
    void Mesajlara_Bak()
    {
       
            // A grant stays only if its sender still owns a region and the friendship is mutual;
            // otherwise it is removed, and s steps back so the element shifted into slot s is not
            // skipped.
            for (int s = 0; s < Hibeler.instance.hibe_listesi.Count; s++)
            {
                if (Hibeler.instance.hibe_listesi[s].Kim.ulusun_bolgeleri.Count > 0 && Hibeler.instance.hibe_listesi[s].Kim.dostlar.Contains(Tercihler.Kendi_ulusum) && Tercihler.Kendi_ulusum.dostlar.Contains(Hibeler.instance.hibe_listesi[s].Kim))
                {
                    if (Hibeler.instance.hibe_listesi[s].Nereye == Tercihler.Kendi_ulusum)
                    {
                        message_genel.gameObject.SetActive(true);
                        // Row s belongs to the grant now at position s, after any earlier removals
                        // in this loop.
                        mesaj_countries[s].SetActive(true);
                        mesaj_countries[s].GetComponent<Text>().text = Hibeler.instance.hibe_listesi[s].Kim.Isim;
                        mesaj_say[s].SetActive(true);
                        mesaj_say[s].GetComponent<Text>().text = Hibeler.instance.hibe_listesi[s].Kim.ulusun_hibe_almadigi_el_sayisi.ToString();
                        // Counts of 0 or 1 show the good marker, 2 or 3 the middle one, and 4 or
                        // more the bad one.
                        if (Hibeler.instance.hibe_listesi[s].Kim.ulusun_hibe_almadigi_el_sayisi <= 1)
                        {
                            mesaj_iyi[s].SetActive(true);
                        }
                        else if (1 < Hibeler.instance.hibe_listesi[s].Kim.ulusun_hibe_almadigi_el_sayisi && Hibeler.instance.hibe_listesi[s].Kim.ulusun_hibe_almadigi_el_sayisi < 4)
                        {
                            mesaj_orta[s].SetActive(true);
                        }
                        else
                        {
                            mesaj_kotu[s].SetActive(true);
                        }
                    }                   
                } //dostluk kontrol
                else
                {
                    Hibeler.instance.hibe_listesi.Remove(Hibeler.instance.hibe_listesi[s]);
                    s--;
                }
            }
        
    }
    public void Hibeler_Control()
    {
        text_ulkeler.text = string.Empty;
        toplam_para = 0;

        if (Hibeler.instance.hibe_listesi.Count > 0)
        {           
            // Iterating a copy lets the loop remove stale grants from the live list without
            // breaking the enumeration.
            foreach (var item in Hibeler.instance.hibe_listesi.ToArray())
            {
                if (item.Kim.ulusun_bolgeleri.Count > 0 && item.Kim.dostlar.Contains(Tercihler.Kendi_ulusum) && Tercihler.Kendi_ulusum.dostlar.Contains(item.Kim))
                {
                    // Grants addressed to other nations stay in the list but add nothing to the
                    // total.
                    if (item.Nereye == Tercihler.Kendi_ulusum)
                    {
                        text_ulkeler.text += "  " + item.Kim.Isim + "  ";
                        // For example, grants of 2000 and 3000 to the player give toplam_para
                        // 5000, shown beside both sender names.
                        toplam_para += item.HibeMiktari;
                    }
                } // dostluk kontrol
                else
                {
                    Hibeler.instance.hibe_listesi.Remove(item);
                }
            }
        }
        text_para.text = "$ " + toplam_para.ToString().formatStringWithDot();
        
    }
   // Eldekini al mesaji gonder

    public void Hibeleri_Topla()
    {        
        // Credits the total stored by Hibeler_Control; the loop below only charges senders and
        // adjusts relations.
        Tercihler.Kendi_ulusum.ulus_money += toplam_para;
        panelMoney.Parayi_Guncelle();
        foreach (var item in Hibeler.instance.hibe_listesi)
        {
            if (item.Nereye == Tercihler.Kendi_ulusum)
            {
                // Keeping the money lowers the relation a step on both sides and raises the
                // sender's count of turns without a grant back.
                Ulkeler_Arasi_Puan_Dusur(item.Kim, Tercihler.Kendi_ulusum);
                
                item.Kim.ulus_money -= item.HibeMiktari;
                //---------mesaj kalan el kontrol--------
                    item.Kim.ulusun_hibe_almadigi_el_sayisi++;
                                           
                // A sender driven below zero is reset to 30000 instead of staying in debt.
                if (item.Kim.ulus_money < 0)
                {
                    item.Kim.ulus_money = 30000;
                }
            }
      }
        // Cleared before Dostluk_Kontrolu, which reads only the allies' counters, not the grant
        // list.
        Hibeler.instance.hibe_listesi.Clear();
        Aciklari_Kapat();
        Dostluk_Kontrolu();
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
    public void Hibeleri_Topla_Gonder()
    {
        
        Tercihler.Kendi_ulusum.ulus_money += toplam_para;

        panelMoney.Parayi_Guncelle();
        gonderilecek_toplam_para = 0;
        ortalama_para = 0;
        // Money is shared only when the player has allies and holds more than 30000 after taking
        // the grants.
        if (Tercihler.Kendi_ulusum.dostlar.Count > 0 && Tercihler.Kendi_ulusum.ulus_money>30000)
        {
            if (Tercihler.Kendi_ulusum.sandbox_durum != 1)
            {
                // With 50000 and two allies this sets aside 5000 and gives each ally 2500; with
                // sandbox_durum equal to 1 it is 50, or 25 each.
                gonderilecek_toplam_para = Tercihler.Kendi_ulusum.ulus_money / 10;
            }
            else
            {
                gonderilecek_toplam_para = Tercihler.Kendi_ulusum.ulus_money / 1000;
            }
            // Integer division: 5000 over three allies gives 1666 each, while the full 5000 is
            // still deducted below.
            ortalama_para = gonderilecek_toplam_para / Tercihler.Kendi_ulusum.dostlar.Count;
        }
        foreach (var item in Hibeler.instance.hibe_listesi)
        {
                       
            if (item.Nereye == Tercihler.Kendi_ulusum)
            {
                
                // Sharing raises the relation a step and resets the sender's skip count to zero,
                // the opposite of Hibeleri_Topla.
                Ulkeler_Arasi_Puan_Yukselt(item.Kim, Tercihler.Kendi_ulusum);

                item.Kim.ulus_money -= item.HibeMiktari;
                //---------mesaj kalan el kontrol--------
                item.Kim.ulusun_hibe_almadigi_el_sayisi = 0;                
                if (item.Kim.ulus_money < 0)
                {
                    item.Kim.ulus_money = 30000;
                }
            }
            
        }
        if (Tercihler.Kendi_ulusum.dostlar.Count > 0)
        {            
            foreach (var item2 in Tercihler.Kendi_ulusum.dostlar)
            {
                item2.ulus_money += ortalama_para;
            }
            Tercihler.Kendi_ulusum.ulus_money -= gonderilecek_toplam_para;
            panelMoney.Parayi_Guncelle();
        }
        
        Aciklari_Kapat();
        Dostluk_Kontrolu();
        Hibeler.instance.hibe_listesi.Clear();
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
    //dostluklari kontrol etmek
    void Dostluk_Kontrolu()
    {
        // Expired allies are gathered first and removed in a second loop, because removing from
        // dostlar inside its own foreach would throw.
        dostluk_bitecek_uluslar = new List<ulus>();
        foreach (var item in Tercihler.Kendi_ulusum.dostlar)
        {
            // Five or more turns without a grant back ends the friendship; Hibeleri_Topla raises
            // this count by one each time.
            if (item.ulusun_hibe_almadigi_el_sayisi > 4)
            {
                // Both sides' diplomacy state is set to Yok before each is taken out of the
                // other's ally list.
                Tercihler.Kendi_ulusum.Iliski_Duzeltme(item, Diplomacy_Durum.Yok);
                item.Iliski_Duzeltme(Tercihler.Kendi_ulusum,Diplomacy_Durum.Yok);
                dostluk_bitecek_uluslar.Add(item);
            }
        }
       
        for (int i = 0; i < dostluk_bitecek_uluslar.Count; i++)
        {
            if (Tercihler.Kendi_ulusum.dostlar.Contains(dostluk_bitecek_uluslar[i]))
            {
                Tercihler.Kendi_ulusum.dostlar.Remove(dostluk_bitecek_uluslar[i]);
            }
            if (dostluk_bitecek_uluslar[i].dostlar.Contains(Tercihler.Kendi_ulusum))
            {
                dostluk_bitecek_uluslar[i].dostlar.Remove(Tercihler.Kendi_ulusum);
            }
        }
     
   }
    void Aciklari_Kapat()
    {
        p_tab.SetActive(true);
        p_messages.SetActive(false);
        p_hibeler.SetActive(false);
        message_genel.gameObject.SetActive(false);
        // Hides the first five message rows, the slots Mesajlara_Bak can switch on.
        for (int i = 0; i < 5; i++)
        {
            mesaj_countries[i].SetActive(false);
            mesaj_say[i].SetActive(false);
            mesaj_iyi[i].SetActive(false);
            mesaj_orta[i].SetActive(false);
            mesaj_kotu[i].SetActive(false);
        }
    }
    //ulkeler arasi puan duzelt
    public void Ulkeler_Arasi_Puan_Dusur(ulus kim, ulus kiminle)
    {
        // Each branch rereads the current score and moves it one step down for both nations, for
        // example arti1 to notr; yok is left as it is and eksi2 becomes eksi3.
        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.yok)
        {
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi3);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi3);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi2);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi2);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.notr)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi1);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.notr);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.notr);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti1);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti3)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti2);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti2);
        }
    }

    public void Ulkeler_Arasi_Puan_Yukselt(ulus kim, ulus kiminle)
    {
        // yok (the floor, eksi3) rises one step to eksi2. arti3 is the cap and stays unchanged.
        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.yok) //yok
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi2);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi2);
                                   
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.eksi1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.eksi1);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.eksi1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.notr);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.notr);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.notr)
        {
            // Each step writes the same score on both sides, so a neutral pair becomes arti1 in
            // both directions.
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti1);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti1);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti1)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti2);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti2);
        }
        else if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.arti2)
        {
            kim.Iliski_Duzeltme_Puan(kiminle, Diplomacy_Puan.arti3);
            kiminle.Iliski_Duzeltme_Puan(kim, Diplomacy_Puan.arti3);
        }
    }
}

public class Cevirme : MonoBehaviour {

    /// <summary>
    /// The term is assigned from a plain string through LocalizedString's implicit conversion.
    /// </summary>
    private I2.Loc.LocalizedString Turkey = "Turkey";

    // Use this for initialization
    void Start()
    {
        // For English or Turkish as the current language, the term is read back as a string into a
        // local variable.
        if (I2.Loc.LocalizationManager.CurrentLanguage == "English")
        {
            string deneme = Turkey;


        }
        if (I2.Loc.LocalizationManager.CurrentLanguage == "Turkish")
        {
            string deneme = Turkey;
        }

    }
}
