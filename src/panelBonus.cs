/*
 * Runs a gem-spending bonus panel with three cards of rising cost. Opening it switches the game
 * mode to Bonus and enables only the cards the nation's gem balance covers. Clicking a card hides
 * the other two panels, waits two seconds in a coroutine, then rolls a random index that picks
 * both the shown result image and text and the reward applied later. For cards 1 and 2 the player
 * then presses a country-pick button, which draws a random region of the player's own nation,
 * waits again, names it from the map and adds the reward there; card 3 applies its reward at once
 * to the nation or to every region. Each reward ends by deducting that card's cost from the gem
 * balance, and closing the panel resets every widget and returns the mode to Sınır.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Linq;
using WorldMapStrategyKit;

public class panelBonus : MonoBehaviour
{
    #region NESNELER

    /// <summary>
    /// Set from WMSK.instance in Start and used to turn a country index into the country name that
    /// is both displayed and searched for as a scene object.
    /// </summary>
    private WMSK map;
    public Text elmas_texti;

    public GameObject close_button;
    public GameObject p_bonus_al;

    public Text nukleer_text;

    public GameObject elmas_image;
    public GameObject panel1, panel2, panel3 ;

    /// <summary>
    /// Gem costs of the three cards. Start overwrites any inspector values with 80, 250 and 700,
    /// and the unlock ranges in Guncel_Liste only work while the costs rise in that order.
    /// </summary>
    public int grup1_bedel;
    public int grup2_bedel;
    public int grup3_bedel;


    public Button cardButton1;
    public Button cardButton2;
    public Button cardButton3;

    public GameObject imageLoad1;
    public GameObject imageLoad2;
    public GameObject imageLoad3;

    public GameObject result1;
    public GameObject result2;
    public GameObject result3;

    /// <summary>
    /// Indexed directly by the rolled result, so card 1's arrays need at least 9 entries, card 2's
    /// at least 7 and card 3's at least 6. Basa_Sar also indexes each text array with the matching
    /// image array's length.
    /// </summary>
    public Image[] result1_image;  
    public Image[] result2_image;  
    public Image[] result3_image;

    public Text[] result1_text;
    public Text[] result2_text;
    public Text[] result3_text;




    
    /// <summary>
    /// Country-pick buttons shown after a card 1 or 2 roll. ulkeSec3 and ulkeAdi3 are only hidden
    /// and cleared in Basa_Sar, because card 3 needs no country.
    /// </summary>
    public Button ulkeSec1, ulkeSec2, ulkeSec3;
    public GameObject imageLoad1_1, imageLoad2_2, imageLoad3_3;

    public Text ulkeAdi1, ulkeAdi2, ulkeAdi3;
    


    /// <summary>
    /// Rolled reward index for each card, kept from the roll coroutine until the later reward step
    /// reads it.
    /// </summary>
    public int grup1Sonuc, grup2Sonuc, grup3Sonuc;

    /// <summary>
    /// bolge_ holds the region receiving the current card 1 or 2 reward and is reassigned on each
    /// one; ulus_ holds the nation for card 3.
    /// </summary>
    bolge bolge_;
    ulus ulus_;
    /// <summary>
    /// Country index drawn for card 1, read after the delay by LoadBirr and Ekle_Group1. rd1 is the
    /// list position it was drawn from.
    /// </summary>
    int random_country_group1_id;
    int rd1;
    int random_country_group2_id;
    int rd2;

    int random_country_group3_id;
    int rd3;


    #endregion


    #region BASLANGIC

    /// <summary>
    /// Runs once before the panel is used, so the costs below are in place before Guncel_Liste
    /// compares against them.
    /// </summary>
    private void Start()
    {
        map = WMSK.instance;


        grup1_bedel = 80;

        grup2_bedel = 250;

        grup3_bedel = 700;
    }





    #endregion
    #region FONKSIYONLAR


    /// <summary>
    /// Entry point when the bonus panel is opened. It sets the game mode first and then refreshes
    /// the card states from the current gem balance.
    /// </summary>
    public void Bonus_Al_Tiklandi()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Bonus;

        Guncel_Liste();
    }


    public void Guncel_Liste()
    {
        elmas_texti.text =  Tercihler.Kendi_ulusum.ulusun_elmas_sayisi.ToString().formatStringWithDot();

        // Re-enables both country-pick buttons, which Random_Country_Group1 and
        // Random_Country_Group2 disable after one use.
        ulkeSec1.interactable = true;
        ulkeSec2.interactable = true;


        // The four ranges do not overlap, so exactly one branch runs. With 300 gems, for example,
        // 300 ≥ 250 and 300 < 700, so cards 1 and 2 are enabled and card 3 is not.
        if (Tercihler.Kendi_ulusum.ulusun_elmas_sayisi < grup1_bedel)
        {
            cardButton1.interactable = false;
            cardButton2.interactable = false;
            cardButton3.interactable = false;
        }

        if (Tercihler.Kendi_ulusum.ulusun_elmas_sayisi >= grup1_bedel && Tercihler.Kendi_ulusum.ulusun_elmas_sayisi < grup2_bedel)
        {
            cardButton1.interactable = true;
            cardButton2.interactable = false;
            cardButton3.interactable = false;
        }

        if (Tercihler.Kendi_ulusum.ulusun_elmas_sayisi >= grup2_bedel && Tercihler.Kendi_ulusum.ulusun_elmas_sayisi < grup3_bedel)
        {
            cardButton1.interactable = true;
            cardButton2.interactable = true;
            cardButton3.interactable = false;
        }

        if (Tercihler.Kendi_ulusum.ulusun_elmas_sayisi >= grup3_bedel)
        {
            cardButton1.interactable = true;
            cardButton2.interactable = true;
            cardButton3.interactable = true;
        }
    }





    /// <summary>
    /// Disables card 1 straight away so it cannot be clicked again, which would start a second
    /// roll.
    /// </summary>
    public void Grup1_Tiklandi()
    {
        panel2.SetActive(false);
        panel3.SetActive(false);
        cardButton1.interactable = false;

        StartCoroutine(LoadBir());
  
    }



    IEnumerator LoadBir()
    {
        imageLoad1.SetActive(true);
        yield return new WaitForSeconds(2f);

        // The integer overload of Random.Range excludes its upper bound, so the roll is 0 to 8,
        // one of nine rewards.
        grup1Sonuc = Random.Range(0, 9);

        result1.SetActive(true);

        result1_image[grup1Sonuc].gameObject.SetActive(true);
        result1_text[grup1Sonuc].gameObject.SetActive(true);


        ulkeSec1.gameObject.SetActive(true);
        // Hiding the gem text, close button and gem image keeps the panel open until a country has
        // been picked and LoadBirr has applied the reward and charged the gems.
        elmas_texti.gameObject.SetActive(false);

        close_button.SetActive(false);
        elmas_image.SetActive(false);

    }


    public void Random_Country_Group1()
    {
        // With an empty region list, Random.Range(0, 0) returns 0 and the loop body never runs, so
        // random_country_group1_id keeps its previous value.
        rd1 = Random.Range(0, Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count);

        // The loop stops at position rd1, so its result is the same as reading that list element
        // directly.
        for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++)
        {
            if (rd1 == i)
            {
                random_country_group1_id = Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_countryIndex;

                break;
            }
        }

        // Prevents a second draw while the delayed reward is pending.
        ulkeSec1.interactable = false;

        StartCoroutine(LoadBirr());
    }

    IEnumerator LoadBirr()
    {
        imageLoad1_1.SetActive(true);
        yield return new WaitForSeconds(2f);

        ulkeAdi1.gameObject.SetActive(true);
        // The same name is used again in Ekle_Group1 to find the region object, so the displayed
        // country and the rewarded one match.
        ulkeAdi1.text = map.GetCountry(random_country_group1_id).name;

        elmas_texti.gameObject.SetActive(true);
        close_button.SetActive(true);
        elmas_image.SetActive(true);

        Ekle_Group1();
    }

    void Ekle_Group1()
    {
        // Needs a scene GameObject named exactly like the map country that carries a bolge
        // component along with the unit components used below.
        bolge_ = GameObject.Find(map.GetCountry(random_country_group1_id).name).GetComponent<bolge>();

        if (grup1Sonuc == 0)
        {
            // Results 0 to 4 raise both the real and the displayed count before calling
            // Askeri_Gucleri_Kontrol_Et. Results 5 to 7 change only a single count field.
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi +=  100000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi +=  100000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 1)
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi +=  1000;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi +=  1000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 2)
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi +=  1000;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi +=  1000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 3)
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi +=  500;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi +=  500;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 4)
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi +=  300;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi +=  300;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 5)
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi +=  2000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 6)
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi +=  2000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 7)
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi +=  750;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup1Sonuc == 8)
        {
            // Result 8 gives money instead of units and refreshes the money display through
            // panelMoney.
            Tercihler.Kendi_ulusum.ulus_money +=  100000;
            panelMoney.Parayi_Guncelle();
        }

        // Runs after every result, including an index that matches no branch, so the card cost is
        // charged exactly once per reward.
        Elmas_Guncelle_Bir();
    }




    void Elmas_Guncelle_Bir()
    {
        // The gem balance is only charged after the reward is applied, two delays after the card is
        // clicked.
        Tercihler.Kendi_ulusum.ulusun_elmas_sayisi -=  grup1_bedel;
        // Shows the reduced balance in the same dotted format Guncel_Liste uses, then lets Elmas
        // run its own balance check.
        elmas_texti.text =  Tercihler.Kendi_ulusum.ulusun_elmas_sayisi.ToString().formatStringWithDot();

        Elmas.instance.Elmas_Sayisi_Kontrol();
    }





    /// <summary>
    /// Same flow as card 1, using panel 2, LoadIki and Loadikii.
    /// </summary>
    public void Grup2_Tiklandi()
    {
        panel1.SetActive(false);
        panel3.SetActive(false);
        cardButton2.interactable = false;

        StartCoroutine(LoadIki());
    }



    IEnumerator LoadIki()
    {
        imageLoad2.SetActive(true);
        yield return new WaitForSeconds(2f);

        // The roll is 0 to 6, seven results, matching the seven branches in Ekle_Group2.
        grup2Sonuc = Random.Range(0, 7);

        result2.SetActive(true);

        result2_image[grup2Sonuc].gameObject.SetActive(true);
        result2_text[grup2Sonuc].gameObject.SetActive(true);

        ulkeSec2.gameObject.SetActive(true);
        elmas_texti.gameObject.SetActive(false);

        close_button.SetActive(false);
        elmas_image.SetActive(false);
    }


    public void Random_Country_Group2()
    {
        rd2 = Random.Range(0, Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count);

        for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++)
        {
            if (rd2 == i)
            {
                random_country_group2_id = Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_countryIndex;

                break;
            }
        }

        ulkeSec2.interactable = false;

        StartCoroutine(Loadikii());
    }

    IEnumerator Loadikii()
    {
        imageLoad2_2.SetActive(true);
        yield return new WaitForSeconds(2f);

        ulkeAdi2.gameObject.SetActive(true);
        ulkeAdi2.text = map.GetCountry(random_country_group2_id).name;

        elmas_texti.gameObject.SetActive(true);
        close_button.SetActive(true);
        elmas_image.SetActive(true);

        Ekle_Group2();
    }

    void Ekle_Group2()
    {
        // Uses the same name lookup as card 1, so it has the same scene-object requirement.
        bolge_ = GameObject.Find(map.GetCountry(random_country_group2_id).name).GetComponent<bolge>();

        if (grup2Sonuc == 0)
        {
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi +=  500000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi +=  500000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup2Sonuc == 1)
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi +=  5000;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi +=  5000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup2Sonuc == 2)
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi +=  5000;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi +=  5000;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup2Sonuc == 3)
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi +=  2500;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi +=  2500;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup2Sonuc == 4)
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi +=  1500;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi +=  1500;

            bolge_.Askeri_Gucleri_Kontrol_Et();
        }
        else if (grup2Sonuc == 5)
        {
            // Result 5 sets five development levels to 10 instead of adding to them, so a region
            // already at 10 gains nothing. It then runs the army and economy development checks
            // instead of Askeri_Gucleri_Kontrol_Et.
            bolge_.GetComponent<ekonomiGelistirme>().bolgenin_yeralti_kaynagi_level = 10;
            bolge_.GetComponent<ekonomiGelistirme>().bolgenin_ticaret_merkezi_level = 10;

            bolge_.GetComponent<orduGelistirme>().bolgenin_egitim_merkezi_level = 10;
            bolge_.GetComponent<orduGelistirme>().bolgenin_savunma_sanayi_level = 10;
            bolge_.GetComponent<orduGelistirme>().bolgenin_tatbikat_merkezi_level = 10;

            bolge_.Bolge_OrduG_Kontrol();
            bolge_.Bolge_EkonomiG_Kontrol();
        }
        else if (grup2Sonuc == 6)
        {
            Tercihler.Kendi_ulusum.ulus_money += 500000;
            panelMoney.Parayi_Guncelle();
        }

        // Charges grup2_bedel, so a balance of 250 drops to 0 after this reward.
        Elmas_Guncelle_Iki();
    }



    void Elmas_Guncelle_Iki()
    {
        // grup2_bedel is the value Guncel_Liste checks when unlocking card 2.
        Tercihler.Kendi_ulusum.ulusun_elmas_sayisi -= grup2_bedel;
        elmas_texti.text = Tercihler.Kendi_ulusum.ulusun_elmas_sayisi.ToString().formatStringWithDot();

        Elmas.instance.Elmas_Sayisi_Kontrol();
    }




    /// <summary>
    /// Same start as the other cards, using panel 3 and LoadUc.
    /// </summary>
    public void Grup3_Tiklandi()
    {
        panel1.SetActive(false);
        panel2.SetActive(false);
        cardButton3.interactable = false;

        StartCoroutine(LoadUc());
    }


    IEnumerator LoadUc()
    {
        imageLoad3.SetActive(true);
        yield return new WaitForSeconds(2f);

        // The roll is 0 to 5, six results, matching the six branches in Ekle_Group3.
        grup3Sonuc = Random.Range(0, 6);

        result3.SetActive(true);

        result3_image[grup3Sonuc].gameObject.SetActive(true);
        result3_text[grup3Sonuc].gameObject.SetActive(true);

       



        // Card 3 skips the country pick: the second loading image is shown and the reward is
        // applied right after the roll, and the gem text and close button stay visible throughout.
        imageLoad3_3.gameObject.SetActive(true);

  


        Ekle_Group3();



    }

    




    void Ekle_Group3()
    {
        // Card 3 rewards the nation as a whole rather than one drawn region.
        ulus_ = Tercihler.Kendi_ulusum;

        if (grup3Sonuc == 0)
        {
            // The new nuclear count only reaches nukleer_text when Close_Bonus runs.
            ulus_.ulusun_nukleer_sayisi += 1;
        }
        else if (grup3Sonuc == 1)
        {
            Tercihler.Kendi_ulusum.ulus_money += 2000000;
            panelMoney.Parayi_Guncelle();
        }
        else if (grup3Sonuc == 2)
        {
            // Results 2 to 5 add units to every region of the nation, so the total gain grows with
            // the region count; for example, 4 regions with result 3 gain 8000 tanks.
            foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
            {
                b.GetComponent<piyade>().bolgenin_piyade_sayisi += 100000;
                b.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 100000;

                b.Askeri_Gucleri_Kontrol_Et();
            }
        }
        else if (grup3Sonuc == 3)
        {
            foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
            {
                b.GetComponent<tank>().bolgenin_tank_sayisi += 2000;
                b.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 2000;

                b.Askeri_Gucleri_Kontrol_Et();
            }
        }
        else if (grup3Sonuc == 4)
        {
            foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
            {
                b.GetComponent<jet>().bolgenin_jet_sayisi += 500;
                b.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 500;

                b.Askeri_Gucleri_Kontrol_Et();
            }
        }
        else if (grup3Sonuc == 5)
        {
            foreach (bolge b in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
            {
                b.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 1000;
                b.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 1000;

                b.Askeri_Gucleri_Kontrol_Et();
            }
        }


        // Charges grup3_bedel after the reward, as the other cards do.
        Elmas_Guncelle_Uc();
    }




    void Elmas_Guncelle_Uc()
    {
        // grup3_bedel is the value Guncel_Liste checks when unlocking card 3.
        Tercihler.Kendi_ulusum.ulusun_elmas_sayisi -= grup3_bedel;
        elmas_texti.text = Tercihler.Kendi_ulusum.ulusun_elmas_sayisi.ToString().formatStringWithDot();

        Elmas.instance.Elmas_Sayisi_Kontrol();
    }


    #endregion

    /// <summary>
    /// Hides the panel, updates the nuclear counter card 3 may have raised, resets the widgets, and
    /// only then restores the Sınır mode.
    /// </summary>
    public void Close_Bonus()
    {
        p_bonus_al.SetActive(false);
        nukleer_text.text = Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi.ToString();
        Basa_Sar();
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }


    /// <summary>
    /// Returns every widget to its pre-roll state so the next opening starts with all three panels
    /// shown and no result, country name or loading image visible.
    /// </summary>
    void Basa_Sar()
    {
        ulkeAdi1.text = string.Empty;
        ulkeAdi1.gameObject.SetActive(false);

        ulkeAdi2.text = string.Empty;
        ulkeAdi2.gameObject.SetActive(false);

        ulkeAdi3.text = string.Empty;
        ulkeAdi3.gameObject.SetActive(false);

        imageLoad1.SetActive(false);
        imageLoad1_1.SetActive(false);

        imageLoad2.SetActive(false);
        imageLoad2_2.SetActive(false);

        imageLoad3.SetActive(false);
        imageLoad3_3.SetActive(false);

        ulkeSec1.gameObject.SetActive(false);
        ulkeSec2.gameObject.SetActive(false);
        ulkeSec3.gameObject.SetActive(false);

        result1.SetActive(false);
        result2.SetActive(false);
        result3.SetActive(false);

        panel1.SetActive(true);
        panel2.SetActive(true);
        panel3.SetActive(true);

        // Each pair of loops hides every result image and text, not just the rolled one, so a
        // result left from an earlier session is cleared as well.
        for (int i = 0; i < result1_image.Length; i++)
        {
            result1_image[i].gameObject.SetActive(false);
            result1_text[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < result2_image.Length; i++)
        {
            result2_image[i].gameObject.SetActive(false);
            result2_text[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < result3_image.Length; i++)
        {
            result3_image[i].gameObject.SetActive(false);
            result3_text[i].gameObject.SetActive(false);
        }

    }



}
