using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skor butonunda açılan menudeki yönetimi sağlar.
/// </summary>
public class Scroll : MonoBehaviour
{
    /// <summary>
    /// Scrolln içine eklenecek ögenin prefabı
    /// </summary>
    public GameObject itemprefab;
    /// <summary>
    /// Scroll
    /// </summary>
    public GameObject content;
    /// <summary>
    /// ulus ve o ulusun avantaj miktarını içeren dizi
    /// </summary>
    List<ScrollSirala> avantajlar;
    /// <summary>
    /// ulusun toplam nüfusu hesaplanırken geçici olarak skor hesaplamalarında kullanılır.
    /// </summary>
    long nufus;
    /// <summary>
    /// ulusun ekonomisi hesaplanırken geçici olarak skor hesaplamalarında kullanılır.
    /// </summary>
    int ekonomi;
    /// <summary>
    /// ulusun saldiri gücü hesaplanırken geçici olarak skor hesaplamalarında kullanılır.
    /// </summary>
    int saldiri;
    /// <summary>
    /// ulusun savunma gücü hesaplanırken geçici olarak skor hesaplamalarında kullanılır.
    /// </summary>
    int savunma;
    /// <summary>
    /// scroll'un açılıp kapanmasını sağlar.
    /// </summary>
    public GameObject p_oyun_skor;
    string deger;
    void Start()
    {

    }
    /// <summary>
    /// Scroll'u kapatır. Scrolldaki tüm öğeleri temizler.
    /// </summary>
    public void Close()
    {
        // Destroy is deferred to the end of the frame, so childCount and the child indices stay
        // fixed while this loop runs, and every row is removed.
        for (int i = 0; i < content.transform.childCount; i++)
        {
            Destroy(content.transform.GetChild(i).gameObject);
        }
        p_oyun_skor.SetActive(false);
        // Closing the scoreboard also switches the game mode back to Sınır.
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }
    /// <summary>
    /// Skorları nüfusa göre sıralar önce hesaplama yapar avantaj dizisine sonra bu diziyi liste olarak gösterir.
    /// </summary>
    public void Nufusa_gore_sirala()
    {
        // The old rows stay under content until the end of this frame, after the new rows are
        // added below, but they are gone before the next render.
        for (int i = 0; i < content.transform.childCount; i++)
        {
            Destroy(content.transform.GetChild(i).gameObject);
        }
        // A fresh list each time, so no ranking from an earlier sort mode is carried over.
        avantajlar = new List<ScrollSirala>();
        Hamle_Avantaj_Hesapla_Nufus();
        // Sort goes through ScrollSirala.CompareTo, which puts the largest amount first.
        avantajlar.Sort();
        // Adjacent pairs are checked for descending order, and a smaller amount before a larger
        // one triggers another sort and a restart of the scan. With fewer than two entries the
        // loop never runs.
        for (int i = 0; i < avantajlar.Count - 1; i++)
        {
            if (avantajlar[i].Avantaj_miktari < avantajlar[i + 1].Avantaj_miktari)
            {
                avantajlar.Sort();
                i = 0;
            }
        }
        Listele_Nufus();
    }
    /// <summary>
    /// Skorları nüfusa göre hesaplar sırasalamak için. Tüm ulusları avantajlar dizisine ekler.
    /// </summary>
    private void Hamle_Avantaj_Hesapla_Nufus()
    {
        // Reset before the first nation, and again after each nation is added.
        nufus = 0;
        for (int j = 0; j < Tercihler.butun_uluslar.Count; j++)
        {
            // Natural nations and nations with no regions get no row, so rank numbers count only
            // the listed nations.
            if (!Tercihler.butun_uluslar[j].ulus_naturalmi && Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count > 0)
            {
                for (int i = 0; i < Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count; i++)
                {
                    // The sum is kept as a 64-bit value: three regions of 1,500,000,000 give
                    // 4,500,000,000, which is past the int range.
                    nufus += System.Convert.ToInt64(Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].bolge_nufusu);
                }
                avantajlar.Add(new ScrollSirala(Tercihler.butun_uluslar[j], nufus));
                nufus = 0;
            }
        }
    }
    /// <summary>
    /// Sıralanmış olan skorları ekrana yazar.
    /// </summary>
    private void Listele_Nufus()
    {
        for (int j = 0; j < avantajlar.Count; j++)
        {//prefab'dan scroll içine sökülür.
            // The row prefab must have Text components at children 0 to 3, in this order: rank,
            // nation name, amount, region count.
            GameObject newItem = Instantiate(itemprefab);
            // Setting transform.parent keeps the row's world position.
            newItem.transform.parent = content.transform;
            Text satira = newItem.transform.GetChild(0).GetComponent<Text>();
            // Ranks start at 1.
            satira.text = (j + 1).ToString();
            Text uluscombo = newItem.transform.GetChild(1).GetComponent<Text>();
            uluscombo.text = avantajlar[j].Kim.Isim;
            Text miktar = newItem.transform.GetChild(2).GetComponent<Text>();
            deger = avantajlar[j].Avantaj_miktari.ToString();
            // The cap is inclusive: exactly 2,500,000,000 still shows its digits, while
            // 2,500,000,001 shows the capped text.
            if (avantajlar[j].Avantaj_miktari <= 2500000000) //eğer avantaj miktarı 2.5 milyardan büyükse "2.5 B +" gözükür.
            {
                miktar.text = avantajlar[j].Avantaj_miktari.ToString("#,0", new System.Globalization.NumberFormatInfo { NumberGroupSeparator = "." });
            }
            else
            {
                miktar.text = "2.5 B +";
            }
            Text kaleler = newItem.transform.GetChild(3).GetComponent<Text>();
            // The last column is the nation's region count, not its score.
            kaleler.text = avantajlar[j].Kim.ulusun_bolgeleri.Count.ToString();

        }
    }
    /// <summary>
    /// Skorları ekonomiye göre sıralar önce hesaplama yapar avantaj dizisine sonra bu diziyi liste olarak gösterir.  
    /// </summary>
    public void Ekonomiye_gore_sirala()
    {
        for (int i = 0; i < content.transform.childCount; i++)
        {
            Destroy(content.transform.GetChild(i).gameObject);
        }
        avantajlar = new List<ScrollSirala>();
        Hamle_Avantaj_Hesapla_Ekonomi();
        avantajlar.Sort();
        for (int i = 0; i < avantajlar.Count - 1; i++)
        {
            if (avantajlar[i].Avantaj_miktari < avantajlar[i + 1].Avantaj_miktari)
            {
                avantajlar.Sort();
                i = 0;
            }
        }
        Listele_Ekonomi();
    }
    /// <summary>
    /// Skorları ekonomiye göre hesaplar sırasalamak için. Tüm ulusları avantajlar dizisine ekler.
    /// </summary>
    private void Hamle_Avantaj_Hesapla_Ekonomi()
    {
        for (int j = 0; j < Tercihler.butun_uluslar.Count; j++)
        {
            if (!Tercihler.butun_uluslar[j].ulus_naturalmi && Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count > 0)
            {
                // Money is taken as it is, not from the regions, yet a nation still needs at least
                // one region to be listed.
                ekonomi = Tercihler.butun_uluslar[j].ulus_money;
                avantajlar.Add(new ScrollSirala(Tercihler.butun_uluslar[j], ekonomi));
                ekonomi = 0;
            }
        }
    }
    /// <summary>
    /// Sıralanmış olan skorları ekrana yazar.
    /// </summary>
    private void Listele_Ekonomi()
    {
        for (int j = 0; j < avantajlar.Count; j++)
        {//prefab'dan scroll içine sökülür.
            GameObject newItem = Instantiate(itemprefab);
            newItem.transform.parent = content.transform;
            Text satira = newItem.transform.GetChild(0).GetComponent<Text>();
            satira.text = (j + 1).ToString();
            Text uluscombo = newItem.transform.GetChild(1).GetComponent<Text>();
            uluscombo.text = avantajlar[j].Kim.Isim;
            Text miktar = newItem.transform.GetChild(2).GetComponent<Text>();
            // Unlike the population list, amounts here have no display cap.
            miktar.text = ExtensionMethod.formatStringWithDot(avantajlar[j].Avantaj_miktari.ToString());
            Text kaleler = newItem.transform.GetChild(3).GetComponent<Text>();
            kaleler.text = avantajlar[j].Kim.ulusun_bolgeleri.Count.ToString();

        }
    }
    /// <summary>
    /// Skorları saldırıya göre sıralar önce hesaplama yapar avantaj dizisine sonra bu diziyi liste olarak gösterir.  
    /// </summary>
    public void Saldiriya_gore_sirala()
    {
        for (int i = 0; i < content.transform.childCount; i++)
        {
            Destroy(content.transform.GetChild(i).gameObject);
        }
        avantajlar = new List<ScrollSirala>();
        Hamle_Avantaj_Hesapla_Saldiri();
        avantajlar.Sort();
        for (int i = 0; i < avantajlar.Count - 1; i++)
        {
            if (avantajlar[i].Avantaj_miktari < avantajlar[i + 1].Avantaj_miktari)
            {
                avantajlar.Sort();
                i = 0;
            }
        }
        Listele_Saldiri();
    }
    /// <summary>
    /// Skorları saldırıya göre hesaplar sırasalamak için. Tüm ulusları avantajlar dizisine ekler.
    /// </summary>
    private void Hamle_Avantaj_Hesapla_Saldiri()
    {
        for (int j = 0; j < Tercihler.butun_uluslar.Count; j++)
        {
            if (!Tercihler.butun_uluslar[j].ulus_naturalmi && Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count > 0)
            {
                for (int i = 0; i < Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count; i++)
                {
                    // This runs on each region just before that region's land and air attack
                    // points are read.
                    Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].Askeri_Gucleri_Kontrol_Et();
                    // The attack score is the land plus air attack of every region: regions with
                    // 100+50 and 30+0 give 180.
                    saldiri += Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].bolge_toplam_kara_saldiri_puani +
                        Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].bolge_toplam_hava_saldiri_puani;
                }
                avantajlar.Add(new ScrollSirala(Tercihler.butun_uluslar[j], saldiri));
                // The field keeps its value between nations, so it must be zeroed after each add.
                saldiri = 0;
            }
        }
    }
    /// <summary>
    /// Sıralanmış olan skorları ekrana yazar.
    /// </summary>
    private void Listele_Saldiri()
    {
        for (int j = 0; j < avantajlar.Count; j++)
        {//prefab'dan scroll içine sökülür.
            GameObject newItem = Instantiate(itemprefab);
            newItem.transform.parent = content.transform;
            Text satira = newItem.transform.GetChild(0).GetComponent<Text>();
            satira.text = (j + 1).ToString();
            Text uluscombo = newItem.transform.GetChild(1).GetComponent<Text>();
            uluscombo.text = avantajlar[j].Kim.Isim;
            Text miktar = newItem.transform.GetChild(2).GetComponent<Text>();
            miktar.text = ExtensionMethod.formatStringWithDot(avantajlar[j].Avantaj_miktari.ToString());
            Text kaleler = newItem.transform.GetChild(3).GetComponent<Text>();
            kaleler.text = avantajlar[j].Kim.ulusun_bolgeleri.Count.ToString();

        }
    }
    /// <summary>
    /// Skorları savunmaya göre sıralar önce hesaplama yapar avantaj dizisine sonra bu diziyi liste olarak gösterir.  
    /// </summary>
    public void Savunmaya_gore_sirala()
    {
        for (int i = 0; i < content.transform.childCount; i++)
        {
            Destroy(content.transform.GetChild(i).gameObject);
        }
        avantajlar = new List<ScrollSirala>();
        Hamle_Avantaj_Hesapla_Savunma();
        avantajlar.Sort();
        for (int i = 0; i < avantajlar.Count - 1; i++)
        {
            if (avantajlar[i].Avantaj_miktari < avantajlar[i + 1].Avantaj_miktari)
            {
                avantajlar.Sort();
                i = 0;
            }
        }

        Listele_Savunma();
    }
    /// <summary>
    /// Skorları savunmaya göre hesaplar sırasalamak için. Tüm ulusları avantajlar dizisine ekler.
    /// </summary>
    private void Hamle_Avantaj_Hesapla_Savunma()
    {
        for (int j = 0; j < Tercihler.butun_uluslar.Count; j++)
        {
            if (!Tercihler.butun_uluslar[j].ulus_naturalmi && Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count > 0)
            {
                for (int i = 0; i < Tercihler.butun_uluslar[j].ulusun_bolgeleri.Count; i++)
                {
                    // This runs on each region just before that region's land and air defence
                    // points are read.
                    Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].Askeri_Gucleri_Kontrol_Et();
                    // The defence score is the land plus air defence of every region, summed in an
                    // int field.
                    savunma += Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].bolge_toplam_kara_defans_puani +
                        Tercihler.butun_uluslar[j].ulusun_bolgeleri[i].bolge_toplam_hava_defans_puani;
                }
                avantajlar.Add(new ScrollSirala(Tercihler.butun_uluslar[j], savunma));
                // The field keeps its value between nations, so it must be zeroed after each add.
                savunma = 0;
            }
        }
    }
    /// <summary>
    /// Sıralanmış olan skorları ekrana yazar.
    /// </summary>
    private void Listele_Savunma()
    {
        for (int j = 0; j < avantajlar.Count; j++)
        {//prefab'dan scroll içine sökülür.
            GameObject newItem = Instantiate(itemprefab);
            newItem.transform.parent = content.transform;
            Text satira = newItem.transform.GetChild(0).GetComponent<Text>();
            satira.text = (j + 1).ToString();
            Text uluscombo = newItem.transform.GetChild(1).GetComponent<Text>();
            uluscombo.text = avantajlar[j].Kim.Isim;
            Text miktar = newItem.transform.GetChild(2).GetComponent<Text>();
            miktar.text = ExtensionMethod.formatStringWithDot(avantajlar[j].Avantaj_miktari.ToString());
            Text kaleler = newItem.transform.GetChild(3).GetComponent<Text>();
            kaleler.text = avantajlar[j].Kim.ulusun_bolgeleri.Count.ToString();

        }
    }
}
