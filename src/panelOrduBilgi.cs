/*
 * Shows the army stationed in the last selected region and sells units into that region, paid from
 * the player's nation balance. Bolgenin_Ordusunu_Goster looks up the region by a name stored in
 * PlayerPrefs, fills one label per unit type, and hides the naval buttons for regions without a
 * coast. Start fixes three tier prices for each of twelve unit types from the fiyatlar tables,
 * five times higher in sandbox mode. Update then enables or greys out every buy button each frame
 * by comparing its price with a cached copy of the balance. Each Satin_Al method subtracts its
 * price, adds units to the region, refreshes the labels and recaches the balance, so
 * Bolgenin_Ordusunu_Goster must have picked a region before any purchase runs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component holds both the read-only army view and all thirty-six purchase handlers. They
/// share three pieces of state: the selected region in bolge_, the per-tier prices, and the cached
/// balance in ulus_para.
/// </summary>
public class panelOrduBilgi : MonoBehaviour
{
    /// <summary>
    /// Awake sets this from the first panel that wakes; a later instance leaves it unchanged, so
    /// code reading panelOrduBilgi.instance gets that first panel.
    /// </summary>
    public static panelOrduBilgi instance;
    /// <summary>
    /// This is the region whose army is shown and bought into. It stays null until
    /// Bolgenin_Ordusunu_Goster assigns it, and every purchase method reads components from it.
    /// </summary>
    GameObject bolge_;
    /// <summary>
    /// This marker is active only while the Sandbox preference is nonzero; Start sets it once.
    /// </summary>
    public GameObject t_sandboxMode;

    /// <summary>
    /// There is one label per unit type for the region's current count. Bolgenin_Ordusunu_Goster
    /// fills all of them, and each purchase rewrites only the label of the type it bought.
    /// </summary>
    public Text textPiyade, textTank, textFuzeAtar, textAntiTank, textAntiFuzeAtar,textHelikopter,textJet,textUcaksavar,textTasimaGemisi,textUcakGemisi,textDenizalti,textNakliyeUcagi;
    /// <summary>
    /// These extra naval labels are switched off and on together with the naval buy buttons,
    /// depending on whether the region has a coast.
    /// </summary>
    public GameObject textTasimaGemisi2, textUcakGemisi2, textDenizalti2;


    /// <summary>
    /// Bolgenin_Ordusunu_Goster switches this money panel on when the army view opens.
    /// </summary>
    public GameObject p_money;
    /// <summary>
    /// Both labels show the nation balance. Every purchase writes the same formatted value to both,
    /// while opening the view writes only para.
    /// </summary>
    public Text ulus_money,para;
    /// <summary>
    /// This is a cached copy of Tercihler.Kendi_ulusum.ulus_money that the per-frame button checks
    /// compare prices against. It is refreshed in Start, in Bolgenin_Ordusunu_Goster and at the end
    /// of each purchase. A balance change made elsewhere is seen here only at the next of those
    /// refreshes.
    /// </summary>
    int ulus_para;

    /// <summary>
    /// There are three buttons per unit type, one per price tier. Update toggles their
    /// Button.interactable every frame, and the nine naval buttons are also hidden for inland
    /// regions.
    /// </summary>
    [Header("Butonlar")]
    public GameObject b_piyade_1k, b_piyade_10k, b_piyade_25k, b_tank_10, b_tank_100, b_tank_250, b_fuzeAtar_10, b_fuzeAtar_100, b_fuzeAtar_250,
    b_antiTank_10, b_antiTank_100, b_antiTank_250, b_antiFuzeAtar_10, b_antiFuzeAtar_100, b_antiFuzeAtar_250, b_helikopter_5, b_helikopter_50, b_helikopter_100,
    b_jet_5, b_jet_30, b_jet_70, b_ucaksavar_5, b_ucaksavar_50, b_ucaksavar_100, b_tasimaGemisi_1, b_tasimaGemisi_5, b_tasimaGemisi_10, b_ucakGemisi_1, b_ucakGemisi_5,
    b_ucakGemisi_10, b_denizalti_1, b_denizalti_5, b_denizalti_10, b_nakliyeUcagi_1, b_nakliyeUcagi_5, b_nakliyeUcagi_10;

    /// <summary>
    /// Each purchase overwrites this field with a scene lookup of the object named SesAlma, so a
    /// value assigned in the Inspector is replaced on the first buy.
    /// </summary>
    public GameObject audio_;

    /// <summary>
    /// These tier prices are private ints, so they start at zero until Fiyatlari_Belirle fills them
    /// during Start. The field names mirror the button names; the unit amounts actually granted are
    /// set in the purchase methods.
    /// </summary>
    [Header("Fiyatlar")]
    int piyade_1k, piyade_10k, piyade_25k, tank_10, tank_100, tank_250, fuzeAtar_10, fuzeAtar_100, fuzeAtar_250,
    antiTank_10, antiTank_100, antiTank_250, antiFuzeAtar_10, antiFuzeAtar_100, antiFuzeAtar_250, helikopter_5, helikopter_50, helikopter_100,
    jet_5, jet_30, jet_70, ucaksavar_5, ucaksavar_50, ucaksavar_100, tasimaGemisi_1, tasimaGemisi_5, tasimaGemisi_10, ucakGemisi_1, ucakGemisi_5,
    ucakGemisi_10, denizalti_1, denizalti_5, denizalti_10, nakliyeUcagi_1, nakliyeUcagi_5, nakliyeUcagi_10;


    /// <summary>
    /// Unity runs Awake before Start, so instance is set before other scripts' Start methods run in
    /// the same scene load.
    /// </summary>
    private void Awake()
    {
        if(instance==null)
        {
            instance = this;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // The cache is seeded here so the first Update compares prices against the real balance
        // rather than zero.
        ulus_para = Tercihler.Kendi_ulusum.ulus_money;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a game that never stored Sandbox runs
        // in normal mode; any nonzero value counts as sandbox.
        if (PlayerPrefs.GetInt("Sandbox") == 0) 
        {
            t_sandboxMode.SetActive(false);
        }
        else
        {
            t_sandboxMode.SetActive(true);
        }

            // Prices are chosen after the same Sandbox read. Unity calls Update only after Start,
            // so the button checks see these prices and not the zero defaults.
            Fiyatlari_Belirle();
    }

    // Update is called once per frame
    void Update()
    {
        // There are twelve checks, one per unit type. Running them every frame makes the buttons
        // follow the cached balance as soon as a purchase recaches it.
        Piyade_Buton_Control();
        Tank_Buton_Control();
        FuzeAtar_Buton_Control();
        AntiTank_Buton_Control();
        AntiFuzeAtar_Buton_Control();
        Helikopter_Buton_Control();
        Jet_Buton_Control();
        Ucaksavar_Buton_Control();
        // The naval checks run even while their buttons are hidden. GetComponent works on inactive
        // objects, so the interactable state is already correct when the buttons are shown again.
        TasimaGemisi_Buton_Control();
        UcakGemisi_Buton_Control();
        Denizalti_Buton_Control();
        NakliyeUcagi_Buton_Control();
    }

    /// <summary>
    /// Opens the view for the region named by the SonSecilenBolge preference. It recaches the
    /// balance, stores the region in bolge_, fills the twelve count labels and shows or hides the
    /// naval controls. The purchase methods work on the bolge_ set here, so they act on whichever
    /// region was opened most recently.
    /// </summary>
    public void Bolgenin_Ordusunu_Goster()
    {
        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
        // Only para is refreshed when the view opens; ulus_money is rewritten by the purchase
        // methods.
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        // Sets the shared game mode to Oyun_Modları.Bilgi before the panel content is filled.
        Oyunn.Oyun_Modu = Oyun_Modları.Bilgi;
        p_money.SetActive(true);
        // GameObject.Find matches by object name, so the stored string must equal the region
        // object's name. If no active object has that name, Find returns null and the GetComponent
        // calls below throw a NullReferenceException.
        bolge_ = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge"));
        // The region object must carry one component per unit type, plus a bolge component, for
        // these reads to succeed. The eight land and air counts are passed through
        // formatStringWithDot.
        textPiyade.text = bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi.ToString().formatStringWithDot();
        textTank.text = bolge_.GetComponent<tank>().bolgenin_tank_sayisi.ToString().formatStringWithDot();
        textFuzeAtar.text = bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi.ToString().formatStringWithDot();
        textAntiTank.text = bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi.ToString().formatStringWithDot();
        textAntiFuzeAtar.text = bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi.ToString().formatStringWithDot();
        textHelikopter.text = bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi.ToString().formatStringWithDot();
        textJet.text = bolge_.GetComponent<jet>().bolgenin_jet_sayisi.ToString().formatStringWithDot();
        textUcaksavar.text = bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi.ToString().formatStringWithDot();
        // The four counts from here down are shown with plain ToString, while the purchase methods
        // later write the same labels through formatStringWithDot.
        textTasimaGemisi.text = bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi.ToString();
        textUcakGemisi.text = bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi.ToString();
        textDenizalti.text = bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi.ToString();
        textNakliyeUcagi.text = bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi.ToString();

        // An inland region hides the three naval unit types: their nine buy buttons and their
        // three extra labels. Transport planes (nakliyeUcagi) are not touched by either branch.
        if(bolge_.GetComponent<bolge>().denize_kiyisi_var == false)
        {
            b_tasimaGemisi_1.SetActive(false);
            b_tasimaGemisi_5.SetActive(false);
            b_tasimaGemisi_10.SetActive(false);
            textTasimaGemisi2.SetActive(false);

            b_ucakGemisi_1.SetActive(false);
            b_ucakGemisi_5.SetActive(false);
            b_ucakGemisi_10.SetActive(false);
            textUcakGemisi2.SetActive(false);

            b_denizalti_1.SetActive(false);
            b_denizalti_5.SetActive(false);
            b_denizalti_10.SetActive(false);
            textDenizalti2.SetActive(false);
        }  
        else
        {
            // The controls are turned back on because the same panel is reused, and an earlier
            // inland region may have hidden them.
            b_tasimaGemisi_1.SetActive(true);
            b_tasimaGemisi_5.SetActive(true);
            b_tasimaGemisi_10.SetActive(true);
            textTasimaGemisi2.SetActive(true);

            b_ucakGemisi_1.SetActive(true);
            b_ucakGemisi_5.SetActive(true);
            b_ucakGemisi_10.SetActive(true);
            textUcakGemisi2.SetActive(true);

            b_denizalti_1.SetActive(true);
            b_denizalti_5.SetActive(true);
            b_denizalti_10.SetActive(true);
            textDenizalti2.SetActive(true);
        }
    }

    /// <summary>
    /// Copies the three tier prices of each unit type from the fiyatlar arrays, where indices 0, 1
    /// and 2 feed the first, second and third button. Sandbox multiplies each price by 5; for
    /// example, a fiyat_tank[1] of 2000 gives tank_100 a price of 10000. In this class it is called
    /// only from Start, so a later change to the Sandbox preference is not reflected in the prices.
    /// </summary>
    void Fiyatlari_Belirle()
    {
        // In normal mode the prices are taken straight from the tables; each array needs at least
        // three entries, or the indexing throws.
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            piyade_1k = fiyatlar.fiyat_piyade[0];
            piyade_10k = fiyatlar.fiyat_piyade[1];
            piyade_25k = fiyatlar.fiyat_piyade[2];

            tank_10 = fiyatlar.fiyat_tank[0];
            tank_100 = fiyatlar.fiyat_tank[1];
            tank_250 = fiyatlar.fiyat_tank[2];

            fuzeAtar_10 = fiyatlar.fiyat_fuzeAtar[0];
            fuzeAtar_100 = fiyatlar.fiyat_fuzeAtar[1];
            fuzeAtar_250 = fiyatlar.fiyat_fuzeAtar[2];

            antiTank_10 = fiyatlar.fiyat_antiTank[0];
            antiTank_100 = fiyatlar.fiyat_antiTank[1];
            antiTank_250 = fiyatlar.fiyat_antiTank[2];

            antiFuzeAtar_10 = fiyatlar.fiyat_antiFuzeAtar[0];
            antiFuzeAtar_100 = fiyatlar.fiyat_antiFuzeAtar[1];
            antiFuzeAtar_250 = fiyatlar.fiyat_antiFuzeAtar[2];

            helikopter_5 = fiyatlar.fiyat_helikopter[0];
            helikopter_50 = fiyatlar.fiyat_helikopter[1];
            helikopter_100 = fiyatlar.fiyat_helikopter[2];

            jet_5 = fiyatlar.fiyat_jet[0];
            jet_30 = fiyatlar.fiyat_jet[1];
            jet_70 = fiyatlar.fiyat_jet[2];

            ucaksavar_5 = fiyatlar.fiyat_ucaksavar[0];
            ucaksavar_50 = fiyatlar.fiyat_ucaksavar[1];
            ucaksavar_100 = fiyatlar.fiyat_ucaksavar[2];

            tasimaGemisi_1 = fiyatlar.fiyat_tasimaGemisi[0];
            tasimaGemisi_5 = fiyatlar.fiyat_tasimaGemisi[1];
            tasimaGemisi_10 = fiyatlar.fiyat_tasimaGemisi[2];

            ucakGemisi_1 = fiyatlar.fiyat_ucakGemisi[0];
            ucakGemisi_5 = fiyatlar.fiyat_ucakGemisi[1];
            ucakGemisi_10 = fiyatlar.fiyat_ucakGemisi[2];

            denizalti_1 = fiyatlar.fiyat_denizalti[0];
            denizalti_5 = fiyatlar.fiyat_denizalti[1];
            denizalti_10 = fiyatlar.fiyat_denizalti[2];

            nakliyeUcagi_1 = fiyatlar.fiyat_nakliyeUcagi[0];
            nakliyeUcagi_5 = fiyatlar.fiyat_nakliyeUcagi[1];
            nakliyeUcagi_10 = fiyatlar.fiyat_nakliyeUcagi[2];
        }
        else
        {
            // Sandbox uses the same factor of 5 as the unit amounts in the purchase methods, so
            // the cost per unit matches normal mode. For example, normal infantry gives 10000 for
            // P, and sandbox gives 50000 for 5P. The int multiply is unchecked, so a table value
            // above int.MaxValue / 5 would wrap around.
            piyade_1k = fiyatlar.fiyat_piyade[0] * 5;
            piyade_10k = fiyatlar.fiyat_piyade[1] * 5;
            piyade_25k = fiyatlar.fiyat_piyade[2] * 5;

            tank_10 = fiyatlar.fiyat_tank[0] * 5;
            tank_100 = fiyatlar.fiyat_tank[1] * 5;
            tank_250 = fiyatlar.fiyat_tank[2] * 5;

            fuzeAtar_10 = fiyatlar.fiyat_fuzeAtar[0] * 5;
            fuzeAtar_100 = fiyatlar.fiyat_fuzeAtar[1] * 5;
            fuzeAtar_250 = fiyatlar.fiyat_fuzeAtar[2] * 5;

            antiTank_10 = fiyatlar.fiyat_antiTank[0] * 5;
            antiTank_100 = fiyatlar.fiyat_antiTank[1] * 5;
            antiTank_250 = fiyatlar.fiyat_antiTank[2] * 5;

            antiFuzeAtar_10 = fiyatlar.fiyat_antiFuzeAtar[0] * 5;
            antiFuzeAtar_100 = fiyatlar.fiyat_antiFuzeAtar[1] * 5;
            antiFuzeAtar_250 = fiyatlar.fiyat_antiFuzeAtar[2] * 5;

            helikopter_5 = fiyatlar.fiyat_helikopter[0] * 5;
            helikopter_50 = fiyatlar.fiyat_helikopter[1] * 5;
            helikopter_100 = fiyatlar.fiyat_helikopter[2] * 5;

            jet_5 = fiyatlar.fiyat_jet[0] * 5;
            jet_30 = fiyatlar.fiyat_jet[1] * 5;
            jet_70 = fiyatlar.fiyat_jet[2] * 5;

            ucaksavar_5 = fiyatlar.fiyat_ucaksavar[0] * 5;
            ucaksavar_50 = fiyatlar.fiyat_ucaksavar[1] * 5;
            ucaksavar_100 = fiyatlar.fiyat_ucaksavar[2] * 5;

            tasimaGemisi_1 = fiyatlar.fiyat_tasimaGemisi[0] * 5;
            tasimaGemisi_5 = fiyatlar.fiyat_tasimaGemisi[1] * 5;
            tasimaGemisi_10 = fiyatlar.fiyat_tasimaGemisi[2] * 5;

            ucakGemisi_1 = fiyatlar.fiyat_ucakGemisi[0] * 5;
            ucakGemisi_5 = fiyatlar.fiyat_ucakGemisi[1] * 5;
            ucakGemisi_10 = fiyatlar.fiyat_ucakGemisi[2] * 5;

            denizalti_1 = fiyatlar.fiyat_denizalti[0] * 5;
            denizalti_5 = fiyatlar.fiyat_denizalti[1] * 5;
            denizalti_10 = fiyatlar.fiyat_denizalti[2] * 5;

            nakliyeUcagi_1 = fiyatlar.fiyat_nakliyeUcagi[0] * 5;
            nakliyeUcagi_5 = fiyatlar.fiyat_nakliyeUcagi[1] * 5;
            nakliyeUcagi_10 = fiyatlar.fiyat_nakliyeUcagi[2] * 5;
        }
        
    }

    /// <summary>
    /// A button is disabled only when its price is strictly greater than the cached balance, so an
    /// exact-price purchase stays allowed. With a price of 500, a balance of 500 keeps the button
    /// enabled and a balance of 499 greys it out. Each check fetches the Button component again
    /// every frame.
    /// </summary>
    void Piyade_Buton_Control()
    {
        if(piyade_1k>ulus_para)
        {
            b_piyade_1k.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_piyade_1k.GetComponent<Button>().interactable = true;
        }
        
        if(piyade_10k>ulus_para)
        {
            b_piyade_10k.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_piyade_10k.GetComponent<Button>().interactable = true;
        }
        
        if(piyade_25k>ulus_para)
        {
            b_piyade_25k.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_piyade_25k.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The three tank tiers follow the same strict greater-than rule against ulus_para.
    /// </summary>
    void Tank_Buton_Control()
    {        
        if(tank_10>ulus_para)
        {
            b_tank_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_tank_10.GetComponent<Button>().interactable = true;
        }
       
        if(tank_100>ulus_para)
        {
            b_tank_100.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_tank_100.GetComponent<Button>().interactable = true;
        }
        
        if(tank_250>ulus_para)
        {
            b_tank_250.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_tank_250.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The three rocket-launcher tiers follow the same rule, each tier checked on its own, so a
    /// cheap tier can stay enabled while a dearer one is greyed out.
    /// </summary>
    void FuzeAtar_Buton_Control()
    {
        if(fuzeAtar_10>ulus_para)
        {
            b_fuzeAtar_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_fuzeAtar_10.GetComponent<Button>().interactable = true;
        }
       
        if(fuzeAtar_100>ulus_para)
        {
            b_fuzeAtar_100.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_fuzeAtar_100.GetComponent<Button>().interactable = true;
        }
        
        if(fuzeAtar_250>ulus_para)
        {
            b_fuzeAtar_250.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_fuzeAtar_250.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The anti-tank tiers follow the same rule; the prices come from fiyat_antiTank, multiplied by
    /// 5 in sandbox.
    /// </summary>
    void AntiTank_Buton_Control()
    {
        if(antiTank_10>ulus_para)
        {
            b_antiTank_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_antiTank_10.GetComponent<Button>().interactable = true;
        }
       
        if(antiTank_100>ulus_para)
        {
            b_antiTank_100.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_antiTank_100.GetComponent<Button>().interactable = true;
        }
        
        if(antiTank_250>ulus_para)
        {
            b_antiTank_250.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_antiTank_250.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The anti-missile tiers follow the same rule; the prices come from fiyat_antiFuzeAtar.
    /// </summary>
    void AntiFuzeAtar_Buton_Control()
    {
        if(antiFuzeAtar_10>ulus_para)
        {
            b_antiFuzeAtar_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_antiFuzeAtar_10.GetComponent<Button>().interactable = true;
        }
       
        if(antiFuzeAtar_100>ulus_para)
        {
            b_antiFuzeAtar_100.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_antiFuzeAtar_100.GetComponent<Button>().interactable = true;
        }
        
        if(antiFuzeAtar_250>ulus_para)
        {
            b_antiFuzeAtar_250.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_antiFuzeAtar_250.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The helicopter tiers follow the same rule; their prices are named after 5, 50 and 100.
    /// </summary>
    void Helikopter_Buton_Control()
    {
        if(helikopter_5>ulus_para)
        {
            b_helikopter_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_helikopter_5.GetComponent<Button>().interactable = true;
        }
       
        if(helikopter_50>ulus_para)
        {
            b_helikopter_50.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_helikopter_50.GetComponent<Button>().interactable = true;
        }
        
        if(helikopter_100>ulus_para)
        {
            b_helikopter_100.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_helikopter_100.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The jet tiers follow the same rule; their prices are named after 5, 30 and 70.
    /// </summary>
    void Jet_Buton_Control()
    {
        if(jet_5>ulus_para)
        {
            b_jet_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_jet_5.GetComponent<Button>().interactable = true;
        }
       
        if(jet_30>ulus_para)
        {
            b_jet_30.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_jet_30.GetComponent<Button>().interactable = true;
        }
        
        if(jet_70>ulus_para)
        {
            b_jet_70.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_jet_70.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The anti-aircraft tiers follow the same rule, with prices from fiyat_ucaksavar.
    /// </summary>
    void Ucaksavar_Buton_Control()
    {
        if(ucaksavar_5>ulus_para)
        {
            b_ucaksavar_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_ucaksavar_5.GetComponent<Button>().interactable = true;
        }
       
        if(ucaksavar_50>ulus_para)
        {
            b_ucaksavar_50.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_ucaksavar_50.GetComponent<Button>().interactable = true;
        }
        
        if(ucaksavar_100>ulus_para)
        {
            b_ucaksavar_100.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_ucaksavar_100.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The transport-ship tiers follow the same rule. These buttons may be inactive for an inland
    /// region, and the interactable flag is still set on them.
    /// </summary>
    void TasimaGemisi_Buton_Control()
    {
        if(tasimaGemisi_1>ulus_para)
        {
            b_tasimaGemisi_1.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_tasimaGemisi_1.GetComponent<Button>().interactable = true;
        }
       
        if(tasimaGemisi_5>ulus_para)
        {
            b_tasimaGemisi_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_tasimaGemisi_5.GetComponent<Button>().interactable = true;
        }
        
        if(tasimaGemisi_10>ulus_para)
        {
            b_tasimaGemisi_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_tasimaGemisi_10.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The aircraft-carrier tiers follow the same rule, and the check also runs while these buttons
    /// are hidden.
    /// </summary>
    void UcakGemisi_Buton_Control()
    {
        if(ucakGemisi_1>ulus_para)
        {
            b_ucakGemisi_1.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_ucakGemisi_1.GetComponent<Button>().interactable = true;
        }
       
        if(ucakGemisi_5>ulus_para)
        {
            b_ucakGemisi_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_ucakGemisi_5.GetComponent<Button>().interactable = true;
        }
        
        if(ucakGemisi_10>ulus_para)
        {
            b_ucakGemisi_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_ucakGemisi_10.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The submarine tiers follow the same rule, and the check also runs while these buttons are
    /// hidden.
    /// </summary>
    void Denizalti_Buton_Control()
    {
        if(denizalti_1>ulus_para)
        {
            b_denizalti_1.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_denizalti_1.GetComponent<Button>().interactable = true;
        }
       
        if(denizalti_5>ulus_para)
        {
            b_denizalti_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_denizalti_5.GetComponent<Button>().interactable = true;
        }
        
        if(denizalti_10>ulus_para)
        {
            b_denizalti_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_denizalti_10.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// The transport-plane tiers follow the same rule. They are never hidden by the coast check, so
    /// they stay usable in inland regions.
    /// </summary>
    void NakliyeUcagi_Buton_Control()
    {
        if(nakliyeUcagi_1>ulus_para)
        {
            b_nakliyeUcagi_1.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_nakliyeUcagi_1.GetComponent<Button>().interactable = true;
        }
       
        if(nakliyeUcagi_5>ulus_para)
        {
            b_nakliyeUcagi_5.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_nakliyeUcagi_5.GetComponent<Button>().interactable = true;
        }
        
        if(nakliyeUcagi_10>ulus_para)
        {
            b_nakliyeUcagi_10.GetComponent<Button>().interactable = false;
        }
        else
        {
            b_nakliyeUcagi_10.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Handles the first infantry button. It subtracts piyade_1k without checking the balance
    /// itself, relying on Update having greyed the button out when the price exceeds the cached
    /// balance. It adds 10000 infantry in normal mode or 50000 in sandbox, lets the region recheck
    /// its forces, rewrites the label and recaches the balance.
    /// </summary>
    public void Satin_Al_Piyade_1k()
    {
        // The sound object is looked up by name on every call. If none is named SesAlma, Find
        // returns null and the next line throws before any money is taken.
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        // The purchase sound plays only when the Music preference is exactly 1; any other value
        // buys silently.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        // The nation's shared balance is changed directly here, and ulus_para lags behind until
        // the last line of the method.
        Tercihler.Kendi_ulusum.ulus_money -= piyade_1k;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        // Sandbox grants five times the normal amount, matching its five-fold price.
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            // The count and the bolgenin_gosterilecek_ counter rise by the same amount, so they
            // keep the same difference they had before the purchase.
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += 10000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 10000;
        }
        else
        {
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += 50000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 50000;
        }
        

        // This is called after the counts change, so whatever it computes works from the new
        // totals.
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textPiyade.text = bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi.ToString().formatStringWithDot();
        // Recaching here makes the next frame's button checks use the new balance. For example,
        // 12000 minus a 3000 price leaves 9000, and every tier priced above 9000 is greyed out.
        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second infantry button: it subtracts piyade_10k and adds 25000 infantry in
    /// normal mode or 125000 in sandbox, to both the count and the displayed counter. The sound,
    /// money, region-check and recache steps match the first infantry handler.
    /// </summary>
    public void Satin_Al_Piyade_10k()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= piyade_10k;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += 25000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 25000;
        }
        else
        {
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += 125000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 125000;
        }

        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textPiyade.text = bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third infantry button: it subtracts piyade_25k and adds 100000 infantry in
    /// normal mode or 500000 in sandbox. The region must already be selected through
    /// Bolgenin_Ordusunu_Goster, because bolge_ is read without a check.
    /// </summary>
    public void Satin_Al_Piyade_25k()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= piyade_25k;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += 100000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 100000;
        }
        else
        {
            bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi += 500000;
            bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += 500000;
        }
        // Forces are rechecked before the label is rewritten, so the label shows the count after
        // any change this call makes to it.
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textPiyade.text = bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first tank button: it subtracts tank_10 and adds 100 tanks in normal mode or 500
    /// in sandbox, to both the count and the displayed counter.
    /// </summary>
    public void Satin_Al_Tank_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= tank_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi += 100;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 100;
        }
        else
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi += 500;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textTank.text = bolge_.GetComponent<tank>().bolgenin_tank_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second tank button: it subtracts tank_100 and adds 250 tanks in normal mode or
    /// 1250 in sandbox.
    /// </summary>
    public void Satin_Al_Tank_100()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= tank_100;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi += 250;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 250;
        }
        else
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi += 1250;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 1250;
        }

        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textTank.text = bolge_.GetComponent<tank>().bolgenin_tank_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third tank button: it subtracts tank_250 and adds 1000 tanks in normal mode or
    /// 5000 in sandbox. With a sandbox price of 5 times the table value, each tank costs the same
    /// as in normal mode.
    /// </summary>
    public void Satin_Al_Tank_250()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= tank_250;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi += 1000;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 1000;

        }
        else
        {
            bolge_.GetComponent<tank>().bolgenin_tank_sayisi += 5000;
            bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += 5000;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textTank.text = bolge_.GetComponent<tank>().bolgenin_tank_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first rocket-launcher button: it subtracts fuzeAtar_10 and adds 100 in normal
    /// mode or 500 in sandbox, to both bolgenin_fuzeAtar_sayisi and its displayed counter.
    /// </summary>
    public void Satin_Al_FuzeAtar_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= fuzeAtar_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += 100;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += 100;
        }
        else
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += 500;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += 500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textFuzeAtar.text = bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second rocket-launcher button: it subtracts fuzeAtar_100 and adds 250 in normal
    /// mode or 1250 in sandbox.
    /// </summary>
    public void Satin_Al_FuzeAtar_100()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= fuzeAtar_100;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += 250;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += 250;
        }
        else
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += 1250;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += 1250;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textFuzeAtar.text = bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third rocket-launcher button: it subtracts fuzeAtar_250 and adds 1000 in normal
    /// mode or 5000 in sandbox.
    /// </summary>
    public void Satin_Al_FuzeAtar_250()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= fuzeAtar_250;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += 1000;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += 1000;
        }
        else
        {
            bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += 5000;
            bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += 5000;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textFuzeAtar.text = bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first anti-tank button: it subtracts antiTank_10 and adds 100 in normal mode or
    /// 500 in sandbox. Only bolgenin_antiTanksayisi is raised; no second counter is changed here.
    /// </summary>
    public void Satin_Al_AntiTank_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= antiTank_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi += 100;
        }
        else
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi += 500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textAntiTank.text = bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second anti-tank button: it subtracts antiTank_100 and adds 250 in normal mode
    /// or 1250 in sandbox to bolgenin_antiTanksayisi alone.
    /// </summary>
    public void Satin_Al_AntiTank_100()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= antiTank_100;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi += 250;
        }
        else
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi += 1250;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textAntiTank.text = bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third anti-tank button: it subtracts antiTank_250 and adds 1000 in normal mode
    /// or 5000 in sandbox, then recaches the balance for the next frame's checks.
    /// </summary>
    public void Satin_Al_AntiTank_250()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= antiTank_250;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi += 1000;
        }
        else
        {
            bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi += 5000;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textAntiTank.text = bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first anti-missile button: it subtracts antiFuzeAtar_10 and adds 100 in normal
    /// mode or 500 in sandbox to bolgenin_antiFuzeAtarsayisi, the only counter this type changes
    /// here.
    /// </summary>
    public void Satin_Al_AntiFuzeAtar_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= antiFuzeAtar_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi += 100;
        }
        else
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi += 500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textAntiFuzeAtar.text = bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second anti-missile button: it subtracts antiFuzeAtar_100 and adds 250 in normal
    /// mode or 1250 in sandbox.
    /// </summary>
    public void Satin_Al_AntiFuzeAtar_100()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= antiFuzeAtar_100;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi += 250;
        }
        else
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi += 1250;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textAntiFuzeAtar.text = bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third anti-missile button: it subtracts antiFuzeAtar_250 and adds 1000 in normal
    /// mode or 5000 in sandbox.
    /// </summary>
    public void Satin_Al_AntiFuzeAtar_250()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= antiFuzeAtar_250;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi += 1000;
        }
        else
        {
            bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi += 5000;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textAntiFuzeAtar.text = bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first helicopter button: it subtracts helikopter_5 and adds 50 helicopters in
    /// normal mode or 250 in sandbox, to both the count and the displayed counter.
    /// </summary>
    public void Satin_Al_Helikopter_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= helikopter_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 50;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 50;
        }
        else
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 250;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 250;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textHelikopter.text = bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second helicopter button: it subtracts helikopter_50 and adds 100 in normal mode
    /// or 500 in sandbox.
    /// </summary>
    public void Satin_Al_Helikopter_50()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= helikopter_50;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 100;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 100;
        }
        else
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 500;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textHelikopter.text = bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third helicopter button: it subtracts helikopter_100 and adds 500 in normal mode
    /// or 2500 in sandbox.
    /// </summary>
    public void Satin_Al_Helikopter_100()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= helikopter_100;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 500;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 500;
        }
        else
        {
            bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi += 2500;
            bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += 2500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textHelikopter.text = bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first jet button: it subtracts jet_5 and adds 30 jets in normal mode or 150 in
    /// sandbox, to both bolgenin_jet_sayisi and its displayed counter.
    /// </summary>
    public void Satin_Al_Jet_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= jet_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi += 30;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 30;
        }
        else
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi += 150;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 150;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textJet.text = bolge_.GetComponent<jet>().bolgenin_jet_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second jet button: it subtracts jet_30 and adds 70 jets in normal mode or 350 in
    /// sandbox.
    /// </summary>
    public void Satin_Al_Jet_30()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= jet_30;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi += 70;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 70;
        }
        else
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi += 350;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 350;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textJet.text = bolge_.GetComponent<jet>().bolgenin_jet_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third jet button: it subtracts jet_70 and adds 300 jets in normal mode or 1500
    /// in sandbox.
    /// </summary>
    public void Satin_Al_Jet_70()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= jet_70;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi += 300;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 300;
        }
        else
        {
            bolge_.GetComponent<jet>().bolgenin_jet_sayisi += 1500;
            bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += 1500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textJet.text = bolge_.GetComponent<jet>().bolgenin_jet_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first anti-aircraft button: it subtracts ucaksavar_5 and adds 50 in normal mode
    /// or 250 in sandbox. Only bolgenin_ucaksavar_sayisi changes.
    /// </summary>
    public void Satin_Al_UcakSavar_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= ucaksavar_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi += 50;
        }
        else
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi += 250;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textUcaksavar.text = bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second anti-aircraft button: it subtracts ucaksavar_50 and adds 100 in normal
    /// mode or 500 in sandbox.
    /// </summary>
    public void Satin_Al_UcakSavar_50()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= ucaksavar_50;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi += 100;
        }
        else
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi += 500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textUcaksavar.text = bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third anti-aircraft button: it subtracts ucaksavar_100 and adds 500 in normal
    /// mode or 2500 in sandbox.
    /// </summary>
    public void Satin_Al_UcakSavar_100()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= ucaksavar_100;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi += 500;
        }
        else
        {
            bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi += 2500;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textUcaksavar.text = bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first transport-ship button: it subtracts tasimaGemisi_1 and adds 1 ship in
    /// normal mode or 5 in sandbox, to both counters. Its buttons are hidden for inland regions, so
    /// the panel offers this purchase only for coastal ones.
    /// </summary>
    public void Satin_Al_TasimaGemisi_1()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= tasimaGemisi_1;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += 1;
            bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += 1;
        }
        else
        {
            bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += 5;
            bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += 5;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        // The label is written here through formatStringWithDot, while opening the view writes it
        // with plain ToString.
        textTasimaGemisi.text = bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second transport-ship button: it subtracts tasimaGemisi_5 and adds 5 ships in
    /// normal mode or 25 in sandbox.
    /// </summary>
    public void Satin_Al_TasimaGemisi_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= tasimaGemisi_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += 5;
            bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += 5;
        }
        else
        {
            bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += 25;
            bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += 25;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textTasimaGemisi.text = bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third transport-ship button: it subtracts tasimaGemisi_10 and adds 10 ships in
    /// normal mode or 50 in sandbox.
    /// </summary>
    public void Satin_Al_TasimaGemisi_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= tasimaGemisi_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += 10;
            bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += 10;
        }
        else
        {
            bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += 50;
            bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += 50;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textTasimaGemisi.text = bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first aircraft-carrier button: it subtracts ucakGemisi_1 and adds 1 carrier in
    /// normal mode or 5 in sandbox to bolgenin_ucakGemisi_sayisi alone. The panel shows it only for
    /// regions with a coast.
    /// </summary>
    public void Satin_Al_UcakGemisi_1()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= ucakGemisi_1;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += 1;
        }
        else
        {
            bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += 5;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textUcakGemisi.text = bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second aircraft-carrier button: it subtracts ucakGemisi_5 and adds 5 in normal
    /// mode or 25 in sandbox.
    /// </summary>
    public void Satin_Al_UcakGemisi_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= ucakGemisi_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += 5;
        }
        else
        {
            bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += 25;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textUcakGemisi.text = bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third aircraft-carrier button: it subtracts ucakGemisi_10 and adds 10 in normal
    /// mode or 50 in sandbox.
    /// </summary>
    public void Satin_Al_UcakGemisi_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= ucakGemisi_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += 10;
        }
        else
        {
            bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += 50;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textUcakGemisi.text = bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first submarine button: it subtracts denizalti_1 and adds 1 submarine in normal
    /// mode or 5 in sandbox to bolgenin_denizalti_sayisi only. The panel shows it only for coastal
    /// regions.
    /// </summary>
    public void Satin_Al_Denizalti_1()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= denizalti_1;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 1;
        }
        else
        {
            bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 5;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textDenizalti.text = bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second submarine button: it subtracts denizalti_5 and adds 5 in normal mode or
    /// 25 in sandbox.
    /// </summary>
    public void Satin_Al_Denizalti_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= denizalti_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 5;
        }
        else
        {
            bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 25;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textDenizalti.text = bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third submarine button: it subtracts denizalti_10 and adds 10 in normal mode or
    /// 50 in sandbox.
    /// </summary>
    public void Satin_Al_Denizalti_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= denizalti_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 10;
        }
        else
        {
            bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 50;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textDenizalti.text = bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the first transport-plane button: it subtracts nakliyeUcagi_1 and adds 1 plane in
    /// normal mode or 5 in sandbox to bolgenin_nakliyeUcagi_sayisi only. Unlike the ships, it stays
    /// available in inland regions.
    /// </summary>
    public void Satin_Al_NakliyeUcagi_1()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= nakliyeUcagi_1;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += 1;
        }
        else
        {
            bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += 5;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textNakliyeUcagi.text = bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the second transport-plane button: it subtracts nakliyeUcagi_5 and adds 5 in normal
    /// mode or 25 in sandbox.
    /// </summary>
    public void Satin_Al_NakliyeUcagi_5()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= nakliyeUcagi_5;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += 5;
        }
        else
        {
            bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += 25;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textNakliyeUcagi.text = bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi.ToString().formatStringWithDot();

        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }

    /// <summary>
    /// Handles the third transport-plane button: it subtracts nakliyeUcagi_10 and adds 10 in normal
    /// mode or 50 in sandbox.
    /// </summary>
    public void Satin_Al_NakliyeUcagi_10()
    {
        audio_ = GameObject.Find("SesAlma");
        var mySource = audio_.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            mySource.Play();
        }

        Tercihler.Kendi_ulusum.ulus_money -= nakliyeUcagi_10;
        ulus_money.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
        para.text = Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();

        if (PlayerPrefs.GetInt("Sandbox") == 0)
        {
            bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += 10;
        }
        else
        {
            bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += 50;
        }
        bolge_.GetComponent<bolge>().Askeri_Gucleri_Kontrol_Et();
        textNakliyeUcagi.text = bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi.ToString().formatStringWithDot();

        // This is the last step here as in every purchase: the cache catches up with the shared
        // balance so Update greys out the tiers this nation can no longer afford.
        ulus_para = Tercihler.Kendi_ulusum.ulus_money;
    }
}
