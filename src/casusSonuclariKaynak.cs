/*
 * Shows the result of a resource spy action against the region the player last selected. The
 * report covers the owner nation's money, the region's income, and its development levels from
 * orduGelistirme and ekonomiGelistirme. SonuclariGetir_Resource finds the region by the
 * PlayerPrefs key SonSecilenBolge and lowers the relation one step for both nations. It then
 * compares spy levels to choose the success or failure panel, charging 1000 on success when the
 * player can afford it. Goster_Resource reads target_ulus, which only SonuclariGetir_Resource
 * sets, so it has to be reached through that method.
 */
using UnityEngine;
using UnityEngine.UI;

public class casusSonuclariKaynak : MonoBehaviour
{
    /// <summary>
    /// Set in Awake by the first copy only, so a later copy never replaces it.
    /// </summary>
    public static casusSonuclariKaynak instance;
    public Text text_bolge_kaynak;
    public GameObject basarili_kaynak, basarisiz_kaynak;
    public Text text_egitimM, text_tatbikatM, text_savunmaS, text_uydu, text_arge, text_bolgeGelir, text_ticaretM, text_yerAltiK, text_enerjiS, text_Tarim, text_saglik, text_gida, text_ulusmoney;
    public bolge target_bolge;
    /// <summary>
    /// Owner nation of the target region. It is set in SonuclariGetir_Resource and read by
    /// Goster_Resource for the money line.
    /// </summary>
    ulus target_ulus;

    int saldiran_casus_level;
    int hedef_anticasus_level;


    private void Awake()
    {
        if (instance == null) instance = this;
    }
    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Lowers the relation one step for both nations, based on kim's view: arti3 becomes arti2,
    /// arti2 becomes arti1, arti1 becomes notr, notr becomes eksi1, eksi1 becomes eksi2 and eksi2
    /// becomes eksi3. mutlak has an empty branch and eksi3 has no branch, so neither changes.
    /// kiminle's view is then set to the same value as kim's.
    /// </summary>
    public void Ulkeler_Arasi_Puan_Dusur(ulus kim, ulus kiminle)
    {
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


    /// <summary>
    /// The relation is lowered before the level check, so a failed attempt still costs diplomacy.
    /// </summary>
    public void SonuclariGetir_Resource()
    {
        target_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        target_ulus = target_bolge.bolgenin_ulusu;
        Ulkeler_Arasi_Puan_Dusur(Tercihler.Kendi_ulusum, target_ulus);
        saldiran_casus_level = Tercihler.Kendi_ulusum.ulusun_casus_level;
        hedef_anticasus_level = target_ulus.ulusun_anticasus_level;

        // This bar is lower than the military report's: equal levels are enough. For example, spy
        // 3 against counter-spy 3 succeeds, while spy 2 against 3 fails.
        if (saldiran_casus_level >= hedef_anticasus_level)
        {
            Goster_Resource();
            // The 1000 fee is taken only if the nation can afford it, and the report has already
            // been shown either way. The money display call runs only after a deduction.
            if (Tercihler.Kendi_ulusum.ulus_money >= 1000)
            {
                Tercihler.Kendi_ulusum.ulus_money -= 1000;
                panelMoney.Parayi_Guncelle();
            }
        }
        else
        {
            Gosterme_Resource();
        }
    }

    /// <summary>
    /// Relies on target_ulus having been set by SonuclariGetir_Resource earlier in the same call
    /// chain.
    /// </summary>
    void Goster_Resource()
    {
        target_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_bolge_kaynak.text = target_bolge.name;
        basarili_kaynak.SetActive(true);
        // The nation's money gets a "$" prefix with no space and dot formatting. The development
        // levels below are shown as plain numbers.
        text_ulusmoney.text = "$" + target_ulus.ulus_money.ToString().formatStringWithDot();
        text_egitimM.text = target_bolge.GetComponent<orduGelistirme>().bolgenin_egitim_merkezi_level.ToString();
        text_tatbikatM.text = target_bolge.GetComponent<orduGelistirme>().bolgenin_tatbikat_merkezi_level.ToString();
        text_savunmaS.text = target_bolge.GetComponent<orduGelistirme>().bolgenin_savunma_sanayi_level.ToString();
        text_uydu.text = target_bolge.GetComponent<orduGelistirme>().bolgenin_uydu_level.ToString();
        text_arge.text = target_bolge.GetComponent<orduGelistirme>().bolgenin_arge_level.ToString();
        // Called before bolge_geliri is read, so the income shown is whatever state this call
        // leaves.
        target_bolge.Bolge_EkonomiG_Kontrol();
        text_bolgeGelir.text = "$ " + target_bolge.bolge_geliri.ToString().formatStringWithDot();
        text_ticaretM.text = target_bolge.GetComponent<ekonomiGelistirme>().bolgenin_ticaret_merkezi_level.ToString();
        text_yerAltiK.text = target_bolge.GetComponent<ekonomiGelistirme>().bolgenin_yeralti_kaynagi_level.ToString();
        text_enerjiS.text = target_bolge.GetComponent<ekonomiGelistirme>().bolgenin_enerji_santrali_level.ToString();
        text_Tarim.text = target_bolge.GetComponent<ekonomiGelistirme>().bolgenin_tarim_level.ToString();
        text_saglik.text = target_bolge.GetComponent<ekonomiGelistirme>().bolgenin_saglik_level.ToString();
        text_gida.text = target_bolge.GetComponent<ekonomiGelistirme>().bolgenin_gida_level.ToString();


    }

    /// <summary>
    /// Every detail text becomes a dash, including the money line. text_bolge_kaynak still shows
    /// the region name.
    /// </summary>
    void Gosterme_Resource()
    {
        target_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_bolge_kaynak.text = target_bolge.name;
        basarisiz_kaynak.SetActive(true);
        text_egitimM.text = "-";
        text_tatbikatM.text = "-";
        text_savunmaS.text = "-";
        text_uydu.text = "-";
        text_arge.text = "-";
        text_bolgeGelir.text = "-";
        text_ticaretM.text = "-";
        text_yerAltiK.text = "-";
        text_enerjiS.text = "-";
        text_Tarim.text = "-";
        text_saglik.text = "-";
        text_gida.text = "-";
        text_ulusmoney.text = "-";
    }

    /// <summary>
    /// Unlike CasusSonuc.Close, this method resets detail texts to dashes instead of emptying them.
    /// It leaves text_bolge_kaynak holding the last region name until the next report overwrites
    /// it.
    /// </summary>
    public void Close()
    {

        basarili_kaynak.SetActive(false);
        basarisiz_kaynak.SetActive(false);
        text_egitimM.text = "-";
        text_tatbikatM.text = "-";
        text_savunmaS.text = "-";
        text_uydu.text = "-";
        text_arge.text = "-";
        text_bolgeGelir.text = "-";
        text_ticaretM.text = "-";
        text_yerAltiK.text = "-";
        text_enerjiS.text = "-";
        text_Tarim.text = "-";
        text_saglik.text = "-";
        text_gida.text = "-";
        text_ulusmoney.text = "-";
        this.gameObject.SetActive(false);
        // The report is dismissed, so the game mode goes back to Sınır.
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;

    }

}
