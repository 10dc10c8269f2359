/*
 * Switches between six info pages so that no more than one of them is visible at a time. Each
 * public switch method turns its own page on and the other five off. Close turns all six off and
 * also sets the game mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class panelOyunBilgi : MonoBehaviour {
    public GameObject p_asker;
    public GameObject p_ekonomi;
    public GameObject p_nukleer;
    public GameObject p_bonus;
    public GameObject p_baris;
    public GameObject p_adimigec;

    private void Start()
    {

    }

    /// <summary>
    /// Every switch method writes all six flags, so the result does not depend on which page was
    /// open before; adding a page means adding a line to each method.
    /// </summary>
    public void Asker_()
    {
        p_asker.SetActive(true);
        p_ekonomi.SetActive(false);
        p_nukleer.SetActive(false);
        p_bonus.SetActive(false);
        p_baris.SetActive(false);
        p_adimigec.SetActive(false);

    }

    public void Ekonomi_()
    {
        p_asker.SetActive(false);
        p_ekonomi.SetActive(true);
        p_nukleer.SetActive(false);
        p_bonus.SetActive(false);
        p_baris.SetActive(false);
        p_adimigec.SetActive(false);
    }

    public void Nukleer_()
    {
        p_asker.SetActive(false);
        p_ekonomi.SetActive(false);
        p_nukleer.SetActive(true);
        p_bonus.SetActive(false);
        p_baris.SetActive(false);
        p_adimigec.SetActive(false);
    }
    public void Bonus_()
    {
        p_asker.SetActive(false);
        p_ekonomi.SetActive(false);
        p_nukleer.SetActive(false);
        p_bonus.SetActive(true);
        p_baris.SetActive(false);
        p_adimigec.SetActive(false);
    }
    public void Baris_()
    {
        p_asker.SetActive(false);
        p_ekonomi.SetActive(false);
        p_nukleer.SetActive(false);
        p_bonus.SetActive(false);
        p_baris.SetActive(true);
        p_adimigec.SetActive(false);
    }
    public void AdimiGec_()
    {
        p_asker.SetActive(false);
        p_ekonomi.SetActive(false);
        p_nukleer.SetActive(false);
        p_bonus.SetActive(false);
        p_baris.SetActive(false);
        p_adimigec.SetActive(true);
    }
    public void Close()
    {
        p_asker.SetActive(false);
        p_ekonomi.SetActive(false);
        p_nukleer.SetActive(false);
        p_bonus.SetActive(false);
        p_baris.SetActive(false);
        p_adimigec.SetActive(false);
        // Closing the info screen also sets the static Oyun_Modu on Oyunn to Oyun_Modları.Sınır,
        // whatever mode was set before.
        Oyunn.Oyun_Modu=Oyun_Modları.Sınır;

    }
}
