/*
 * Fills a panel about the nation that owns the region whose GameObject name is stored under the
 * "SonSecilenBolge" PlayerPrefs key, and shows one of two pairs of objects depending on whether
 * that nation is in Tercihler.Kendi_ulusum.ulusun_dusmanlari. Savas_Baslat and Baris_Yap look up
 * the same nation again and pass it to Dusman_Ekle or Dusman_Cikar. Close then hides this panel
 * and shows panelNufus and panelSinir again.
 */
using UnityEngine;
using UnityEngine.UI;

public class panelIliskiDurumu : MonoBehaviour
{
    public static panelIliskiDurumu instance;

    public GameObject panelNufus, panelSinir;
    public Text ulusAdi, ulusBolgeSayisi;
    public GameObject iliskiDurumuBaris, iliskiDurumuSavas, savasBaslat, barisYap;

    ulus secilen_ulus;

    public panelIliskiDurumu()
    {

    }

    void Awake()
    {
        // The first panel to wake takes instance, and later copies leave it unchanged.
        if (!instance)
        {
            instance = this;
        }
    }

    void Start()
    {
        
    }

    public void Close()
    {
        gameObject.SetActive(false);
        panelNufus.SetActive(true);
        panelSinir.SetActive(true);
    }

    public void Bilgileri_Cek()
    {
        secilen_ulus = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        ulusAdi.text = secilen_ulus.Isim;
        ulusBolgeSayisi.text = secilen_ulus.ulusun_bolgeleri.Count.ToString();
        
        // The not-listed pair is set before the loop so that an empty ulusun_dusmanlari list,
        // where the loop never runs, still shows iliskiDurumuBaris and savasBaslat.
        iliskiDurumuSavas.SetActive(false);
        barisYap.SetActive(false);
        iliskiDurumuBaris.SetActive(true);
        savasBaslat.SetActive(true);

        for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_dusmanlari.Count; i++)
        {
            // Entries are matched by GameObject name, not by reference. On the first match the
            // pairs swap, and break stops later non-matching entries from swapping them back.
            if (secilen_ulus.name == Tercihler.Kendi_ulusum.ulusun_dusmanlari[i].name)
            {
                //Düşman listemde varsa düşman yazdıracak
                Debug.Log("1");
                iliskiDurumuBaris.SetActive(false);
                savasBaslat.SetActive(false);

                iliskiDurumuSavas.SetActive(true);
                barisYap.SetActive(true);
                break;
            }
            else
            {
                iliskiDurumuSavas.SetActive(false);
                barisYap.SetActive(false);

                iliskiDurumuBaris.SetActive(true);
                savasBaslat.SetActive(true);
            }              
        }


    }

    public void Savas_Baslat()
    {
        secilen_ulus = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        Tercihler.Kendi_ulusum.Dusman_Ekle(secilen_ulus);
        Close();
    }

    public void Baris_Yap()
    {
        secilen_ulus = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        Tercihler.Kendi_ulusum.Dusman_Cikar(secilen_ulus);
        Close();
    }
}
