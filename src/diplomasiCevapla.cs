/*
 * Shows up to six pending incoming offers as rows and applies the player's answer. Kontrol_Et
 * draws offer i on panels[i], so an id given to Kabul_Et or Red_Et indexes both the panel and the
 * list. Accepting a type 0 offer makes the two nations friends at peace, any other type sets a
 * ceasefire, and rejecting lowers their score one step. Each handler removes the offer, then calls
 * Temizle and Kontrol_Et to redraw.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;


public class diplomasiCevapla : MonoBehaviour
{

    public static diplomasiCevapla instance;
    /// <summary>
    /// Each row needs at least five children: 0 and 1 are toggled by offer type, 2 holds the
    /// sender's name Text, and 3 and 4 appear on every shown row.
    /// </summary>
    public GameObject[] panels;
    private int gosterilen_satir;
    /// <summary>
    /// The first flag marks a type 0 offer hidden by the four-friend limit; the second marks a type
    /// 1 offer hidden because six rows were used.
    /// </summary>
    private bool dost_dort_oldumu, liste_Doldumu;

    

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	public void Kontrol_Et()
    {
        // Flags and the counter are reset on every pass, including recursive ones.
        gosterilen_satir = 0;
        dost_dort_oldumu = false;
        liste_Doldumu = false;
        // With seven or more offers, the else branch drops the oldest and recurses, so 8 queued
        // offers become 6 before any row is drawn.
        if (GelenDiplomasiler.instance.gelendiplomasi_listesi.Count < 7)
        {
            for (int i = 0; i < GelenDiplomasiler.instance.gelendiplomasi_listesi.Count; i++)
            {
                if (GelenDiplomasiler.instance.gelendiplomasi_listesi[i].DiplomasiTipi == 0)
                {
                    // A friendship offer is shown only while the player has fewer than four
                    // friends.
                    if (Tercihler.Kendi_ulusum.dostlar.Count < 4)
                    {
                        // The panel is chosen by list index i, not by gosterilen_satir, so a
                        // hidden offer leaves a gap.
                        panels[i].SetActive(true);
                        panels[i].transform.GetChild(0).gameObject.SetActive(true);
                        panels[i].transform.GetChild(1).gameObject.SetActive(false);
                        panels[i].transform.GetChild(2).gameObject.GetComponent<Text>().text = GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim.Isim;
                        panels[i].transform.GetChild(3).gameObject.SetActive(true);
                        panels[i].transform.GetChild(4).gameObject.SetActive(true);
                        gosterilen_satir++;
                    }
                    else {
                        dost_dort_oldumu = true;
                    }
                    
                }else if (GelenDiplomasiler.instance.gelendiplomasi_listesi[i].DiplomasiTipi == 1)
                {
                    // Six caps the visible rows; gosterilen_satir counts both offer types.
                    if (gosterilen_satir < 6)
                    {
                        panels[i].SetActive(true);
                        panels[i].transform.GetChild(0).gameObject.SetActive(false);
                        panels[i].transform.GetChild(1).gameObject.SetActive(true);
                        panels[i].transform.GetChild(2).gameObject.GetComponent<Text>().text = GelenDiplomasiler.instance.gelendiplomasi_listesi[i].Kim.Isim;
                        panels[i].transform.GetChild(3).gameObject.SetActive(true);
                        panels[i].transform.GetChild(4).gameObject.SetActive(true);
                        gosterilen_satir++;
                    }
                    else
                    {
                        liste_Doldumu = true;
                    }
                }
            }
            // Friendship offers that cannot be accepted are deleted from the list, and the rows
            // are then rebuilt from the shorter list.
            if (dost_dort_oldumu) {
                for (int i = 0; i < GelenDiplomasiler.instance.gelendiplomasi_listesi.Count; i++)
                {
                    if (GelenDiplomasiler.instance.gelendiplomasi_listesi[i].DiplomasiTipi == 0)
                    {
                        GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(i);
                        Temizle();
                        Kontrol_Et();
                    }
                }
            }

        }else
        {
            GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(0);
            Kontrol_Et();
        }
        
      
    }
    /// <summary>
    /// Clears the rows, hides the window and sets the game mode back to Sınır.
    /// </summary>
    public void Close()
    {
        
        Temizle();
        gameObject.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    /// <summary>
    /// The offer at id is read throughout and removed only at the end of each branch.
    /// </summary>
    public void Kabul_Et(int id)
    {
        if (GelenDiplomasiler.instance.gelendiplomasi_listesi[id].DiplomasiTipi == 0)
        {
            // The Contains checks keep both friend lists free of duplicates when friendship is
            // made mutual.
            if (!GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim.dostlar.Contains(Tercihler.Kendi_ulusum))
            {
                GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim.dostlar.Add(Tercihler.Kendi_ulusum);
            }

            if (!Tercihler.Kendi_ulusum.dostlar.Contains(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim))
            {
                Tercihler.Kendi_ulusum.dostlar.Add(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim);
            }

            // Enmity in either direction is cleared before both sides are set to Baris.
            if (GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
            {
                GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
            }

            if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim))
            {
                Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim);
            }

            Tercihler.Kendi_ulusum.Iliski_Duzeltme(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, Diplomacy_Durum.Baris);
            GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

            memnuniyet.instance.Halk_Bes_Puan_Yukselt();
            memnuniyet.instance.Ordu_Iki_Puan_Yukselt();

            // Ceasefire entries between the two nations are dropped whichever side is listed as
            // Kim.
            for (int i = 0; i < Ateskesler.instance.ateskes_listesi.Count; i++)
            {
                if (Ateskesler.instance.ateskes_listesi[i].Kim == GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim && Ateskesler.instance.ateskes_listesi[i].Nereye == Tercihler.Kendi_ulusum)
                {
                    Ateskesler.instance.ateskes_listesi.RemoveAt(i);
                }
                else if (Ateskesler.instance.ateskes_listesi[i].Nereye == GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim && Ateskesler.instance.ateskes_listesi[i].Kim == Tercihler.Kendi_ulusum)
                {
                    Ateskesler.instance.ateskes_listesi.RemoveAt(i);
                }
            }

            // Two news items with code 1 are added, one from each side.
            Haber_Diplomasi yeni_haber = new Haber_Diplomasi(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, Tercihler.Kendi_ulusum, 1);
            Haberler.instance.haberler_diplomasi.Add(yeni_haber);

            Haber_Diplomasi yeni_haber1 = new Haber_Diplomasi(Tercihler.Kendi_ulusum, GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, 1);
            Haberler.instance.haberler_diplomasi.Add(yeni_haber1);
            GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(id);
        }
        else
        {
            // Any other type sets Ateskes both ways, adds two code 0 news items and a ceasefire
            // entry carrying 3.
            Tercihler.Kendi_ulusum.Iliski_Duzeltme(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, Diplomacy_Durum.Ateskes);
            GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Ateskes);

            Haber_Diplomasi yeni_haber2 = new Haber_Diplomasi(Tercihler.Kendi_ulusum, GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, 0);
            Haberler.instance.haberler_diplomasi.Add(yeni_haber2);

            Haber_Diplomasi yeni_haber3 = new Haber_Diplomasi(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, Tercihler.Kendi_ulusum, 0);
            Haberler.instance.haberler_diplomasi.Add(yeni_haber3);

            Ateskesler.instance.ateskes_listesi.Add(new AteskesList(Tercihler.Kendi_ulusum, GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, 3));

            GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(id);
        }
        // Removing the offer shifts later entries down, so all rows are cleared before Kontrol_Et
        // redraws them.
        Temizle();
        Kontrol_Et();
    }

    public void Red_Et(int id)
    {
        // The score is lowered before removal because it needs the sender from the list entry.
        Ulkeler_Arasi_Puan_Dusur(GelenDiplomasiler.instance.gelendiplomasi_listesi[id].Kim, Tercihler.Kendi_ulusum);
        GelenDiplomasiler.instance.gelendiplomasi_listesi.RemoveAt(id);
        Temizle();
        Kontrol_Et();





    }

    /// <summary>
    /// Blanks the first six rows but leaves the panel objects themselves active.
    /// </summary>
    public void Temizle() {
        for (int i = 0; i < 6; i++)
        {
            panels[i].transform.GetChild(0).gameObject.SetActive(false);
            panels[i].transform.GetChild(1).gameObject.SetActive(false);
            panels[i].transform.GetChild(2).gameObject.GetComponent<Text>().text = string.Empty;
            panels[i].transform.GetChild(3).gameObject.SetActive(false);
            panels[i].transform.GetChild(4).gameObject.SetActive(false);
        }
    }





    /// <summary>
    /// Moves the score one step down and writes the same value on both sides, for example arti1 to
    /// notr or eksi2 to eksi3.
    /// </summary>
    public void Ulkeler_Arasi_Puan_Dusur(ulus kim, ulus kiminle)
    {

        // mutlak and eksi3 are left unchanged.
        if (kim.Iliski_Kontrol_Puan(kiminle) == Diplomacy_Puan.mutlak)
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

}
