/*
 * Runs the player's nuclear upgrade panel. nuclear_level_up_ac opens it, shows the current level
 * and its price, and turns the buy button off when the nation's money is too low. Level_Atla takes
 * money from Tercihler.Kendi_ulusum, moves through ten priced levels, and on the last one adds a
 * nuclear weapon and starts again at level 0. nuclear_level_down closes the panel. All three share
 * bulundugu_level as the index into fiyat and up_ as the buy button.
 */
using UnityEngine;
using UnityEngine.UI;

public class nuclear : MonoBehaviour
{
    public static nuclear instance;

    public GameObject p_nuclear;

    public GameObject p_nuclearUp;

    public GameObject up;

    public GameObject down;

    public GameObject up_buton;

    public Button up_;

    /// <summary>
    /// Price of each level, indexed by bulundugu_level; ten entries, so only levels 0 to 9 have a
    /// price.
    /// </summary>
    public int[] fiyat = { 50000, 100000, 150000, 200000, 250000, 300000, 350000, 400000, 450000, 500000 };

    public int maxLevel = 10;

    /// <summary>
    /// Copy of the nation's money, read again at the start of each method so comparisons use the
    /// current amount.
    /// </summary>
    private int playerPara;

    public int bulundugu_level;

    public Text level_text;
    public Text fiyat_text;
    public Text nukleer_sayisi_text;

    void Awake()
    {
        if (instance == null)
            instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        up.SetActive(false);
    }
    /// <summary>
    /// The button is switched back on first, so a panel reopened after a purchase lets the player
    /// buy again if the money now covers the price.
    /// </summary>
    public void nuclear_level_up_ac()
    {
        up.SetActive(false);
        down.SetActive(true);
        p_nuclearUp.SetActive(true);
        up_.interactable = true;
        playerPara = Tercihler.Kendi_ulusum.ulus_money;

        level_text.text = (bulundugu_level).ToString();

        // Each of levels 0 to 9 does the same thing with its own index. For example, at level 3
        // with 120000 money the label shows "$ 200000" and the button is turned off.
        if (bulundugu_level == 0)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 1)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 2)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 3)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 4)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 5)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 6)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 7)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 8)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else if (bulundugu_level == 9)
        {
            fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
            if (playerPara < fiyat[bulundugu_level])
            {
                up_.interactable = false;
            }
        }
        else
        {
            // A level outside 0 to 9 is put back to 0, but the texts and the button are left as
            // they were for this call.
            bulundugu_level = 0;
        }
    }
    /// <summary>
    /// Reverses the opening: hides the panel and the down control and shows the up control again.
    /// </summary>
    public void nuclear_level_down()
    {
        up.SetActive(true);
        down.SetActive(false);
        p_nuclearUp.SetActive(false);
    }
    public void Level_Atla()
    {

        playerPara = Tercihler.Kendi_ulusum.ulus_money;

        // If the money is below the current price nothing changes, not even the button.
        if (playerPara >= fiyat[bulundugu_level])
        {
            // Levels 0 to 8 advance one step. For example, with level 0 and 120000 money, 50000 is
            // paid, leaving 70000. The level becomes 1 and the price becomes 100000, so the button
            // is turned off.
            if (bulundugu_level < 9)
            {
                Tercihler.Kendi_ulusum.ulus_money -= fiyat[bulundugu_level];
                // The money display is refreshed right after the payment so it matches the new
                // amount.
                panelMoney.Parayi_Guncelle();
                playerPara = Tercihler.Kendi_ulusum.ulus_money;

                bulundugu_level++;
                level_text.text = (bulundugu_level).ToString();
                fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
                if (playerPara < fiyat[bulundugu_level])
                {
                    up_.interactable = false;
                }
            }
            else if (bulundugu_level >= 9)
            {
                Tercihler.Kendi_ulusum.ulus_money -= fiyat[bulundugu_level];
                panelMoney.Parayi_Guncelle();
                playerPara = Tercihler.Kendi_ulusum.ulus_money;
                Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi++;
                nukleer_sayisi_text.text = (Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi).ToString();

                bulundugu_level = 0;
                level_text.text = (bulundugu_level).ToString();
                fiyat_text.text = "$ " + (fiyat[bulundugu_level]).ToString();
                // Only this method or nuclear_level_up_ac can turn the button off, and only
                // nuclear_level_up_ac turns it back on.
                if (playerPara < fiyat[bulundugu_level])
                {
                    up_.interactable = false;
                }

            }
        }
    }
}
