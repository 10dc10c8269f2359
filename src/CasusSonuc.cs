/*
 * Shows the result of a military spy action against the region the player last selected.
 * SonuclariGetir_Askeri finds that region by the name saved under the PlayerPrefs key
 * SonSecilenBolge. It then lowers the diplomatic relation between the player's nation and the
 * region's owner, and compares spy levels to choose a panel. On success the panel is filled with
 * unit counts; on failure it shows dashes. Close hides both panels, empties every text and sets
 * the game mode back to Sınır.
 */
using UnityEngine;
using UnityEngine.UI;

public class CasusSonuc : MonoBehaviour
{


    /// <summary>
    /// Set in Awake by the first copy only, so a later copy never replaces it.
    /// </summary>
    public static CasusSonuc instance;
    public Text text_bolge;
    public GameObject basarili, basarisiz;
    public Text text_piyadesayisi, text_tanksayisi, text_fuzeAtarsayisi, text_antitanksayisi, text_antifuzeAtarsayisi, text_helikoptersayisi, text_jetsayisi, text_ucaksavarsayisi;
    public bolge target_bolge;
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
    /// Lowers the relation one step for both nations, based only on kim's view: arti3 becomes
    /// arti2, arti2 becomes arti1, arti1 becomes notr, notr becomes eksi1, eksi1 becomes eksi2 and
    /// eksi2 becomes eksi3. The mutlak branch is empty and eksi3 matches no branch, so neither
    /// changes. kiminle's view is overwritten with the same new value, whatever it was before.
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
    /// Runs the whole spy attempt. The relation drop comes first, so it applies whether the attempt
    /// succeeds or fails.
    /// </summary>
    public void SonuclariGetir_Askeri()
    {
        // Needs a scene object named exactly like the saved string, and that object must carry a
        // bolge component.
        target_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        target_ulus = target_bolge.bolgenin_ulusu;
        Ulkeler_Arasi_Puan_Dusur(Tercihler.Kendi_ulusum, target_ulus);
        saldiran_casus_level = Tercihler.Kendi_ulusum.ulusun_casus_level;
        hedef_anticasus_level = target_ulus.ulusun_anticasus_level;

        // Success needs the spy level to beat the target's counter-spy level by more than two. For
        // example, spy 5 against counter-spy 2 passes, because 5 > 4. Spy 4 against 2 fails,
        // because 4 > 4 is false.
        if (saldiran_casus_level > hedef_anticasus_level + 2)
        {
            Goster_Askeri();
            // The 1000 fee is taken only when the nation holds at least that much. With less money
            // the report is still shown and nothing is charged. panelMoney.Parayi_Guncelle is
            // called only after a deduction.
            if (Tercihler.Kendi_ulusum.ulus_money >= 1000)
            {
                Tercihler.Kendi_ulusum.ulus_money -= 1000;
                panelMoney.Parayi_Guncelle();
            }

        }
        else
        {
            Gosterme_Askeri();
        }
    }

    /// <summary>
    /// Looks up the region again from PlayerPrefs instead of using the field. Each count comes from
    /// a unit component on the region object and is passed through formatStringWithDot.
    /// </summary>
    void Goster_Askeri()
    {
        target_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_bolge.text = target_bolge.name;
        basarili.SetActive(true);
        // piyade, tank, fuzeAtar, helikopter and jet are read from their bolgenin_gosterilecek_
        // fields. antiTank, antiFuzeAtar and ucaksavar are read from their plain count fields.
        text_piyadesayisi.text = target_bolge.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi.ToString().formatStringWithDot();
        text_tanksayisi.text = target_bolge.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi.ToString().formatStringWithDot();
        text_fuzeAtarsayisi.text = target_bolge.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi.ToString().formatStringWithDot();
        text_antitanksayisi.text = (target_bolge.GetComponent<antiTank>().bolgenin_antiTanksayisi.ToString()).formatStringWithDot();
        text_antifuzeAtarsayisi.text = (target_bolge.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi.ToString()).formatStringWithDot();
        text_helikoptersayisi.text = target_bolge.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi.ToString().formatStringWithDot();
        text_jetsayisi.text = target_bolge.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi.ToString().formatStringWithDot();
        text_ucaksavarsayisi.text = (target_bolge.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi.ToString()).formatStringWithDot();
    }

    /// <summary>
    /// Only the failure panel is activated here. A success panel left on by an earlier report stays
    /// active until Close runs.
    /// </summary>
    void Gosterme_Askeri()
    {
        target_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        text_bolge.text = target_bolge.name;
        basarisiz.SetActive(true);
        text_piyadesayisi.text = "-";
        text_tanksayisi.text = "-";
        text_fuzeAtarsayisi.text = "-";
        text_antitanksayisi.text = "-";
        text_antifuzeAtarsayisi.text = "-";
        text_helikoptersayisi.text = "-";
        text_jetsayisi.text = "-";
        text_ucaksavarsayisi.text = "-";
    }


    /// <summary>
    /// Both panels are switched off here, because each show method only activates one of them.
    /// Texts are emptied rather than set to dashes.
    /// </summary>
    public void Close()
    {

        basarili.SetActive(false);
        basarisiz.SetActive(false);
        text_piyadesayisi.text = string.Empty;
        text_tanksayisi.text = string.Empty;
        text_fuzeAtarsayisi.text = string.Empty;
        text_antitanksayisi.text = string.Empty;
        text_antifuzeAtarsayisi.text = string.Empty;
        text_helikoptersayisi.text = string.Empty;
        text_jetsayisi.text = string.Empty;
        text_ucaksavarsayisi.text = string.Empty;
        text_bolge.text = string.Empty;
        this.gameObject.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;

    }



}
