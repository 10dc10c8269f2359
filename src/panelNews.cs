/*
 * Fills a fixed pool of rows (sonuc_) from Haberler's haberler or haberler_diplomasi lists, or
 * from the current relations of Tercihler.Kendi_ulusum. Each view method first clears every row
 * through Temizle, then writes the matching entries from the top down. In every row, child 0 and
 * child 1 hold the two sides, child 2 is shown only on filled rows, and child 3 holds the result
 * text. The counters say, toplam, kalan and siradaki_satir are fields shared across calls, and
 * each view resets the ones it uses before writing. Close hides p_news, sets Oyunn.Oyun_Modu to
 * Oyun_Modları.Sınır and clears the rows.
 */
using UnityEngine;
using UnityEngine.UI;

public class panelNews : MonoBehaviour
{
    public GameObject p_news;
    public Text[] Kim;
    public Text[] Kiminle;
    public Image[] image;
    public Text[] Sonuc;
    /// <summary>
    /// sonuc_ needs at least toplam (100) entries, each with at least four children, because
    /// Temizle addresses rows 0 to 99 and children 0 to 3 of each.
    /// </summary>
    public GameObject[] sonuc_;
    /// <summary>
    /// toplam is the row capacity and say is the number of rows the current view has written. kalan
    /// is toplam minus say, and siradaki_satir is the next free row in the filtered views.
    /// </summary>
    int say,toplam,kalan,siradaki_satir;
    public Scrollbar scrollbar_;
    // Start is called before the first frame update
    void Start()
    {
        toplam = 100;
        // Clearing at Start leaves the pool blank before any view is opened.
        Temizle();
    }

    public void Temizle()
    {
        // Temizle resets toplam itself, so every view that calls it works with a capacity of 100.
        toplam = 100;
        for (int i = 0; i < toplam; i++)
        {
            sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
            sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
            sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
        }
        // Puts the scrollbar back at value 1, so each newly filled list opens at the same scroll
        // position.
        scrollbar_.value = 1;
    }

    public void Close()
    {
        p_news.SetActive(false);
        // Closing the panel also switches the game mode to Sınır.
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
        Temizle();
    }

    public void War_Genel()
    {
        // Temizle blanks every row first, so any row this view does not write stays empty.
        Temizle();
        say = 0;

        // The branch depends on whether haberler fits in the rows. Fewer than 100 entries are all
        // shown in order. With 100 or more, only entries 0 to 99 are shown, so 250 entries fill
        // all 100 rows with the first 100.
        if (Haberler.instance.haberler.Count < toplam)
        {
            for (int i = 0; i < Haberler.instance.haberler.Count; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler[i].Kim.name;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler[i].Nereye.name;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(true);
                // A Sefer_Sonuc of 1 shows Successful and 0 shows Lost. Any other value leaves
                // child 3 blank while child 2 is still shown.
                if (Haberler.instance.haberler[i].Sefer_Sonuc == 1)
                {                    
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Successful";
                }
                else if (Haberler.instance.haberler[i].Sefer_Sonuc == 0)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Lost";
                }
                say++;
            }
            // Worked example: 30 entries give say 30 and kalan 70, so this loop blanks rows 30 to
            // 69. Rows 70 to 99 were already blanked by Temizle.
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
        else
        {
            // Only indices below toplam are read, so entries at index 100 and beyond are never
            // shown.
            for (int i = 0; i < toplam; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler[i].Kim.name;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler[i].Nereye.name;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(true);
                if (Haberler.instance.haberler[i].Sefer_Sonuc == 1)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Successful";
                }
                else if (Haberler.instance.haberler[i].Sefer_Sonuc == 0)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Lost";
                }
                say++;
            }
            // Here say always ends at 100, so kalan is 0 and the following loop runs no
            // iterations.
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
    }

    public void War_Dostlar()
    {
        Temizle();
        say = 0;
        // siradaki_satir is the next free row, so entries that pass the filter are packed to the top without
        // gaps.
        siradaki_satir = 0;

        if (Haberler.instance.haberler.Count < toplam)
        {
            for (int i = 0; i < Haberler.instance.haberler.Count; i++)
            {
                // An entry qualifies when the bolgenin_ulusu of either its Kim or its Nereye
                // region is in Kendi_ulusum.dostlar. For example, if entries 0, 3 and 7 qualify,
                // they land in rows 0, 1 and 2.
                if (Tercihler.Kendi_ulusum.dostlar.Contains(Haberler.instance.haberler[i].Kim.bolgenin_ulusu) || Tercihler.Kendi_ulusum.dostlar.Contains(Haberler.instance.haberler[i].Nereye.bolgenin_ulusu))
                {
                    sonuc_[siradaki_satir].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler[i].Kim.name;
                    sonuc_[siradaki_satir].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler[i].Nereye.name;
                    sonuc_[siradaki_satir].transform.GetChild(2).gameObject.SetActive(true);
                    if (Haberler.instance.haberler[i].Sefer_Sonuc == 1)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Successful";
                    }
                    else if (Haberler.instance.haberler[i].Sefer_Sonuc == 0)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Lost";
                    }
                    say++;
                    // say and siradaki_satir advance together, so after the loop say equals the
                    // number of filled rows and blanking starts right after them.
                    siradaki_satir++;
                }
            }
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
        else
        {
            // With 100 or more entries, only the first 100 are checked against dostlar. Qualifying
            // entries at index 100 or later are not shown, even when fewer than 100 rows were
            // filled.
            for (int i = 0; i < toplam; i++)
            {
                if (Tercihler.Kendi_ulusum.dostlar.Contains(Haberler.instance.haberler[i].Kim.bolgenin_ulusu) || Tercihler.Kendi_ulusum.dostlar.Contains(Haberler.instance.haberler[i].Nereye.bolgenin_ulusu))
                {
                    sonuc_[siradaki_satir].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler[i].Kim.name;
                    sonuc_[siradaki_satir].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler[i].Nereye.name;
                    sonuc_[siradaki_satir].transform.GetChild(2).gameObject.SetActive(true);
                    if (Haberler.instance.haberler[i].Sefer_Sonuc == 1)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Successful";
                    }
                    else if (Haberler.instance.haberler[i].Sefer_Sonuc == 0)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Lost";
                    }
                    say++;
                    siradaki_satir++;
                }
            }
            kalan = toplam - say;
            // Worked example: 12 qualifying entries give kalan 88, so this loop blanks rows 12 to
            // 87, which Temizle had already blanked.
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
    }

    public void Diplomacy_Genel()
    {
        Temizle();
        say = 0;

        // Reads haberler_diplomasi with the same 100-row cap. Both sides are shown by their Isim
        // rather than by GameObject name.
        if (Haberler.instance.haberler_diplomasi.Count < toplam)
        {
            for (int i = 0; i < Haberler.instance.haberler_diplomasi.Count; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler_diplomasi[i].Kim.Isim;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler_diplomasi[i].Nereye.Isim;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(true);
                // A Diplomasi_Sonuc of -1 shows War, 0 shows Truce and 1 shows Ally. Any other
                // value leaves child 3 blank.
                if (Haberler.instance.haberler_diplomasi[i].Diplomasi_Sonuc == -1)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "War";
                }
                else if (Haberler.instance.haberler_diplomasi[i].Diplomasi_Sonuc == 0)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Truce";
                }
                else if (Haberler.instance.haberler_diplomasi[i].Diplomasi_Sonuc == 1)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Ally";
                }
                say++;
            }
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
        else
        {
            // 100 or more diplomacy entries show only the first 100, and say reaches 100, so the
            // blanking loop below does nothing.
            for (int i = 0; i < toplam; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler_diplomasi[i].Kim.Isim;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler_diplomasi[i].Nereye.Isim;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(true);
                if (Haberler.instance.haberler_diplomasi[i].Diplomasi_Sonuc == -1)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "War";
                }
                else if (Haberler.instance.haberler_diplomasi[i].Diplomasi_Sonuc == 0)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Truce";
                }
                else if (Haberler.instance.haberler_diplomasi[i].Diplomasi_Sonuc == 1)
                {
                    sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = "Ally";
                }
                say++;
            }
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
    }

    public void War_My()
    {
        Temizle();
        siradaki_satir = 0;
        say = 0;

        if (Haberler.instance.haberler.Count < toplam)
        {
            for (int i = 0; i < Haberler.instance.haberler.Count; i++)
            {
                // An entry qualifies when either side's bolgenin_ulusu is Kendi_ulusum itself, so
                // every campaign the player's nation took part in is listed, whether as Kim or as
                // Nereye.
                if (Haberler.instance.haberler[i].Kim.bolgenin_ulusu == Tercihler.Kendi_ulusum || Haberler.instance.haberler[i].Nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    sonuc_[siradaki_satir].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler[i].Kim.name;
                    sonuc_[siradaki_satir].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler[i].Nereye.name;
                    sonuc_[siradaki_satir].transform.GetChild(2).gameObject.SetActive(true);
                    if (Haberler.instance.haberler[i].Sefer_Sonuc == 1)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Successful";
                    }
                    else if (Haberler.instance.haberler[i].Sefer_Sonuc == 0)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Lost";
                    }
                    say++;
                    siradaki_satir++;
                }
            }
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
        else
        {
            for (int i = 0; i < toplam; i++)
            {
                // As in the other views with 100 or more entries, only the first 100 entries are
                // checked, and qualifying rows are packed from row 0.
                if (Haberler.instance.haberler[i].Kim.bolgenin_ulusu == Tercihler.Kendi_ulusum || Haberler.instance.haberler[i].Nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    sonuc_[siradaki_satir].transform.GetChild(0).GetComponent<Text>().text = Haberler.instance.haberler[i].Kim.name;
                    sonuc_[siradaki_satir].transform.GetChild(1).GetComponent<Text>().text = Haberler.instance.haberler[i].Nereye.name;
                    sonuc_[siradaki_satir].transform.GetChild(2).gameObject.SetActive(true);
                    if (Haberler.instance.haberler[i].Sefer_Sonuc == 1)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Successful";
                    }
                    else if (Haberler.instance.haberler[i].Sefer_Sonuc == 0)
                    {
                        sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Lost";
                    }
                    say++;
                    siradaki_satir++;
                }
            }
            kalan = toplam - say;
            for (int i = say; i < kalan; i++)
            {
                sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
                sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }
        }
    }

    public void Diplomacy_My()
    {
        Temizle();
        say = 0;
        siradaki_satir = 0;

        // Rows come from current relations rather than from news. Each nation in
        // Tercihler.butun_uluslar gets a row when Iliski_Kontrol against Kendi_ulusum is not
        // Diplomacy_Durum.Yok and the nation still owns at least one region, so a nation with no
        // regions left is skipped.
        for (int i = 0; i < Tercihler.butun_uluslar.Count; i++)
        {
            if (Tercihler.Kendi_ulusum.Iliski_Kontrol(Tercihler.butun_uluslar[i]) != Diplomacy_Durum.Yok && Tercihler.butun_uluslar[i].ulusun_bolgeleri.Count > 0)
            {
                // Kendi_ulusum is always the left side of the row, and the other nation is the
                // right side.
                sonuc_[siradaki_satir].transform.GetChild(0).GetComponent<Text>().text = Tercihler.Kendi_ulusum.Isim;
                sonuc_[siradaki_satir].transform.GetChild(1).GetComponent<Text>().text = Tercihler.butun_uluslar[i].Isim;
                sonuc_[siradaki_satir].transform.GetChild(2).gameObject.SetActive(true);
                // Savas shows War and Baris shows Ally, while Ateskes looks up the matching truce
                // to show how many AteskesSay remain. Iliski_Kontrol is called again for each
                // comparison.
                if (Tercihler.Kendi_ulusum.Iliski_Kontrol(Tercihler.butun_uluslar[i]) == Diplomacy_Durum.Savas)
                {
                    sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "War";
                }
                else if (Tercihler.Kendi_ulusum.Iliski_Kontrol(Tercihler.butun_uluslar[i]) == Diplomacy_Durum.Ateskes)
                {
                    // A truce matches in either direction, Kim to Nereye or Nereye to Kim, and its
                    // label includes AteskesSay, so a count of 3 gives Truce(3). The loop has no
                    // break, so if several truces match, the last one's text stays. If none match,
                    // child 3 stays blank.
                    for (int j = 0; j < Ateskesler.instance.ateskes_listesi.Count; j++)
                    {
                        if (Ateskesler.instance.ateskes_listesi[j].Kim == Tercihler.Kendi_ulusum && Ateskesler.instance.ateskes_listesi[j].Nereye == Tercihler.butun_uluslar[i])
                        {
                            sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Truce(" + Ateskesler.instance.ateskes_listesi[j].AteskesSay.ToString() + ")";
                        }
                        else if (Ateskesler.instance.ateskes_listesi[j].Nereye == Tercihler.Kendi_ulusum && Ateskesler.instance.ateskes_listesi[j].Kim == Tercihler.butun_uluslar[i])
                        {
                            sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Truce(" + Ateskesler.instance.ateskes_listesi[j].AteskesSay.ToString() + ")";
                        }
                    }
                }
                else if (Tercihler.Kendi_ulusum.Iliski_Kontrol(Tercihler.butun_uluslar[i]) == Diplomacy_Durum.Baris)
                {
                    sonuc_[siradaki_satir].transform.GetChild(3).GetComponent<Text>().text = "Ally";
                }                
                // Rows are counted for every qualifying nation, including an Ateskes nation with
                // no matching truce, so that row shows the two names with an empty result.
                say++;
                siradaki_satir++;
            }
        }
        // Blanks the rows after the filled ones, as in the other views. For example, 5 related
        // nations give kalan 95 and blank rows 5 to 94.
        kalan = toplam - say;
        for (int i = say; i < kalan; i++)
        {
            sonuc_[i].transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            sonuc_[i].transform.GetChild(1).GetComponent<Text>().text = string.Empty;
            sonuc_[i].transform.GetChild(2).gameObject.SetActive(false);
            sonuc_[i].transform.GetChild(3).GetComponent<Text>().text = string.Empty;
        }
    }

}
