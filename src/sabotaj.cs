/*
 * Drives a sabotage panel against the nation that owns the region saved under the PlayerPrefs key
 * "SonSecilenBolge". Sabotaj_Ana_Sayfa resolves that region and its ulus, fills five cost rows and
 * calls Butonlar_Kontrol, which enables only the actions that Tercihler.Kendi_ulusum can pay for.
 * Three attack methods cut the target's money, grain, petrol and troops by fixed percentages,
 * charge the player, set bu_el_sabotaj_yapildimi and start Sis_Baslat, which moves Oyunn.Oyun_Modu
 * to Sis and later back to Sınır. Teror_Upgrade_Et raises teror_seviye until Teroristleri_Yolla
 * can hand the selected region to another ulus, and Baskana_Suikast_Yap strips the target's allies
 * and gives away one non-capital region. Sabotaj_Ana_Sayfa must run before any action, because
 * every action reads the selection and costs it caches.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;

public class sabotaj : MonoBehaviour {

    /// <summary>
    /// Only the first instance to wake is kept here. A later one leaves the existing reference in
    /// place.
    /// </summary>
    public static sabotaj instance;

    /// <summary>
    /// Taken from WMSK.instance in Start, so it stays null until Start has run. The fog, surface
    /// and label methods below all use it.
    /// </summary>
    WMSK map;

    /// <summary>
    /// Hidden by Close and by Sis_Modunu_Ac once an attack begins.
    /// </summary>
    public GameObject p_sabotaj_yap;
    /// <summary>
    /// p_tab and p_bilgi/b_bilgi are always switched in opposite directions by the three navigation
    /// methods, so only one of them shows at a time.
    /// </summary>
    public GameObject p_bilgi;
    public GameObject b_bilgi;
    public GameObject p_tab;

    public Text t_secilen_ulus;
    /// <summary>
    /// Set in Sabotaj_Ana_Sayfa and read by every action. An action called before that method runs
    /// finds this null.
    /// </summary>
    ulus secilen_ulus; 
    bolge secilen_bolge;

    public Text money0; //money gösterilecek olan text
    public Text grain0; //grain gösterilecek olan text
    public Text petrol0; //petrol gösterilecek olan text
    public GameObject button0;

    public Text money1; //money gösterilecek olan text
    public Text grain1; //grain gösterilecek olan text
    public Text petrol1; //petrol gösterilecek olan text
    public GameObject button1;

    public Text money2; //money gösterilecek olan text
    public Text grain2; //grain gösterilecek olan text
    public Text petrol2; //petrol gösterilecek olan text
    public GameObject button2;

    public Text money3; //money gösterilecek olan text
    public Text grain3; //grain gösterilecek olan text
    public Text petrol3; //petrol gösterilecek olan text
    public GameObject button3;
    /// <summary>
    /// Raises teror_seviye. While the level is below teror_max it is the only enabled control of
    /// the fourth row.
    /// </summary>
    public GameObject button3upgrade;
    public Text terorSeviye;

    public Text money4; //money gösterilecek olan text
    public Text grain4; //grain gösterilecek olan text
    public Text petrol4; //petrol gösterilecek olan text
    public GameObject button4;


    /// <summary>
    /// Each numbered triple of costs (money, grain, petrol) belongs to the text row and button with
    /// the same digit. Only triple 3 changes with teror_seviye.
    /// </summary>
    int bedel_tur0;
    int bedel_tahil0;
    int bedel_petrol0;

    int bedel_tur1;
    int bedel_tahil1;
    int bedel_petrol1;

    int bedel_tur2;
    int bedel_tahil2;
    int bedel_petrol2;

    int bedel_tur3;
    int bedel_tahil3;
    int bedel_petrol3;

    int bedel_tur4;
    int bedel_tahil4;
    int bedel_petrol4;

    /// <summary>
    /// Counts upgrades bought through Teror_Upgrade_Et. Teroristleri_Yolla sets it back to 0.
    /// </summary>
    public int teror_seviye;
    int teror_max;
    /// <summary>
    /// Recomputed on every Butonlar_Kontrol call, so it never holds a stale value between panel
    /// openings.
    /// </summary>
    bool teror_hazir;

    /// <summary>
    /// Holds the region that Baskana_Suikast_Yap gives away. It is reset to null on each call.
    /// </summary>
    bolge hangi_bolge;

    /// <summary>
    /// Set to true by the three attacks and the assassination, which disables buttons 0, 1, 2 and
    /// 4. In this class only Start clears it. It does not gate the upgrade or the terror button.
    /// </summary>
    public bool bu_el_sabotaj_yapildimi;

    /// <summary>
    /// Awake runs before any Start, so other scripts can reach instance from their own Start.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start () {
        // These defaults are applied once per component lifetime. The terror level then persists
        // across panel openings.
        map = WMSK.instance;
        bu_el_sabotaj_yapildimi = false;
        teror_seviye = 0;
        teror_max = 10;
        teror_hazir = false;
	}

    /// <summary>
    /// Swaps the tab area for the info panel and hides the button that opens it.
    /// </summary>
    public void Sabotaj_Bilgi_Ac()
    {
        p_tab.SetActive(false);
        p_bilgi.SetActive(true);
        b_bilgi.SetActive(false);
    }

    /// <summary>
    /// Exact inverse of Sabotaj_Bilgi_Ac.
    /// </summary>
    public void Bilgi_Back()
    {
        p_tab.SetActive(true);
        p_bilgi.SetActive(false);
        b_bilgi.SetActive(true);
    }

    /// <summary>
    /// Entry point of the panel. It resets the view to the tab area, caches the target, writes
    /// every cost label and then sets button states from those costs.
    /// </summary>
    public void Sabotaj_Ana_Sayfa ()
    {
        p_tab.SetActive(true);
        p_bilgi.SetActive(false);
        b_bilgi.SetActive(true);

        // GameObject.Find returns null when no active object has the saved name, and GetComponent
        // would then throw. The same name is looked up a second time on the next line.
        secilen_ulus = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>().bolgenin_ulusu;
        secilen_bolge = GameObject.Find(PlayerPrefs.GetString("SonSecilenBolge")).GetComponent<bolge>();
        t_secilen_ulus.text = secilen_ulus.Isim;

        // Costs 0, 1, 2 and 4 are fixed and are rewritten on each opening. Each money text gets a
        // "$ " prefix, while the grain and petrol texts do not.
        bedel_tur0 = 750000;
        bedel_tahil0 = 150000;
        bedel_petrol0 = 7000;

        money0.text = "$ " + bedel_tur0.ToString().formatStringWithDot();
        grain0.text = bedel_tahil0.ToString().formatStringWithDot();
        petrol0.text = bedel_petrol0.ToString().formatStringWithDot();

        bedel_tur1 = 1400000;
        bedel_tahil1 = 250000;
        bedel_petrol1 = 14000;

        money1.text = "$ " + bedel_tur1.ToString().formatStringWithDot();
        grain1.text = bedel_tahil1.ToString().formatStringWithDot();
        petrol1.text = bedel_petrol1.ToString().formatStringWithDot();

        bedel_tur2 = 450000;
        bedel_tahil2 = 100000;
        bedel_petrol2 = 3500;

        money2.text = "$ " + bedel_tur2.ToString().formatStringWithDot();
        grain2.text = bedel_tahil2.ToString().formatStringWithDot();
        petrol2.text = bedel_petrol2.ToString().formatStringWithDot();

        bedel_tur4 = 2500000;
        bedel_tahil4 = 500000;
        bedel_petrol4 = 20000;

        money4.text = "$ " + bedel_tur4.ToString().formatStringWithDot();
        grain4.text = bedel_tahil4.ToString().formatStringWithDot();
        petrol4.text = bedel_petrol4.ToString().formatStringWithDot();

        // The terror cost grows linearly: base × (1 + teror_seviye). At level 2 that gives money
        // 60000 + 120000 = 180000, grain 120000 and petrol 2400. At level 9 the money cost is
        // 600000.
        bedel_tur3 = 60000;
        bedel_tahil3 = 40000;
        bedel_petrol3 = 800;
        bedel_tur3 = bedel_tur3 + (bedel_tur3 * teror_seviye);
        bedel_tahil3 = bedel_tahil3 + (bedel_tahil3 * teror_seviye);
        bedel_petrol3 = bedel_petrol3 + (bedel_petrol3 * teror_seviye);

        money3.text = "$ " + bedel_tur3.ToString().formatStringWithDot();
        grain3.text = bedel_tahil3.ToString().formatStringWithDot();
        petrol3.text = bedel_petrol3.ToString().formatStringWithDot();

        // Shows the level the costs above were computed from.
        terorSeviye.text = teror_seviye.ToString();

        // This must come after every cost is set, because the checks compare stock against these
        // fields.
        Butonlar_Kontrol();
    }

    /// <summary>
    /// Each action button needs money, grain and petrol each at or above its cost, plus no sabotage
    /// yet this turn. The fourth row follows a separate two-stage rule based on the terror level.
    /// </summary>
    void Butonlar_Kontrol()
    {
        if (Tercihler.Kendi_ulusum.ulus_money >= bedel_tur0 && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= bedel_tahil0 && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= bedel_petrol0 && !bu_el_sabotaj_yapildimi)
        {
            button0.GetComponent<Button>().interactable = true;
        }
        else
        {
            button0.GetComponent<Button>().interactable = false;
        }

        if (Tercihler.Kendi_ulusum.ulus_money >= bedel_tur1 && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= bedel_tahil1 && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= bedel_petrol1 && !bu_el_sabotaj_yapildimi)
        {
            button1.GetComponent<Button>().interactable = true;
        }
        else
        {
            button1.GetComponent<Button>().interactable = false;
        }

        if (Tercihler.Kendi_ulusum.ulus_money >= bedel_tur2 && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= bedel_tahil2 && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= bedel_petrol2 && !bu_el_sabotaj_yapildimi)
        {
            button2.GetComponent<Button>().interactable = true;
        }
        else
        {
            button2.GetComponent<Button>().interactable = false;
        }

        if (Tercihler.Kendi_ulusum.ulus_money >= bedel_tur4 && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= bedel_tahil4 && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= bedel_petrol4 && !bu_el_sabotaj_yapildimi)
        {
            button4.GetComponent<Button>().interactable = true;
        }
        else
        {
            button4.GetComponent<Button>().interactable = false;
        }

        // The level becomes ready once it reaches teror_max (10). For example, nine upgrades leave
        // it not ready and the tenth makes it ready.
        if (teror_seviye < teror_max)
        {
            teror_hazir = false;
        }
        else
        {
            teror_hazir = true;
        }

        // Before the level is ready, only the upgrade can be pressed, and only if all three stocks
        // cover the scaled cost. Sabotage done this turn does not block it.
        if (teror_hazir == false)
        {
            button3.GetComponent<Button>().interactable = false;


            if (Tercihler.Kendi_ulusum.ulus_money >= bedel_tur3 && Tercihler.Kendi_ulusum.ulusun_tahil_miktari >= bedel_tahil3 && Tercihler.Kendi_ulusum.ulusun_petrol_miktari >= bedel_petrol3)
            {
                button3upgrade.GetComponent<Button>().interactable = true;
            }
            else
            {
                button3upgrade.GetComponent<Button>().interactable = false;
            }

        }
        else
        {
            // Once the level is ready, upgrading stops.
            button3upgrade.GetComponent<Button>().interactable = false;


            // Sending the terrorists is refused when the selected region is the target's own
            // capital.
            if (secilen_bolge != secilen_ulus.ulusun_baskenti)
            {
                button3.GetComponent<Button>().interactable = true;
            }
            else
            {
                button3.GetComponent<Button>().interactable = false;
            }

        }
    }

    /// <summary>
    /// Timeline: wait 1 s, enter fog mode and hide the panel, then wait 1 + time + 1 s before
    /// returning to Sınır. For time 7 the Sis mode lasts 9 s, or 10 s in total. WaitForSeconds uses
    /// scaled time, so a paused time scale stretches this.
    /// </summary>
    IEnumerator Sis_Baslat(float time)
    {
        yield return new WaitForSeconds(1.0f);
        Sis_Modunu_Ac();
        yield return new WaitForSeconds(1.0f);
        yield return new WaitForSeconds(time);
        yield return new WaitForSeconds(1.0f);
        Oyun_Devam();
    }

    /// <summary>
    /// Hides the sabotage panel at the same moment the game mode switches to Sis.
    /// </summary>
    void Sis_Modunu_Ac()
    {
        p_sabotaj_yap.SetActive(false);
        Oyunn.Oyun_Modu = Oyun_Modları.Sis;
    }

    /// <summary>
    /// Sets fog at 0.8 on the map country of each region the target owns, using each region's
    /// bolge_countryIndex.
    /// </summary>
    void Hedef_Ulkeye_Sis_Getir()
    {
        foreach (bolge temp in secilen_ulus.ulusun_bolgeleri)
        {
            map.FogOfWarSetCountry(temp.bolge_countryIndex, 0.8f);
        }
    }

    /// <summary>
    /// Calls FogOfWarClear with false.
    /// </summary>
    void Sis_Kapat()
    {
        map.FogOfWarClear(false);
    }

    /// <summary>
    /// Puts the game mode back to Sınır; Sis_Baslat calls this last.
    /// </summary>
    void Oyun_Devam()
    {
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
    }

    /// <summary>
    /// The target loses 20% money, 30% grain, 15% petrol and 25% infantry in each of its regions.
    /// The player pays triple 0, and the fog phase lasts 7 s.
    /// </summary>
    public void Kimyasal_Saldiri_Yap()
    {
        //paranın %20si gidecek
        secilen_ulus.ulus_money = secilen_ulus.ulus_money - ((secilen_ulus.ulus_money * 20) / 100);
        // If the payment drives the balance below zero, it is set to 1000 rather than left
        // negative. Petrol uses a floor of 50 instead.
        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money - bedel_tur0;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        // Each stock is followed by a call to its own update method (panelMoney.Parayi_Guncelle,
        // tahil.instance.Tahil_Miktari_Guncelle, petrol.instance.Petrol_Miktari_Guncelle) once its
        // value has changed.
        panelMoney.Parayi_Guncelle();

        //tahilin %30u gidecek
        secilen_ulus.ulusun_tahil_miktari = secilen_ulus.ulusun_tahil_miktari - ((secilen_ulus.ulusun_tahil_miktari * 30) / 100);
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - bedel_tahil0;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        //petrolün %15i gidecek
        secilen_ulus.ulusun_petrol_miktari = secilen_ulus.ulusun_petrol_miktari - ((secilen_ulus.ulusun_petrol_miktari * 15) / 100);
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari - bedel_petrol0;
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        //ülkenin sadece piyade askerlerinin %25i gitsin
        foreach (bolge temp in secilen_ulus.ulusun_bolgeleri)
        {
            // Integer division rounds the loss down. For 10 infantry, 10*25/100 = 2, leaving 8.
            // Fewer than 4 infantry lose none.
            temp.GetComponent<piyade>().bolgenin_piyade_sayisi = temp.GetComponent<piyade>().bolgenin_piyade_sayisi - ((temp.GetComponent<piyade>().bolgenin_piyade_sayisi * 25) / 100);
            temp.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = temp.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi - ((temp.GetComponent<piyade>().bolgenin_piyade_sayisi * 25) / 100);
            // Runs after both counts are changed, so the region re-evaluates with the reduced
            // numbers.
            temp.Askeri_Gucleri_Kontrol_Et();
        }


        //Bu elde bir daha sabotaj yapılmasına izin veilmicek
        bu_el_sabotaj_yapildimi = true;

        //sisi aç
        StartCoroutine(Sis_Baslat(7.0f));
    }

    /// <summary>
    /// Heaviest attack. It takes 30% money, 35% grain and 20% petrol, 30% infantry and 10% tanks
    /// and jets. The player pays triple 1, and the fog phase lasts 10 s.
    /// </summary>
    public void Haarp_Saldiri_Yap()
    {
        //paranın %30u gidecek
        secilen_ulus.ulus_money = secilen_ulus.ulus_money - ((secilen_ulus.ulus_money * 30) / 100);
        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money - bedel_tur1;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        panelMoney.Parayi_Guncelle();

        //tahili %35 gidecek
        secilen_ulus.ulusun_tahil_miktari = secilen_ulus.ulusun_tahil_miktari - ((secilen_ulus.ulusun_tahil_miktari * 35) / 100);
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - bedel_tahil1;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        //petrolün %20si gidecek
        secilen_ulus.ulusun_petrol_miktari = secilen_ulus.ulusun_petrol_miktari - ((secilen_ulus.ulusun_petrol_miktari * 20) / 100);
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari - bedel_petrol1;
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        //ülkenin piyade askerlerinin %30u, tank ve jetlerinin %10u gitsin
        foreach (bolge temp in secilen_ulus.ulusun_bolgeleri)
        {
            temp.GetComponent<piyade>().bolgenin_piyade_sayisi = temp.GetComponent<piyade>().bolgenin_piyade_sayisi - ((temp.GetComponent<piyade>().bolgenin_piyade_sayisi * 30) / 100);
            temp.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = temp.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi - ((temp.GetComponent<piyade>().bolgenin_piyade_sayisi * 30) / 100);
            // With 10% and integer division, a region with 9 tanks loses 9*10/100 = 0. Only stacks
            // of 10 or more lose anything.
            temp.GetComponent<tank>().bolgenin_tank_sayisi = temp.GetComponent<tank>().bolgenin_tank_sayisi - ((temp.GetComponent<tank>().bolgenin_tank_sayisi * 10) / 100);
            temp.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = temp.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi - ((temp.GetComponent<tank>().bolgenin_tank_sayisi * 10) / 100);
            temp.GetComponent<jet>().bolgenin_jet_sayisi = temp.GetComponent<jet>().bolgenin_jet_sayisi - ((temp.GetComponent<jet>().bolgenin_jet_sayisi * 10) / 100);
            temp.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = temp.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi - ((temp.GetComponent<jet>().bolgenin_jet_sayisi * 10) / 100);
            // GetComponent for piyade, tank and jet must each succeed on every region of the
            // target, or the loop throws partway through.
            temp.Askeri_Gucleri_Kontrol_Et();

        }


        //Bu elde bir daha sabotaj yapılmasına izin veilmicek
        bu_el_sabotaj_yapildimi = true;

        //sisi aç
        StartCoroutine(Sis_Baslat(10.0f));
    }

    /// <summary>
    /// Lightest attack. It takes 15% money, 20% grain, 10% petrol and 20% infantry. The player pays
    /// triple 2, and the fog phase is 2 s.
    /// </summary>
    public void Hurricane_Saldiri_Yap()
    {
        //paranın %15i gidecek
        secilen_ulus.ulus_money = secilen_ulus.ulus_money - ((secilen_ulus.ulus_money * 15) / 100);
        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money - bedel_tur2;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        panelMoney.Parayi_Guncelle();

        //tahilin %20 gidecek
        secilen_ulus.ulusun_tahil_miktari = secilen_ulus.ulusun_tahil_miktari - ((secilen_ulus.ulusun_tahil_miktari * 20) / 100);
        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - bedel_tahil2;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        //petrolün %10u gidecek
        secilen_ulus.ulusun_petrol_miktari = secilen_ulus.ulusun_petrol_miktari - ((secilen_ulus.ulusun_petrol_miktari * 10) / 100);
        Tercihler.Kendi_ulusum.ulusun_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari - bedel_petrol2;
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        //ülkenin sadece piyade askerlerinin %20si gitsin
        foreach (bolge temp in secilen_ulus.ulusun_bolgeleri)
        {
            // For 12 infantry, 12*20/100 = 2, leaving 10.
            temp.GetComponent<piyade>().bolgenin_piyade_sayisi = temp.GetComponent<piyade>().bolgenin_piyade_sayisi - ((temp.GetComponent<piyade>().bolgenin_piyade_sayisi * 20) / 100);
            temp.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = temp.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi - ((temp.GetComponent<piyade>().bolgenin_piyade_sayisi * 20) / 100);
            temp.Askeri_Gucleri_Kontrol_Et();

        }


        //Bu elde bir daha sabotaj yapılmasına izin veilmicek
        bu_el_sabotaj_yapildimi = true;

        //sisi aç
        StartCoroutine(Sis_Baslat(2.0f));
    }

    /// <summary>
    /// Only hides the panel and changes no game state. Teroristleri_Yolla and Baskana_Suikast_Yap
    /// also call it.
    /// </summary>
    public void Close()
    {
        p_sabotaj_yap.SetActive(false);
    }

    /// <summary>
    /// Charges the scaled triple 3 and raises the level by one. It does not set
    /// bu_el_sabotaj_yapildimi, so it can be repeated within a turn while the stocks last.
    /// </summary>
    public void Teror_Upgrade_Et()
    {
        // Negative money is set to 1000. The grain and petrol floors in this method are 10000.
        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money - bedel_tur3;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        panelMoney.Parayi_Guncelle();

        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - bedel_tahil3;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 10000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        Tercihler.Kendi_ulusum.ulusun_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari - bedel_petrol3;
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 10000;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        // Must come before the re-open, because Sabotaj_Ana_Sayfa prices triple 3 from this level.
        teror_seviye = teror_seviye + 1;
        // Re-opening the panel reprices the next upgrade and re-runs the button checks. It also
        // looks up the PlayerPrefs selection again.
        Sabotaj_Ana_Sayfa();
    }

    /// <summary>
    /// Spends the full terror level with no resource charge. The selected region passes to the ulus
    /// whose object is named "ulus" followed by the region name, and that nation ends up at peace
    /// and friendly with the player and neutral toward the old owner.
    /// </summary>
    public void Teroristleri_Yolla()
    {
        // The level returns to 0, so sending again needs another ten upgrades.
        teror_seviye = 0;
        teror_hazir = false;
        //secilen_bolgenin sahibini değiştir
        Close();

        // Throws if no object with that composed name exists.
        ulus yeni_sahibi= GameObject.Find("ulus" + secilen_bolge.name).GetComponent<ulus>();

        //secilen_bolgenin ulusunu benimkiyle değiştir
        Ulke_Adini_Degistir(secilen_bolge, yeni_sahibi);

        //haritada değiştir
        secilen_bolge.Ulus_Degistir(yeni_sahibi);
        // Reads the colour through bolgenin_ulusu after Ulus_Degistir has run, so the region is
        // painted in the new owner's colour.
        map.ToggleCountrySurface(secilen_bolge.name, true, secilen_bolge.bolgenin_ulusu.Renk);

        //arayı düzelt
        Tercihler.Kendi_ulusum.Iliski_Duzeltme(yeni_sahibi, Diplomacy_Durum.Baris);
        yeni_sahibi.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

        if (yeni_sahibi.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
        {
            yeni_sahibi.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
        }
        if (!yeni_sahibi.dostlar.Contains(Tercihler.Kendi_ulusum))
        {
            yeni_sahibi.dostlar.Add(Tercihler.Kendi_ulusum);
        }

        if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(yeni_sahibi))
        {
            Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(yeni_sahibi);
        }
        if (!Tercihler.Kendi_ulusum.dostlar.Contains(yeni_sahibi))
        {
            Tercihler.Kendi_ulusum.dostlar.Add(yeni_sahibi);
        }


        // Clears the new owner's lost-capital state: the flag, the capturing nation and a counter
        // set to 3.
        yeni_sahibi.ulus_baskenti_kaybettimi = false;
        yeni_sahibi.ulusun_baskenti_kim_aldi = null;
        yeni_sahibi.ulus_baskenti_kaybettiyse_say = 3;

        // The old owner and the new one become neutral to each other in both directions. Each is
        // removed from the other's enemy and friend lists.
        secilen_ulus.Iliski_Duzeltme(yeni_sahibi, Diplomacy_Durum.Yok);
        yeni_sahibi.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Yok);

        if (yeni_sahibi.ulusun_dusmanlari.Contains(secilen_ulus))
        {
            yeni_sahibi.ulusun_dusmanlari.Remove(secilen_ulus);
        }
        if (yeni_sahibi.dostlar.Contains(secilen_ulus))
        {
            yeni_sahibi.dostlar.Remove(secilen_ulus);
        }

        if (secilen_ulus.ulusun_dusmanlari.Contains(yeni_sahibi))
        {
            secilen_ulus.ulusun_dusmanlari.Remove(yeni_sahibi);
        }
        if (secilen_ulus.dostlar.Contains(yeni_sahibi))
        {
            secilen_ulus.dostlar.Remove(yeni_sahibi);
        }
    }

    /// <summary>
    /// Charges triple 4, then strips every alliance of the target. If the target holds more than
    /// one region, it also gives one non-capital region to the ulus named "ulus" plus that region's
    /// name, with the same diplomacy steps as Teroristleri_Yolla.
    /// </summary>
    public void Baskana_Suikast_Yap()
    {

        Tercihler.Kendi_ulusum.ulus_money = Tercihler.Kendi_ulusum.ulus_money - bedel_tur4;
        if (Tercihler.Kendi_ulusum.ulus_money < 0)
        {
            Tercihler.Kendi_ulusum.ulus_money = 1000;
        }
        panelMoney.Parayi_Guncelle();

        Tercihler.Kendi_ulusum.ulusun_tahil_miktari = Tercihler.Kendi_ulusum.ulusun_tahil_miktari - bedel_tahil4;
        if (Tercihler.Kendi_ulusum.ulusun_tahil_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_tahil_miktari = 1000;
        }
        tahil.instance.Tahil_Miktari_Guncelle();

        Tercihler.Kendi_ulusum.ulusun_petrol_miktari = Tercihler.Kendi_ulusum.ulusun_petrol_miktari - bedel_petrol4;
        if (Tercihler.Kendi_ulusum.ulusun_petrol_miktari < 0)
        {
            Tercihler.Kendi_ulusum.ulusun_petrol_miktari = 50;
        }
        petrol.instance.Petrol_Miktari_Guncelle();

        //diğer ülkelerle düşman olmadıysa dost sayılmaz bu da dostlar listesine eklenmez o yüzden kontrolsüz rahatlıkla dost çıkarma

        if(secilen_ulus.dostlar.Count > 0) //hedef ülkenin dostu varsa
        {
            // Each ally and the target become neutral in both directions and are removed from each
            // other's lists. secilen_ulus.dostlar itself is only read in this loop.
            foreach (ulus temp in secilen_ulus.dostlar)
            {
                temp.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Yok);
                secilen_ulus.Iliski_Duzeltme(temp, Diplomacy_Durum.Yok);

                if (temp.ulusun_dusmanlari.Contains(secilen_ulus))
                {
                    temp.ulusun_dusmanlari.Remove(secilen_ulus);
                }
                if (temp.dostlar.Contains(secilen_ulus))
                {
                    temp.dostlar.Remove(secilen_ulus);
                }

                if (secilen_ulus.ulusun_dusmanlari.Contains(temp))
                {
                    secilen_ulus.ulusun_dusmanlari.Remove(temp);
                }
            } //foreach sonu

            //hedef ülkenin dost ülkelerindeki dostlarını kendisini arayı düzelt
            secilen_ulus.dostlar.Clear(); //tüm dostları sil
        } //dostunu silme sonu

        //baskanin gebermesi
        bu_el_sabotaj_yapildimi = true;
        // The flag above and this Close are set before the region transfer, so they still take
        // effect when the target has only one region.
        Close();
       
        // Resetting here keeps a region chosen on an earlier call from being reused.
        hangi_bolge = null;

        //eğer ulusun sadece baskenti varsa baskan ölemez  

        if (secilen_ulus.ulusun_bolgeleri.Count > 1) //birden fazla bölgesi varsa
        {
            // Takes the first region in list order that is not the capital. With two regions, one
            // of them the capital, the other one is always chosen.
            foreach (bolge temp in secilen_ulus.ulusun_bolgeleri)
            {
                if (temp != secilen_ulus.ulusun_baskenti)
                {
                    hangi_bolge = temp;
                    Debug.Log(hangi_bolge);
                    break;
                } //eğer temp başkent değilse
            } //foreach sonu

            //hangi_bolgenin sahibini değiştir

            ulus yeni_sahibi = GameObject.Find("ulus" + hangi_bolge.name).GetComponent<ulus>();

            // Logs the receiving nation's Isim.
            Debug.Log(yeni_sahibi.Isim);

            //hangi_bolgenin ulusunu yeni sahibiyle değiştir
            Ulke_Adini_Degistir(hangi_bolge, yeni_sahibi);

            //haritada değiştir
            hangi_bolge.Ulus_Degistir(yeni_sahibi);
            // The colour comes from the region's owner after the change, as in Teroristleri_Yolla.
            map.ToggleCountrySurface(hangi_bolge.name, true, hangi_bolge.bolgenin_ulusu.Renk);

            //arayı düzelt
            Tercihler.Kendi_ulusum.Iliski_Duzeltme(yeni_sahibi, Diplomacy_Durum.Baris);
            // Same peace-and-friendship steps as in Teroristleri_Yolla, applied to the receiver of
            // hangi_bolge.
            yeni_sahibi.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

            if (yeni_sahibi.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
            {
                yeni_sahibi.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
            }
            if (!yeni_sahibi.dostlar.Contains(Tercihler.Kendi_ulusum))
            {
                yeni_sahibi.dostlar.Add(Tercihler.Kendi_ulusum);
            }

            if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(yeni_sahibi))
            {
                Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(yeni_sahibi);
            }
            if (!Tercihler.Kendi_ulusum.dostlar.Contains(yeni_sahibi))
            {
                Tercihler.Kendi_ulusum.dostlar.Add(yeni_sahibi);
            }


            // Same lost-capital reset as in Teroristleri_Yolla.
            yeni_sahibi.ulus_baskenti_kaybettimi = false;
            yeni_sahibi.ulusun_baskenti_kim_aldi = null;
            yeni_sahibi.ulus_baskenti_kaybettiyse_say = 3;

            // The target and the receiver become neutral to each other and are removed from each
            // other's lists.
            secilen_ulus.Iliski_Duzeltme(yeni_sahibi, Diplomacy_Durum.Yok);
            yeni_sahibi.Iliski_Duzeltme(secilen_ulus, Diplomacy_Durum.Yok);

            if (yeni_sahibi.ulusun_dusmanlari.Contains(secilen_ulus))
            {
                yeni_sahibi.ulusun_dusmanlari.Remove(secilen_ulus);
            }
            if (yeni_sahibi.dostlar.Contains(secilen_ulus))
            {
                yeni_sahibi.dostlar.Remove(secilen_ulus);
            }

            if (secilen_ulus.ulusun_dusmanlari.Contains(yeni_sahibi))
            {
                secilen_ulus.ulusun_dusmanlari.Remove(yeni_sahibi);
            }
            if (secilen_ulus.dostlar.Contains(yeni_sahibi))
            {
                secilen_ulus.dostlar.Remove(yeni_sahibi);
            }

        }


    }

    /// <summary>
    /// Sets the map country's label to the new owner's Isim, redraws the map and then repaints the
    /// countries.
    /// </summary>
    public void Ulke_Adini_Degistir(bolge kim, ulus yeni)
    {
        int index = kim.bolge_countryIndex;
        // The region's bolge_countryIndex must be a valid index into map.countries.
        map.countries[index].customLabel = yeni.Isim;
        map.Redraw(true);

        //updateleme
        for (int i = 0; i < map.countries.Length; i++)
        {
            // A redraw can reset country surfaces, so every visible country is repainted with its
            // current owner's colour, found through the region object named after the country.
            if (map.countries[i].hidden == false)
            {
                // Every visible country needs an object with exactly its name and a bolge
                // component, or GameObject.Find/GetComponent throws and the repaint stops partway.
                map.ToggleCountrySurface(map.countries[i].name, true, GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Renk);
            }
        }
    }
}
