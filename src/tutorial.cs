/*
 * Runs a step-by-step tutorial overlay over the game's HUD. Start sets which HUD panels are
 * visible at first. Each panel_..._kapat method hides the current numbered instruction panel and
 * shows the next one. On some steps it also reveals HUD panels while making their buttons
 * non-interactable, so controls can be pointed at without being used. The intended order is
 * ilk_Adim, then the closes for panels one through seven, ending on panel_8, after which
 * Exit_Tutorial leaves the tutorial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Tutorialda kullanılacak yöntemlerin yönetildiği script
/// </summary>
public class tutorial : MonoBehaviour
{
    /// <summary>
    /// Awake stores only the first instance here; a later instance never replaces it.
    /// </summary>
    public static tutorial instance;
    public GameObject p_nufus;
    public GameObject p_sinir;
    public GameObject p_diplomacy;
    public GameObject p_skor;
    public GameObject p_fly;
    public GameObject p_pause;
    public GameObject p_bolgeBilgi;
    public GameObject p_kendiBolgeBilgim;
    public GameObject p_siraylaOynat;
    public GameObject p_army;
    public GameObject p_attack;

    public Button b_nufus;
    public Button b_sinir;
    public Button b_skor;
    public Button b_diplomasi;
    public Button b_army;
    public Button b_attack;

    public GameObject panel_1;
    public GameObject panel_2;
    public GameObject panel_3;
    public GameObject panel_4;
    public GameObject panel_5;
    public GameObject panel_6;
    public GameObject panel_7;
    public GameObject panel_8;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        p_nufus.SetActive(false);
        p_sinir.SetActive(false);
        p_diplomacy.SetActive(false);
        p_skor.SetActive(false);
        p_fly.SetActive(true);
        p_pause.SetActive(true);
        p_bolgeBilgi.SetActive(false);
        p_kendiBolgeBilgim.SetActive(false);
        p_siraylaOynat.SetActive(true);
    }

    public void ilk_Adim()
    {
        // Only interactable is cleared, so these three buttons stay visible but cannot be pressed
        // until panel_bir_kapat hides them.
        p_fly.GetComponent<Button>().interactable = false;
        p_pause.GetComponent<Button>().interactable = false;
        p_siraylaOynat.GetComponent<Button>().interactable = false;
    }
    public void panel_bir_kapat()
    {
        p_fly.SetActive(false);
        p_pause.SetActive(false);
        p_siraylaOynat.SetActive(false);
        panel_1.SetActive(false);
        panel_2.SetActive(true);
        // Each HUD panel is shown with its button locked, so the player sees the control without
        // opening it.
        p_nufus.SetActive(true);
        b_nufus.interactable = false;
        p_sinir.SetActive(true);
        b_sinir.interactable = false;
        p_diplomacy.SetActive(true);
        b_diplomasi.interactable = false;
        p_skor.SetActive(true);
        b_skor.interactable = false;
        p_fly.SetActive(false);
        p_pause.SetActive(false);
        p_bolgeBilgi.SetActive(false);
        p_kendiBolgeBilgim.SetActive(false);
        p_siraylaOynat.SetActive(false);
    }
    public void panel_iki_kapat()
    {
        panel_2.SetActive(false);
        panel_3.SetActive(true);
    }

    public void panel_uc_kapat()
    {
        panel_3.SetActive(false);
        panel_4.SetActive(true);

    }
    public void panel_dort_kapat()
    {
        panel_4.SetActive(false);
        panel_5.SetActive(true);

    }
    public void panel_bes_kapat()
    {
        panel_5.SetActive(false);
        panel_6.SetActive(true);
        // The army and attack panels appear only from these later steps, one per step, each also
        // locked.
        p_army.SetActive(true);
        b_army.interactable = false;
    }
    public void panel_alti_kapat()
    {
        panel_6.SetActive(false);
        panel_7.SetActive(true);
        p_attack.SetActive(true);
        b_attack.interactable = false;

    }
    public void panel_yedi_kapat()
    {
        panel_7.SetActive(false);
        panel_8.SetActive(true);
        // The last step hides every HUD panel revealed earlier; their buttons keep interactable
        // set to false.
        p_nufus.SetActive(false);
        p_sinir.SetActive(false);
        p_diplomacy.SetActive(false);
        p_skor.SetActive(false);
        p_army.SetActive(false);
        p_attack.SetActive(false);
    }

    public void Exit_Tutorial()
    {
        // The scene is loaded by name, so "Main" must be in the build's scene list.
        SceneManager.LoadScene("Main");
    }
}
