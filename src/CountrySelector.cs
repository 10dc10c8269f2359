/*
 * Reacts to clicks on map countries by filling in and showing or hiding UI panels for the clicked
 * region, depending on the global Oyunn.Oyun_Modu. Start subscribes OnCountrySelect to
 * WMSK.instance.OnCountryClick. OnCountrySelect looks up the region's bolge component by the
 * country's name and records the last selected names in PlayerPrefs. For buttonIndex 0 after the
 * game has started, it then takes one branch: a foreign region in Sınır mode, an own region in
 * Sınır mode, Nufus, Diplomasi or DiplomacyPuan. The foreign branch relies on Dostluk_Kontrol for
 * the relation buttons, and the Diplomacy_Durum enum declared here is the relation value compared
 * throughout.
 */
using UnityEngine;
using WorldMapStrategyKit;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Relation states returned by Iliski_Kontrol. Yok and Savas are handled alike for peace, sabotage,
/// ceasefire and attack options, while Baris enables grants, agreements and army support.
/// </summary>
public enum Diplomacy_Durum { Yok, Baris, Ateskes, Savas};
public class CountrySelector : MonoBehaviour
{
    #region Usefull code to make a singleton class
    /// <summary>
    /// Set by the first instance whose Awake runs; later instances leave it unchanged, so it keeps
    /// pointing at that first component.
    /// </summary>
    public static CountrySelector instance;

    private WMSK map;
    private LineMarkerAnimator pathLine;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }


    }
    #endregion
    [Header("Bolge Bilgi")]
    public GameObject panel_bolge_bilgi;
    public GameObject panel_ordu;
    public Text ulke_adi;
    public Text ulus_adi;
    public Text ulus_bolge_sayisi;
    public Button savas_baslat;
    public Button dost_ol;
    public Button ateskes;
    public GameObject hibe;
    public GameObject anlasma;
    public GameObject barisAnlasmasi;
    public GameObject sabotaj;
    public Text ulus_durum_savas;
    public Text ulus_durum_dost;
    public Text text_durum;
    public GameObject casusGonder;
    public Text text_ateskes_say;

    public GameObject bb_star1;
    public GameObject bb_star2;
    public GameObject bb_star3;

    [Header("Bolge Bilgi KEndim")]
    public GameObject panel_bolge_bilgi_kendim;
    public GameObject panel_ordu_destek;
    public GameObject b_bagimsizlik;
    public Text ulke_adi_kendim;
    public Text ulus_adi_kendim;
    public Text ulus_bolge_sayisi_kendim;
    public Text ulus_toplam_nufus_kendim;
    public Text bolgenin_gelirim;
    /// <summary>
    /// Sum of bolge_nufusu over the player's regions, reset to 0 on each own-region click before
    /// summing.
    /// </summary>
    float ulusumun_toplam_nufusu;
    public Button upgradeButton;
    /// <summary>
    /// Country index of the most recent own-region click, also stored under the PlayerPrefs key
    /// SonBolgem.
    /// </summary>
    int sonBolgeminId;
    public Text p_upgrade_money;

    public GameObject bbk_star1;
    public GameObject bbk_star2;
    public GameObject bbk_star3;

    public GameObject tDemirKendim;
    public GameObject tBakirKendim;
    public GameObject tElmasKendim;

    public GameObject tDemir;
    public GameObject tBakir;
    public GameObject tElmas;

    [Header("Nufus Bilgi")]
    public GameObject panel_nufus_bilgi;
    public Text nufus_ulke_adi;
    public Text nufus_ulus_adi;
    public Text nufus_bolge_nufusu;
    public GameObject panel_ittifak;
    public GameObject panel_saldir;
    public GameObject panel_diplomacy;

    /// <summary>
    /// When true, the casusGonder button is made non-interactive on the next foreign-region click
    /// regardless of money.
    /// </summary>
    public bool casus_Gonder_bu_el_tiklandimi = false;
    /// <summary>
    /// The bolge component of the last clicked country, found by a GameObject whose name matches
    /// the map country name; every branch of OnCountrySelect reads it.
    /// </summary>
    private bolge bolge_;

    // Use this for initialization
    void Start()
    {

        map = WMSK.instance;
        // From here on, OnCountrySelect is driven by the map's click event with the country,
        // region and button indexes.
        map.OnCountryClick += OnCountrySelect;
        // Makes sure both last-selection keys exist; an existing stored value is left untouched.
        if (PlayerPrefs.HasKey("SonSecilenBolge") == true)
        {
            PlayerPrefs.GetString("SonSecilenBolge");
        }
        else
        {
            PlayerPrefs.SetString("SonSecilenBolge", null);
        }
        if (PlayerPrefs.HasKey("SonSecilenBolgem") == true)
        {
            PlayerPrefs.GetString("SonSecilenBolgem");
        }
        else
        {
            PlayerPrefs.SetString("SonSecilenBolgem", null);
        }

        // Cleared in Start; no code in this class sets it again, so once it is set true elsewhere
        // the spy button stays disabled until the next Start.
        casus_Gonder_bu_el_tiklandimi = false;
    }
    /// <summary>
    /// Places a yellow 2D text marker at the centre of country id on the map.
    /// </summary>
    void AddMarkerText(int id)
    {

        var m = map.countries[id].center;

        TextMesh t = map.AddMarker2DText("En Büyük Allah", m);
        t.color = Color.yellow;

    }
    /// <summary>
    /// The bookkeeping at the top runs for every click, but only buttonIndex 0 reaches the panel
    /// logic. The first matching branch wins, so the foreign and own Sınır branches exclude each
    /// other, and every branch requires Tercihler.oyun_basladi_mi.
    /// </summary>
    void OnCountrySelect(int countryIndex, int regionIndex, int buttonIndex)
    {
        map.respectOtherUI = true;

            PlayerPrefs.SetString("SonSecilenBolge", map.countries[countryIndex].name);
            // GameObject.Find returns null when no object has this exact name, and calling
            // GetComponent on that null throws, so nothing below would run.
            bolge_ = GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>();
        // In Editor mode the clicked region's nation is passed to gameEditor, and the normal
        // handling still continues afterwards.
        if (Oyunn.Oyun_Modu==Oyun_Modları.Editor)
        {
            gameEditor.instance.Ulus_Secildi(bolge_.bolgenin_ulusu);
        }
            // SonSecilenBolgem only follows the player's own regions, while SonSecilenBolge
            // follows any click.
            if (bolge_.bolgenin_ulusu == Tercihler.Kendi_ulusum)
            {          
                    PlayerPrefs.SetString("SonSecilenBolgem", map.countries[countryIndex].name);
            }


        // These action objects are hidden on every click, and the foreign branch turns back on
        // only those that the relation allows. This keeps a button from a previous selection from
        // staying visible.
        barisAnlasmasi.SetActive(false);
        anlasma.SetActive(false);
        hibe.SetActive(false);
        sabotaj.SetActive(false);

        // Foreign region in Sınır mode: shows panel_bolge_bilgi and hides the own-region, army and
        // army-support panels.
        if (buttonIndex == 0 && Tercihler.oyun_basladi_mi && Oyunn.Oyun_Modu == Oyun_Modları.Sınır && Tercihler.Kendi_ulusum != bolge_.bolgenin_ulusu)
        {
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_bolge_bilgi.SetActive(true);
         
            map.respectOtherUI = true;
            ulke_adi.text = map.countries[countryIndex].name;
            ulus_adi.text = GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolgenin_ulusu.Isim;

            ulus_bolge_sayisi.text = GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolgenin_ulusu.ulusun_bolgeleri.Count.ToString();

            
            // At most one resource icon is shown, checked in the order isBakir, isDemir, isElmas.
            // For example, a region with both isBakir and isDemir shows only tBakir.
            if (bolge_.isBakir)
            {
                tBakir.SetActive(true);
                tElmas.SetActive(false);
                tDemir.SetActive(false);
            }
            else if (bolge_.isDemir)
            {
                tBakir.SetActive(false);
                tElmas.SetActive(false);
                tDemir.SetActive(true);
            }
            else if (bolge_.isElmas)
            {
                tBakir.SetActive(false);
                tElmas.SetActive(true);
                tDemir.SetActive(false);
            }
            else
            {
                tBakir.SetActive(false);
                tElmas.SetActive(false);
                tDemir.SetActive(false);
            }
            // Stars appear only for the nation's capital. All three are reset to white, then
            // blackened from the top: count 3 leaves all white, 2 blackens star3, 1 blackens star3
            // and star2. Any other count leaves all three white.
            if (bolge_ == bolge_.bolgenin_ulusu.ulusun_baskenti)
            {
                bb_star1.SetActive(true);
                bb_star2.SetActive(true);
                bb_star3.SetActive(true);
                bb_star3.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                bb_star2.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                bb_star1.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                if (bolge_.bolgenin_ulusu.ulus_baskent_yildiz_sayisi == 3)
                {

                }

                else if (bolge_.bolgenin_ulusu.ulus_baskent_yildiz_sayisi == 2)
                {
                    bb_star3.GetComponent<Image>().color= new Color(0,0,0,1);
                }
                else if (bolge_.bolgenin_ulusu.ulus_baskent_yildiz_sayisi == 1)
                {
                    bb_star3.GetComponent<Image>().color = new Color(0, 0, 0, 1);
                    bb_star2.GetComponent<Image>().color= new Color(0, 0, 0, 1);
                 }
            }
            else
            {
                bb_star1.SetActive(false);
                bb_star2.SetActive(false);
                bb_star3.SetActive(false);
            }
            // For Ateskes, scans ateskes_listesi for the entry between the two nations in either
            // Kim/Nereye direction and shows its AteskesSay. If no entry matches, text_ateskes_say
            // keeps its earlier text and visibility.
            if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Ateskes)
            {
                text_durum.gameObject.SetActive(true);
                for (int i = 0; i < Ateskesler.instance.ateskes_listesi.Count; i++)
                {
                    if (Ateskesler.instance.ateskes_listesi[i].Kim == Tercihler.Kendi_ulusum && Ateskesler.instance.ateskes_listesi[i].Nereye == bolge_.bolgenin_ulusu)
                    {
                        text_ateskes_say.gameObject.SetActive(true);
                        text_ateskes_say.text = Ateskesler.instance.ateskes_listesi[i].AteskesSay.ToString();
                    }
                    else if (Ateskesler.instance.ateskes_listesi[i].Nereye == Tercihler.Kendi_ulusum && Ateskesler.instance.ateskes_listesi[i].Kim == bolge_.bolgenin_ulusu)
                    {
                        text_ateskes_say.gameObject.SetActive(true);
                        text_ateskes_say.text = Ateskesler.instance.ateskes_listesi[i].AteskesSay.ToString();
                    }
                }
            }
            else
            {
                text_durum.gameObject.SetActive(false);
                text_ateskes_say.gameObject.SetActive(false);
            }
            // The spy button needs at least 1000 money and the flag to be false. For example, 999
            // disables it and 1000 enables it.
            if (Tercihler.Kendi_ulusum.ulus_money < 1000 || casus_Gonder_bu_el_tiklandimi == true)
            {
                casusGonder.GetComponent<Button>().interactable = false;
            }
            else
            {
                casusGonder.GetComponent<Button>().interactable = true;
            }
            // Called after text_durum was shown above, so its own hiding of text_durum wins for
            // natural nations or during TurizmZamani.
            Dostluk_Kontrol(bolge_);
            // Diplomacy actions only apply to non-natural nations outside TurizmZamani. Yok or
            // Savas shows barisAnlasmasi and sabotaj. Baris shows anlasma, and hibe only above
            // 1000, so at exactly 1000 money hibe stays hidden while the spy button is usable.
            if (bolge_.bolgenin_ulusu.ulus_naturalmi == false)
            {
                if ((Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Savas) && Siralama.instance.TurizmZamani == false)
                {
                    barisAnlasmasi.SetActive(true);
                    sabotaj.SetActive(true);
                }
                else if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Baris && Siralama.instance.TurizmZamani == false)
                {
                    if (Tercihler.Kendi_ulusum.ulus_money > 1000)
                    {
                        hibe.SetActive(true);
                    }

                    anlasma.SetActive(true);
                }
                else if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Yok && Siralama.instance.TurizmZamani == false && Tercihler.Kendi_ulusum.ulus_money > 1000)
                {
                    hibe.SetActive(true);
                }
            }
            // Decides panel_saldir by walking the player's regions and returning as soon as one
            // route allows an attack; that return also skips the army-support toggle below. For
            // each region i there are three routes: land (bolge_ is one of its neighbours), sea
            // (both are coastal and some own region has a transport ship, submarine or carrier)
            // and air (region i has a nakliyeUcagi). Each route also requires Yok, Savas or a
            // natural target nation, and TurizmZamani false.
            for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++)
            {
                for (int y = 0; y < Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolgenin_komsulari.Count; y++)
                {
                    if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolgenin_komsulari[y] == bolge_ && Siralama.instance.TurizmZamani == false)
                    {
                        if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Savas || bolge_.bolgenin_ulusu.ulus_naturalmi == true)
                        {
                            panel_saldir.SetActive(true);

                            return;
                        }
                    }
                    else
                    {
                        panel_saldir.SetActive(false);
                    }

                }
                if (bolge_.denize_kiyisi_var == true && Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].denize_kiyisi_var == true)
                {

                   
                    for (int y = 0; y < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; y++)
                    {
                       

                        if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Savas || bolge_.bolgenin_ulusu.ulus_naturalmi == true)
                        {
                         

                            // Reads the counts straight from GetComponent, so every own region
                            // checked here must carry tasimaGemisi, denizalti and ucakGemisi
                            // components.
                            if ((Tercihler.Kendi_ulusum.ulusun_bolgeleri[y].GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi > 0 ||
                               Tercihler.Kendi_ulusum.ulusun_bolgeleri[y].GetComponent<denizalti>().bolgenin_denizalti_sayisi > 0 ||
                               Tercihler.Kendi_ulusum.ulusun_bolgeleri[y].GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi > 0) && Siralama.instance.TurizmZamani == false)
                            {
                                
                                panel_saldir.SetActive(true);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    panel_saldir.SetActive(false);
                }
                if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Savas || bolge_.bolgenin_ulusu.ulus_naturalmi == true)
                {
                    if (Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi > 0 && Siralama.instance.TurizmZamani == false)
                    {
                        panel_saldir.SetActive(true);
                        return;
                    }
                }
            }

            // Reached only when no attack route returned early; army support is offered for Baris
            // relations only.
            if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolge_.bolgenin_ulusu) == Diplomacy_Durum.Baris)
            {
                panel_ordu_destek.SetActive(true);
            }
            else
            {
                panel_ordu_destek.SetActive(false);
            }
          
        }
        else if (buttonIndex == 0 && Tercihler.oyun_basladi_mi && Oyunn.Oyun_Modu == Oyun_Modları.Sınır && Tercihler.Kendi_ulusum == bolge_.bolgenin_ulusu)
        {
            panel_bolge_bilgi.SetActive(false);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(true);
            if (Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count > 1)
            {
                panel_ordu_destek.SetActive(true);
            }

            panel_saldir.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(true);
            map.respectOtherUI = true;
            // Same single-icon choice as the foreign branch, applied to the Kendim icon objects.
            if (bolge_.isBakir)
            {
                tBakirKendim.SetActive(true);
                tElmasKendim.SetActive(false);
                tDemirKendim.SetActive(false);
            }
            else if (bolge_.isDemir)
            {
                tBakirKendim.SetActive(false);
                tElmasKendim.SetActive(false);
                tDemirKendim.SetActive(true);
            }
            else if (bolge_.isElmas)
            {
                tBakirKendim.SetActive(false);
                tElmasKendim.SetActive(true);
                tDemirKendim.SetActive(false);
            }
            else
            {
                tBakirKendim.SetActive(false);
                tElmasKendim.SetActive(false);
                tDemirKendim.SetActive(false);
            }
            // Same star scheme as the foreign branch. For example, a capital with
            // ulus_baskent_yildiz_sayisi 2 shows bbk_star1 and bbk_star2 white and bbk_star3
            // black.
            if (bolge_ == bolge_.bolgenin_ulusu.ulusun_baskenti)
            {
                bbk_star1.SetActive(true);
                bbk_star2.SetActive(true);
                bbk_star3.SetActive(true);
                bbk_star3.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                bbk_star2.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                bbk_star1.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                if (bolge_.bolgenin_ulusu.ulus_baskent_yildiz_sayisi == 3)
                {

                }

                else if (bolge_.bolgenin_ulusu.ulus_baskent_yildiz_sayisi == 2)
                {
                    bbk_star3.GetComponent<Image>().color = new Color(0, 0, 0, 1);
                }
                else if (bolge_.bolgenin_ulusu.ulus_baskent_yildiz_sayisi == 1)
                {
                    bbk_star3.GetComponent<Image>().color = new Color(0, 0, 0, 1);
                    bbk_star2.GetComponent<Image>().color = new Color(0, 0, 0, 1);
                }
            }
            else
            {
                bbk_star1.SetActive(false);
                bbk_star2.SetActive(false);
                bbk_star3.SetActive(false);
            }

            ulke_adi_kendim.text = map.countries[countryIndex].name;
            ulus_adi_kendim.text = GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolgenin_ulusu.Isim;

            ulus_bolge_sayisi_kendim.text = GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolgenin_ulusu.ulusun_bolgeleri.Count.ToString();
            // Runs just before bolge_geliri is read, which is then shown with a "$ " prefix and
            // formatted by formatStringWithDot.
            GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().Bolge_EkonomiG_Kontrol();

            bolgenin_gelirim.text ="$ "+ ExtensionMethod.formatStringWithDot(GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolge_geliri.ToString());

            sonBolgeminId = countryIndex;
            // Both branches store the same index under the same ownership test, so SonBolgem is
            // written whenever the region is the player's, whether or not the key existed.
            if (PlayerPrefs.HasKey("SonBolgem") == true)
            {
                if (GameObject.Find(map.countries[sonBolgeminId].name).GetComponent<bolge>().bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    PlayerPrefs.SetInt("SonBolgem", sonBolgeminId);
                }
            }
            else
            {
                if (GameObject.Find(map.countries[sonBolgeminId].name).GetComponent<bolge>().bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    PlayerPrefs.SetInt("SonBolgem", sonBolgeminId);
                }
            }



            ulusumun_toplam_nufusu = 0;
            for (int i = 0; i < Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count; i++)
            {
                ulusumun_toplam_nufusu += Tercihler.Kendi_ulusum.ulusun_bolgeleri[i].bolge_nufusu;
            }
            // Convert.ToInt64 on the float sum rounds to the nearest integer, with halves going to
            // the even value: a total of 1234.5 becomes 1234, while 1235.5 becomes 1236.
            ulus_toplam_nufus_kendim.text = ExtensionMethod.formatStringWithDot(System.Convert.ToInt64(ulusumun_toplam_nufusu).ToString());



            // Each neighbour held by another nation blinks green and black. In the scene named
            // Game, a white line is also drawn from this country's centre to that neighbour's
            // centre, looked up by bolge_countryIndex, and fades after one second. pathLine keeps
            // only the last line added.
            for (int i = 0; i < bolge_.bolgenin_komsulari.Count; i++)
            {
                if (bolge_.bolgenin_komsulari[i].bolgenin_ulusu != Tercihler.Kendi_ulusum)
                {
                   
                    map.BlinkCountry(bolge_.bolgenin_komsulari[i].name, Color.green, Color.black, .5f, 2);
                    Color color = new Color(Random.Range(0f, 0.5f), Random.Range(0f, 0.5f), Random.Range(0f, 0.5f));
                    float random = Random.Range(0.1f, 5f);

                    if (SceneManager.GetActiveScene().name == "Game")
                    {
                        pathLine = map.AddLine(map.countries[countryIndex].center, map.countries[bolge_.bolgenin_komsulari[i].bolge_countryIndex].center, Color.white, 1, 0.1f);
                        pathLine.drawingDuration = 1;
                        pathLine.autoFadeAfter = 1;
                    }
                }
               
            }

            // b_bagimsizlik is offered for every own region except the nation's capital.
            if (bolge_ != Tercihler.Kendi_ulusum.ulusun_baskenti)
            {
                b_bagimsizlik.SetActive(true);
            }
            else
            {
                b_bagimsizlik.SetActive(false);
            }
        }
        else if (buttonIndex == 0 && Tercihler.oyun_basladi_mi && Oyunn.Oyun_Modu == Oyun_Modları.Nufus)
        {
            panel_nufus_bilgi.SetActive(true);
            nufus_ulke_adi.text = map.countries[countryIndex].name;
            nufus_ulus_adi.text = GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolgenin_ulusu.Isim;
            nufus_bolge_nufusu.text = ExtensionMethod.formatStringWithDot(System.Convert.ToInt64(GameObject.Find(map.countries[countryIndex].name).GetComponent<bolge>().bolge_nufusu).ToString());
        }
        else if (buttonIndex == 0 && Tercihler.oyun_basladi_mi && Oyunn.Oyun_Modu == Oyun_Modları.Diplomasi)
        {
            // Diplomasi mode only recolours the map through the clicked region, passing that
            // region's own nation.
            bolge_.Diplomasiye_Gore_Renklendir(bolge_.bolgenin_ulusu);
        }
        else if (buttonIndex == 0 && Tercihler.oyun_basladi_mi && Oyunn.Oyun_Modu == Oyun_Modları.DiplomacyPuan)
        {
            // Same as Diplomasi mode, but colouring by diplomacy points through
            // Diplomasi_Puana_Gore_Renklendir.
            bolge_.Diplomasi_Puana_Gore_Renklendir(bolge_.bolgenin_ulusu);
            
        }
    }
    #region Upgrade
    /// <summary>
    /// Switches the global mode to Upgrade, which matches none of the buttonIndex 0 branches above,
    /// so later clicks only do the bookkeeping at the top. Also shows the player's money in
    /// p_upgrade_money.
    /// </summary>
    public void BolgeUpgrade()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Upgrade;
        p_upgrade_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString();

    }
    #endregion
   
    /// <summary>
    /// Sets the visibility and interactivity of dost_ol, savas_baslat and ateskes for the clicked
    /// region's nation. The checks run in sequence, so later ones override earlier ones.
    /// </summary>
    void Dostluk_Kontrol(bolge bolgee)
    {
        // The player's own nation, no nation, a natural nation or TurizmZamani: all three buttons
        // and text_durum are hidden.
        if (bolgee.bolgenin_ulusu == Tercihler.Kendi_ulusum || bolgee.bolgenin_ulusu == null || Siralama.instance.TurizmZamani == true || bolgee.bolgenin_ulusu.ulus_naturalmi == true)
        {
            dost_ol.gameObject.SetActive(false);
            savas_baslat.gameObject.SetActive(false);
            ateskes.gameObject.SetActive(false);
            text_durum.gameObject.SetActive(false);
        }
        else
        {
            // Default for any other nation: dost_ol and savas_baslat are visible and usable, and
            // ateskes is hidden.
            dost_ol.gameObject.SetActive(true);
            savas_baslat.gameObject.SetActive(true);
            ateskes.gameObject.SetActive(false);

            dost_ol.interactable = true;
            savas_baslat.interactable = true;

            // A nation already in dostlar or dostluk_yapilabilecekler keeps dost_ol visible but
            // disabled.
            if (Tercihler.Kendi_ulusum.dostlar.Contains(bolgee.bolgenin_ulusu) || Tercihler.Kendi_ulusum.dostluk_yapilabilecekler.Contains(bolgee.bolgenin_ulusu))
            {
                dost_ol.interactable = false;
                savas_baslat.interactable = true;
            }
            // Yok or Savas hides dost_ol, disables savas_baslat and shows ateskes. If a ceasefire
            // was already offered, the next check disables ateskes too; for example, Savas with a
            // pending offer leaves savas_baslat and ateskes visible but disabled.
            if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolgee.bolgenin_ulusu) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(bolgee.bolgenin_ulusu) == Diplomacy_Durum.Savas)
            {
                savas_baslat.interactable = false;
                dost_ol.interactable = false;
                dost_ol.gameObject.SetActive(false);
                ateskes.gameObject.SetActive(true);
                ateskes.interactable = true;
            }
            if ((Tercihler.Kendi_ulusum.Iliski_Kontrol(bolgee.bolgenin_ulusu) == Diplomacy_Durum.Yok || Tercihler.Kendi_ulusum.Iliski_Kontrol(bolgee.bolgenin_ulusu) == Diplomacy_Durum.Savas) && Tercihler.Kendi_ulusum.ateskes_teklif_edilenler.Contains(bolgee.bolgenin_ulusu))
            {
                savas_baslat.interactable = false;
                dost_ol.gameObject.SetActive(false);
                ateskes.interactable = false;
            }
            // Ateskes hides savas_baslat. dost_ol keeps its default state, and ateskes stays
            // hidden as set above.
            if (Tercihler.Kendi_ulusum.Iliski_Kontrol(bolgee.bolgenin_ulusu) == Diplomacy_Durum.Ateskes)
            {
                savas_baslat.gameObject.SetActive(false);              
            }
        }
    }
}
