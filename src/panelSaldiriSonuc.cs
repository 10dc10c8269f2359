/*
 * Shows the outcome of a battle between an attacking and a defending region, and settles the
 * plunder between their nations. Sonuclari_Goster receives every unit count and loss as separate
 * integers and writes them into the Text fields. It then computes grain and oil plunder from the
 * defender nation's stock, moves that plunder between the two nations, enables one outcome banner
 * and calls Toggle. Toggle ties the game clock to the visibility of panel_hersey, so the game
 * stays paused while the result is shown. Close hides everything, restores the loading object and
 * calls Toggle again to resume time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class panelSaldiriSonuc : MonoBehaviour {
    /// <summary>
    /// Set in Awake by the first instance to wake; a later instance leaves it unchanged.
    /// </summary>
    public static panelSaldiriSonuc instance;
    public GameObject panel_saldiri_sonuc;
    public GameObject panel_hersey;
    public GameObject basarili;
    public GameObject basarisiz;
    public GameObject basarili_ama;
    public GameObject p_loading;
    /// <summary>
    /// Plunder of the last shown battle, recomputed on each call to Sonuclari_Goster before it is
    /// displayed and transferred.
    /// </summary>
    int yagma_miktari_tahil;
    int yagma_miktari_petrol;
    [Header("Saldiran")]
    public Text saldiran_piyade;
    public Text saldiran_piyade_kayip;

    public Text saldiran_tank;
    public Text saldiran_tank_kayip;

    public Text saldiran_fuzeAtar;
    public Text saldiran_fuzeAtar_kayip;

    public Text saldiran_helikopter;
    public Text saldiran_helikopter_kayip;

    public Text saldiran_jet;
    public Text saldiran_jet_kayip;

    public Text saldiran_tasimaGemisi;
    public Text saldiran_tasimaGemisi_kayip;

    public Text saldiran_bolge;
    public Text saldiran_yagma_tahil;
    public Text saldiran_yagma_petrol;

    [Header("Savunan")]
    public Text savunan_piyade;
    public Text savunan_piyade_kayip;

    public Text savunan_tank;
    public Text savunan_tank_kayip;

    public Text savunan_fuzeAtar;
    public Text savunan_fuzeAtar_kayip;

    public Text savunan_antitank;
    public Text savunan_antitank_kayip;

    public Text savunan_antiFuzeAtar;
    public Text savunan_antiFuzeAtar_kayip;

    public Text savunan_helikopter;
    public Text savunan_helikopter_kayip;

    public Text savunan_jet;
    public Text savunan_jet_kayip;

    public Text savunan_ucaksavar;
    public Text savunan_ucaksavar_kayip;

    public Text savunan_bolge;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Use this for initialization
    void Start () {
		
	}
    /// <summary>
    /// Expects basari to be 1 for a success and 0 for a failure; any other value takes the failure
    /// plunder rules but shows no outcome banner. Both regions' nations are modified, so calling it
    /// twice for one battle transfers plunder twice.
    /// </summary>
    public void Sonuclari_Goster(bolge saldiran, bolge savunan, int basari, int baskent_durumu, int saldiran_piyade_, int saldiran_piyade_kayip_, int saldiran_tank_, int saldiran_tank_kayip_ , int saldiran_fuzeAtar_, int saldiran_fuzeAtar_kayip_, int saldiran_helikopter_, int saldiran_helikopter_kayip_, int saldiran_jet_, int saldiran_jet_kayip_, int saldiran_tasimaGemisi_, int saldiran_tasimaGemisi_kayip_, int savunan_piyade_, int savunan_piyade_kayip_, int savunan_tank_, int savunan_tank_kayip_, int savunan_fuzeAtar_, int savunan_fuzeAtar_kayip_, int savunan_antitank_, int savunan_antitank_kayip_, int savunan_antiFuzeAtar_, int savunan_antiFuzeAtar_kayip_, int savunan_helikopter_, int savunan_helikopter_kayip_, int savunan_jet_, int savunan_jet_kayip_, int savunan_ucaksavar_, int savunan_ucaksavar_kayip_, bool saldiran_kara_varmi)
    {
        // The loading object is hidden and the result panel is shown first; panel_hersey must be
        // active before the Toggle call at the end so that time is paused.
        p_loading.SetActive(false);
        panel_hersey.SetActive(true);
        panel_saldiri_sonuc.GetComponent<Image>().enabled = true;

        saldiran_piyade.text = saldiran_piyade_.ToString().formatStringWithDot();
        saldiran_piyade_kayip.text = saldiran_piyade_kayip_.ToString().formatStringWithDot();

        saldiran_tank.text = saldiran_tank_.ToString().formatStringWithDot();
        saldiran_tank_kayip.text = saldiran_tank_kayip_.ToString().formatStringWithDot();

        saldiran_fuzeAtar.text = saldiran_fuzeAtar_.ToString().formatStringWithDot();
        saldiran_fuzeAtar_kayip.text = saldiran_fuzeAtar_kayip_.ToString().formatStringWithDot();

        saldiran_helikopter.text = saldiran_helikopter_.ToString().formatStringWithDot();
        saldiran_helikopter_kayip.text = saldiran_helikopter_kayip_.ToString().formatStringWithDot();

        saldiran_jet.text = saldiran_jet_.ToString().formatStringWithDot();
        saldiran_jet_kayip.text = saldiran_jet_kayip_.ToString().formatStringWithDot();

        // Transport ship counts are written as plain integers, without the dot grouping applied to
        // the other counts.
        saldiran_tasimaGemisi.text = saldiran_tasimaGemisi_.ToString();
        saldiran_tasimaGemisi_kayip.text = saldiran_tasimaGemisi_kayip_.ToString();
        saldiran_bolge.text = saldiran.name;

        if (basari==1)
        {
            // On a success, a tenth of the defender's grain is taken, but only when the stock is
            // above 20000. For example, 50000 yields 5000, while exactly 20000 yields nothing.
            if (savunan.bolgenin_ulusu.ulusun_tahil_miktari > 20000)
            {
                yagma_miktari_tahil = savunan.bolgenin_ulusu.ulusun_tahil_miktari / 10;
            }
            else yagma_miktari_tahil = 0;
            // Oil follows the same rule with a threshold of 500: 1200 yields 120, and 500 yields
            // 0.
            if (savunan.bolgenin_ulusu.ulusun_petrol_miktari > 500)
                {
                    yagma_miktari_petrol = savunan.bolgenin_ulusu.ulusun_petrol_miktari / 10;
                } else yagma_miktari_petrol = 0;

            // When land units took part in the attack and baskent_durumu is 0, each defender loss
            // field shows the defender's full count. The whole defending force is displayed as
            // lost, and the separate loss arguments are not used.
            if (saldiran_kara_varmi && baskent_durumu == 0)
            {
                savunan_piyade.text = savunan_piyade_.ToString().formatStringWithDot();
                savunan_piyade_kayip.text = savunan_piyade_.ToString().formatStringWithDot();


                savunan_tank.text = savunan_tank_.ToString().formatStringWithDot();
                savunan_tank_kayip.text = savunan_tank_.ToString().formatStringWithDot();

                savunan_fuzeAtar.text = savunan_fuzeAtar_.ToString().formatStringWithDot();
                savunan_fuzeAtar_kayip.text = savunan_fuzeAtar_.ToString().formatStringWithDot();

                savunan_antitank.text = savunan_antitank_.ToString().formatStringWithDot();
                savunan_antitank_kayip.text = savunan_antitank_.ToString().formatStringWithDot();

                savunan_antiFuzeAtar.text = savunan_antiFuzeAtar_.ToString().formatStringWithDot();
                savunan_antiFuzeAtar_kayip.text = savunan_antiFuzeAtar_.ToString().formatStringWithDot();

                savunan_helikopter.text = savunan_helikopter_.ToString().formatStringWithDot();
                savunan_helikopter_kayip.text = savunan_helikopter_.ToString().formatStringWithDot();

                savunan_jet.text = savunan_jet_.ToString().formatStringWithDot();
                savunan_jet_kayip.text = savunan_jet_.ToString().formatStringWithDot();

                savunan_ucaksavar.text = savunan_ucaksavar_.ToString().formatStringWithDot();
                savunan_ucaksavar_kayip.text = savunan_ucaksavar_.ToString().formatStringWithDot();
            }

            else
            {
                // Otherwise, the losses are shown as they were passed in.
                savunan_piyade.text = savunan_piyade_.ToString().formatStringWithDot();
                savunan_piyade_kayip.text = savunan_piyade_kayip_.ToString().formatStringWithDot();


                savunan_tank.text = savunan_tank_.ToString().formatStringWithDot();
                savunan_tank_kayip.text = savunan_tank_kayip_.ToString().formatStringWithDot();

                savunan_fuzeAtar.text = savunan_fuzeAtar_.ToString().formatStringWithDot();
                savunan_fuzeAtar_kayip.text = savunan_fuzeAtar_kayip_.ToString().formatStringWithDot();

                savunan_antitank.text = savunan_antitank_.ToString().formatStringWithDot();
                savunan_antitank_kayip.text = savunan_antitank_kayip_.ToString().formatStringWithDot();

                savunan_antiFuzeAtar.text = savunan_antiFuzeAtar_.ToString().formatStringWithDot();
                savunan_antiFuzeAtar_kayip.text = savunan_antiFuzeAtar_kayip_.ToString().formatStringWithDot();

                savunan_helikopter.text = savunan_helikopter_.ToString().formatStringWithDot();
                savunan_helikopter_kayip.text = savunan_helikopter_kayip_.ToString().formatStringWithDot();

                savunan_jet.text = savunan_jet_.ToString().formatStringWithDot();
                savunan_jet_kayip.text = savunan_jet_kayip_.ToString().formatStringWithDot();

                savunan_ucaksavar.text = savunan_ucaksavar_.ToString().formatStringWithDot();
                savunan_ucaksavar_kayip.text = savunan_ucaksavar_kayip_.ToString().formatStringWithDot();
            }
        }
 
        else
        {
            // On a failure, plunder is a thirtieth of the stock, and only when more than 100000
            // infantry attacked. With 150000 infantry and 50000 grain, integer division gives
            // 1666.
            if (saldiran_piyade_ > 100000 && savunan.bolgenin_ulusu.ulusun_tahil_miktari > 20000)
            {
                yagma_miktari_tahil = savunan.bolgenin_ulusu.ulusun_tahil_miktari / 30;
            }
            else yagma_miktari_tahil = 0;
            if (saldiran_piyade_ > 100000 && savunan.bolgenin_ulusu.ulusun_petrol_miktari > 500)
            {
                yagma_miktari_petrol = savunan.bolgenin_ulusu.ulusun_petrol_miktari / 30;
            }
            else yagma_miktari_petrol = 0;


            savunan_piyade.text = savunan_piyade_.ToString().formatStringWithDot();
            savunan_piyade_kayip.text = savunan_piyade_kayip_.ToString().formatStringWithDot();


            savunan_tank.text = savunan_tank_.ToString().formatStringWithDot();
            savunan_tank_kayip.text = savunan_tank_kayip_.ToString().formatStringWithDot();

            savunan_fuzeAtar.text = savunan_fuzeAtar_.ToString().formatStringWithDot();
            savunan_fuzeAtar_kayip.text = savunan_fuzeAtar_kayip_.ToString().formatStringWithDot();

            savunan_antitank.text = savunan_antitank_.ToString().formatStringWithDot();
            savunan_antitank_kayip.text = savunan_antitank_kayip_.ToString().formatStringWithDot();

            savunan_antiFuzeAtar.text = savunan_antiFuzeAtar_.ToString().formatStringWithDot();
            savunan_antiFuzeAtar_kayip.text = savunan_antiFuzeAtar_kayip_.ToString().formatStringWithDot();

            savunan_helikopter.text = savunan_helikopter_.ToString().formatStringWithDot();
            savunan_helikopter_kayip.text = savunan_helikopter_kayip_.ToString().formatStringWithDot();

            savunan_jet.text = savunan_jet_.ToString().formatStringWithDot();
            savunan_jet_kayip.text = savunan_jet_kayip_.ToString().formatStringWithDot();

            savunan_ucaksavar.text = savunan_ucaksavar_.ToString().formatStringWithDot();
            savunan_ucaksavar_kayip.text = savunan_ucaksavar_kayip_.ToString().formatStringWithDot();
        }

        // The displayed plunder is zero when neither threshold above was passed.
        saldiran_yagma_tahil.text = yagma_miktari_tahil.ToString().formatStringWithDot();
        saldiran_yagma_petrol.text = yagma_miktari_petrol.ToString().formatStringWithDot();
        // The transfer subtracts at most a tenth of a stock that is above its threshold, so it
        // cannot push the defender below zero.
        saldiran.bolgenin_ulusu.ulusun_tahil_miktari += yagma_miktari_tahil;
        savunan.bolgenin_ulusu.ulusun_tahil_miktari -= yagma_miktari_tahil;
        saldiran.bolgenin_ulusu.ulusun_petrol_miktari += yagma_miktari_petrol;
        savunan.bolgenin_ulusu.ulusun_petrol_miktari -= yagma_miktari_petrol;

        savunan_bolge.text = savunan.name;

        // Banners are only switched on here and only switched off in Close, so the panel relies on
        // Close being called between two results.
        if (basari == 0)
        {
            basarisiz.SetActive(true);
        }
        else if (basari == 1)
        {
            if (saldiran_kara_varmi)
            {
                basarili.SetActive(true);
            }
            else
            {
                basarili_ama.SetActive(true);
            }
        }
        // Pauses the game by setting Time.timeScale to 0, since panel_hersey was activated above.
        Toggle();
    }

    /// <summary>
    /// Reverses Sonuclari_Goster. It hides the panel and every banner, shows the loading object
    /// again, and calls Toggle after panel_hersey is hidden so that time resumes at normal speed.
    /// </summary>
    public void Close()
    {
        panel_hersey.SetActive(false);
        panel_saldiri_sonuc.GetComponent<Image>().enabled = false;
        basarisiz.SetActive(false);
        basarili.SetActive(false);
        basarili_ama.SetActive(false);
        p_loading.SetActive(true);
        Toggle();
      
    }
    /// <summary>
    /// Reads activeSelf, which is the object's own flag regardless of its parents, and sets
    /// timeScale to 0 or 1 accordingly. A timeScale of 0 stops anything driven by scaled time, such
    /// as Time.deltaTime-based motion.
    /// </summary>
    public void Toggle()
    {

        if (panel_hersey.activeSelf)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }
}
