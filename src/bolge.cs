/*
 * Runs one map region: its unit counts, income, neighbours and every expedition that starts from
 * it. On a display-mode change, the handler fills starting units from population bands or repaints
 * the map by population, diplomacy or flag settings. The Sefere_Cik coroutine drains queued
 * expeditions and animates them. It sends each one to Asker_Degisimi for a same-nation move or to
 * Saldirma for a battle. Saldirma turns unit counts into air and land power, works out loss
 * percentages, then captures the target or hands the survivors to an outcome method. Each unit
 * type keeps a real and a displayed count, and Askeri_Gucleri_Kontrol_Et rebuilds the totals from
 * them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;
using WorldMapStrategyKit.Examples;
using System;
using System.Linq;


/// <summary>
/// Component on a region GameObject whose name is also looked up as a WMSK country name. It reads
/// sibling components (piyade, tank, fuzeAtar, antiTank, antiFuzeAtar, helikopter, jet, ucaksavar,
/// tasimaGemisi, ucakGemisi, nakliyeUcagi, denizalti, orduGelistirme, ekonomiGelistirme) through
/// GetComponent, so each one must sit on the same GameObject or the calls below throw.
/// </summary>
public class bolge : MonoBehaviour
{
    /// <summary>
    /// WMSK singleton cached in Start. The map calls in this class rely on Start having run on the
    /// region whose method is called.
    /// </summary>
    private WMSK map;
    /// <summary>
    /// Animators for the last tank, ship and plane spawned. The Drop and Anim helpers overwrite
    /// these fields, and Saldiri_Animasyonu reads them back to move the unit and to destroy it when
    /// its move ends.
    /// </summary>
    private GameObjectAnimator tank;
    private GameObjectAnimator ship;
    private GameObjectAnimator airplane;
    /// <summary>
    /// Missile animator from Nukleer_Anim. A new missile destroys the previous one before replacing
    /// this field.
    /// </summary>
    private GameObjectAnimator fuze;
    /// <summary>
    /// Explosion effect placed at the target in the nuclear branch of Saldiri_Animasyonu. Nothing
    /// in this file removes it.
    /// </summary>
    private GameObjectAnimator patlama;
    /// <summary>
    /// Animator of the last shell fired by Tank_Ates_Et. The shell destroys itself through
    /// BulletImpact when its arc ends.
    /// </summary>
    private GameObjectAnimator bulletAnim;
    
    /// <summary>
    /// Population of the region as a float. Each unit creation method picks its band from it,
    /// Nufusa_Gore_Renklendir turns it into a tint, and Saldirma compares it between attacker and
    /// target for the diamond award.
    /// </summary>
    public float bolge_nufusu;
    public Color bolge_renk;
    /// <summary>
    /// Current owner. In this file it changes only through Ulus_Degistir, which also moves the
    /// region between the two nations' region lists.
    /// </summary>
    public ulus bolgenin_ulusu;
    /// <summary>
    /// WMSK country index of this region. It is used to find the region's centre, main-region
    /// surface and label.
    /// </summary>
    public int bolge_countryIndex;
    /// <summary>
    /// Current income. Bolge_EkonomiG_Kontrol rebuilds it each time from bolge_geliri_baslangic.
    /// </summary>
    public int bolge_geliri;
    /// <summary>
    /// Base income that Start copies from the inspector value. Economy recomputation scales this
    /// fixed base, so repeated calls do not compound.
    /// </summary>
    public int bolge_geliri_baslangic;
    /// <summary>
    /// Set from outside. None of the code here reads it.
    /// </summary>
    public bool denize_kiyisi_var;
    /// <summary>
    /// Adds a fixed bonus in every unit creation method and gives the region three transport ships
    /// instead of none.
    /// </summary>
    public bool superGucmu;

    /// <summary>
    /// Audio holders found by name at animation time: the combat loop, the missile launch and the
    /// explosion. They are played only when the Music preference is 1.
    /// </summary>
    public GameObject audio_;
    public GameObject audio_fuze;
    public GameObject audio_explosion;
   
    public int durum; //saldiranin galip gelme durumu
    public int durum2; //Gelinen Yerin Birlendi Mi?
    
    /// <summary>
    /// Start resets this to false. Nothing else here reads it.
    /// </summary>
    public bool destek_gonderdimi;

    public bool isDemir;
    public bool isElmas;
    public bool isBakir;

    /// <summary>
    /// Start overwrites these with 20 for adimBasi_demir, 30 for adimBasi_bakir and 10 for
    /// adimBasi_elmas, replacing any inspector values.
    /// </summary>
    public int adimBasi_demir;
    public int adimBasi_bakir;
    public int adimBasi_elmas;

    /// <summary>
    /// Integer tags stored in GameObjectAnimator.type for spawned models. The nuclear missile is
    /// tagged with AIRPLANE, the same as a plane.
    /// </summary>
    enum UNIT_TYPE
    {
        TANK = 1,
        SHIP = 2,
        AIRPLANE = 3
    }
    
    /// <summary>
    /// Power and development totals cached on the region. Askeri_Gucleri_Kontrol_Et writes the
    /// power totals, and the two development methods write the effect totals.
    /// </summary>
    [Header("Bolge Gucleri")]
    
    public int bolge_toplam_hava_saldiri_puani;
    public int bolge_toplam_hava_defans_puani;
    public int bolge_toplam_kara_saldiri_puani;
    public int bolge_toplam_kara_defans_puani;
    /// <summary>
    /// Sum of the four power totals. A unit that counts in both an attack and a defence total
    /// contributes twice here.
    /// </summary>
    public int bolge_toplam_askeri_puani;
    /// <summary>
    /// Army development bonus that Saldirma applies as a percentage to this region's air and land
    /// power. It can be negative after the satisfaction penalty.
    /// </summary>
    public int bolge_orduGelistirme_toplam_etkisi;
    /// <summary>
    /// Economy development percentage that Bolge_EkonomiG_Kontrol applies to
    /// bolge_geliri_baslangic.
    /// </summary>
    public int bolge_ekonomiGelistirme_toplam_etkisi;
    
    /// <summary>
    /// Neighbour regions, created and filled once in Start from the WMSK country adjacency.
    /// </summary>
    public List<bolge> bolgenin_komsulari;
    /// <summary>
    /// Raw WMSK neighbour list that Bolgenin_Komsularini_Cek resolves into bolgenin_komsulari.
    /// </summary>
    public List<Country> komsuCountries;
    /// <summary>
    /// Expeditions queued from or to this region. Sefere_Cik drains them, Ulus_Degistir clears them
    /// when the owner changes, and the outcome methods trim the target's entries to its surviving
    /// units.
    /// </summary>
    public List<Sefer> bolgenin_seferleri;
    private List<GameObjectAnimator> units;

    /// <summary>
    /// Extra attacker units from surviving transport ships, set per battle in Saldirma: 8000
    /// infantry, 50 tanks, 40 launchers and 10 helicopters per ship.
    /// </summary>
    int piyade_arti;
    int tank_arti;
    int fuzeAtar_arti;
    int helikopter_arti;
    /// <summary>
    /// Unit components of the current battle's target. Saldirma fills them at its start and every
    /// later branch of that call writes through them.
    /// </summary>
    private piyade nereye_piyade;
    private tank nereye_tank;
    private fuzeAtar nereye_fuzeAtar;
    private antiTank nereye_antiTank;
    private antiFuzeAtar nereye_antiFuzeAtar;
    private helikopter nereye_helikopter;
    private jet nereye_jet;
    private ucaksavar nereye_ucaksavar;
    private tasimaGemisi nereye_tasimaGemisi;
    private ucakGemisi nereye_ucakGemisi;
    private nakliyeUcagi nereye_nakliyeUcagi;
    private denizalti nereye_denizalti;


    /// <summary>
    /// Loss percentages of the current battle. They are clamped to 0..100 and then may be divided
    /// by 3 or 4. They are fields, so each Saldirma call overwrites the previous battle's values.
    /// </summary>
    private int saldiran_hava_kayip_yuzdesi;
    private int hedef_hava_kayip_yuzdesi;
    private int saldiran_kara_kayip_yuzdesi;
    private int hedef_kara_kayip_yuzdesi;
    private bool yanip_son;

  

    //bolge kapatma
    private static bool created = false;
    /// <summary>
    /// When true, the mode-change handler returns at once and this region ignores every mode
    /// change.
    /// </summary>
    private bool kapandi = false;

    /// <summary>
    /// Diamond award of the latest won or nuclear battle. It keeps its value between calls and is
    /// added to toplam_elmas each time.
    /// </summary>
    int kazanilan_elmas;

    /// <summary>
    /// Diamonds won during one Sefere_Cik run. It is reset to 0 at that run's start.
    /// </summary>
    public int toplam_elmas;

    /// <summary>
    /// Start resets this to false. Nothing else here reads it.
    /// </summary>
    public bool baskente_sinir_varmi;


    /// <summary>
    /// Scratch value for the satisfaction penalty in both development methods, clamped to 0..80
    /// before use.
    /// </summary>
    int yuzdemiz;
    /// <summary>
    /// Set by every Saldirma call from the size of the land force. It decides whether a won battle
    /// captures the region and is passed to the result panel.
    /// </summary>
    public bool saldiran_kara_askeri_varmi;

    /// <summary>
    /// Index into the xpDegerler percentage arrays. It is re-read after each Xp_Id_Bul call.
    /// </summary>
    int xp_id;


    private void Awake()
    {
        if (this == null)
        {
            Destroy(this);
        }
    }

    /// <summary>
    /// Sets per-region state. Order matters: map must be cached and the neighbour list created
    /// before Bolgenin_Komsularini_Cek uses both.
    /// </summary>
    void Start()
    {
        map = WMSK.instance;
        // Both development effects start at zero, so battles and income use no bonus until
        // Bolge_OrduG_Kontrol or Bolge_EkonomiG_Kontrol runs.
        bolge_orduGelistirme_toplam_etkisi = 0;
        bolge_ekonomiGelistirme_toplam_etkisi = 0;



        // The handler is subscribed before the mode is assigned on the next line, so any
        // notification raised by that assignment also reaches this region.
        Oyunn.mode_degisti += Oyunn_mode_degisti; //oyun mod degistiginde yapilacaklar
        Oyunn.Oyun_Modu = Oyun_Modları.Baslangic;

        bolgenin_komsulari = new List<bolge>();
        // Needs bolgenin_komsulari to exist already, because it adds to the list instead of
        // creating it.
        Bolgenin_Komsularini_Cek();
        bolgenin_seferleri = new List<Sefer>();
        // Captured before any economy recomputation, so later calls scale the inspector value and
        // not an already boosted one.
        bolge_geliri_baslangic = bolge_geliri;
        destek_gonderdimi = false;
        baskente_sinir_varmi = false;
        adimBasi_demir = 20;
        adimBasi_bakir = 30;
        adimBasi_elmas = 10;
    

    }



    /// <summary>
    /// Unsubscribes from the static event. Without this, a destroyed region would still be called
    /// on later mode changes.
    /// </summary>
    private void OnDestroy()
    {
        Oyunn.mode_degisti -= Oyunn_mode_degisti;
      
    }

    /// <summary>
    /// Each branch tests Oyunn.Oyun_Modu on its own, so only the branches matching the current mode
    /// run. The diplomacy colourings run only in regions owned by the player's nation.
    /// </summary>
    private void Oyunn_mode_degisti(object sender, Oyunn.EventArgss args)
    {
        // A region with kapandi set skips all mode handling, including unit creation at game
        // start.
        if (kapandi) return;

        // Oyunn.Oyun_Modu mevcut oyun modu buna gore buraya is kodlarimizi yaziyoruz.
        // Ornek olarak asagidaki kodlar mod degistiginde calisir.


        if (Oyunn.Oyun_Modu == Oyun_Modları.Baslangic && Tercihler.oyun_basladi_mi) //oyun baslarken her bir ulkenin askerlerini olusturacagiz
        {
            // Runs only when Tercihler.oyun_basladi_mi is true. Every creation method must finish
            // before Askeri_Gucleri_Kontrol_Et, which reads each count they set.
            Kara_Piyade_Askeri_Olustur();
            Kara_Tank_Olustur();
            Kara_FuzeAtar_Olustur();
            Kara_AntiTank_Olustur();
            Kara_AntiFuzeAtar_Olustur();
            Hava_Jet_Olustur();
            Hava_Helikopter_Olustur();
            Hava_Ucaksavar_Olustur();
            Deniz_TasimaGemisi_Olustur();
            Askeri_Gucleri_Kontrol_Et();
           
           
            // Every region's handler makes this call, so the player's starting score is recomputed
            // once per region. The last handler to run sees the units of all regions handled
            // before it.
            Tercihler.Kendi_ulusum.Ulus_Baslangic_Puani_Hesapla();
           
        }

        if (Oyunn.Oyun_Modu == Oyun_Modları.Nufus)
        {
            // Each region paints only itself by its own population.
            Nufusa_Gore_Renklendir();
        }

        if (Oyunn.Oyun_Modu == Oyun_Modları.Diplomasi && bolgenin_ulusu == Tercihler.Kendi_ulusum)
        {
            // Each region owned by the player repaints the whole map, so the same colouring is
            // applied once per owned region.
            Diplomasiye_Gore_Renklendir(Tercihler.Kendi_ulusum);
        }
        
        if (Oyunn.Oyun_Modu == Oyun_Modları.DiplomacyPuan && bolgenin_ulusu == Tercihler.Kendi_ulusum)
        {
            Diplomasi_Puana_Gore_Renklendir(Tercihler.Kendi_ulusum);
        }

        if (Oyunn.Oyun_Modu == Oyun_Modları.Saldırı)
        {
        }

        // Bayraklar selects the display: 1 shows flags for every nation, 2 shows nation colours, 3
        // shows a flag only for the player's nation, and any other value hides all surfaces.
        // Regions without an owner are skipped.
        if (Oyunn.Oyun_Modu == Oyun_Modları.Sınır && bolgenin_ulusu != null)
        {
            if (PlayerPrefs.GetInt("Bayraklar") == 1)
            {
                // With flagAktifmi 0, every nation shows the flag texture named after the nation.
                // Otherwise the player's nation uses its numbered custom flag.
                if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                {

                    string resimAdi = this.bolgenin_ulusu.Isim;
                    // The texture path is Flags/png/ plus the nation name, so each nation name
                    // needs a texture of that exact name. A missing file loads as null.
                    Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                    map.ToggleCountryMainRegionSurface(bolge_countryIndex, true, flag); }
                else
                {



                    if (this.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                    {
                        
                       
                            // The custom flag file is the stored toggle index plus one, e.g.
                            // aktifToggle 0 loads FlagsNew/png/1 and aktifToggle 4 loads
                            // FlagsNew/png/5.
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                            map.ToggleCountryMainRegionSurface(bolge_countryIndex, true, flag);
                        


                    }
                    else
                    {
                        // Other nations keep the flag named after them even when custom flags are
                        // on.
                        string resimAdi = this.bolgenin_ulusu.Isim;
                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                        map.ToggleCountryMainRegionSurface(bolge_countryIndex, true, flag);



                    }


                }
                
               }
            else if (PlayerPrefs.GetInt("Bayraklar") == 2)
            {
                // Paints the country found by this GameObject's name with the owner's colour
                // instead of a flag.
                map.ToggleCountrySurface(name, true, bolgenin_ulusu.Renk);
            }
            else if (PlayerPrefs.GetInt("Bayraklar") == 3)
            {
                // Mode 3 gives only the player's nation a flag, chosen by flagAktifmi as above.
                // Every other owner gets its colour.
                if (this.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                   
                    if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                    {

                        string resimAdi = this.bolgenin_ulusu.Isim;
                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                        map.ToggleCountryMainRegionSurface(bolge_countryIndex, true, flag);
                    }
                    else
                    {
                        string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                        Texture2D flag = (Texture2D)Resources.Load(gidenyol);

                        map.ToggleCountryMainRegionSurface(bolge_countryIndex, true, flag);




                    }




                }
                else
                {
                    map.ToggleCountrySurface(name, true, bolgenin_ulusu.Renk);
                   
                }
            }
            else
            {
                // Each region runs this, so any Bayraklar value outside 1 to 3 clears the surfaces
                // of the whole map.
                map.HideCountrySurfaces();
            }
          
            
        }
    }

    /// <summary>
    /// Hands this region to another nation. The old owner must drop it before bolgenin_ulusu is
    /// overwritten, because after that the old nation can no longer be reached from here.
    /// </summary>
    public void Ulus_Degistir(ulus kimin_topragi_olacak)
    {
        // Bu bolgenin ulusu kimse olan bolgeyi neden cagrimisiz ondan

        if (bolgenin_ulusu != null)
            bolgenin_ulusu.Bolge_Cikar(this); // Bu Bolgenin ulusundan bu bolge cikiyor listeden

        // A null new owner throws here, after the old nation has already dropped the region.
        kimin_topragi_olacak.Bolge_Ekle(this); // Bu bolge artik kimin topragiysa onun ulusunun listesne ekleniyor.

        bolgenin_ulusu = kimin_topragi_olacak;

        // Queued expeditions are discarded when the owner changes, so a later Sefere_Cik on this
        // region has nothing left to send.
        bolgenin_seferleri.Clear();


        // Each region the player's nation takes adds 3 to the stored xp, e.g. 40 becomes 43. The
        // value lives in PlayerPrefs, so it persists between sessions.
        if (kimin_topragi_olacak == Tercihler.Kendi_ulusum) //bolge bizim ulusun oluyorsa
        {
            
            int xp = PlayerPrefs.GetInt("xp");
            xp = xp + 3;
            PlayerPrefs.SetInt("xp", xp);

        }
    }

    /// <summary>
    /// Tints from white to red by population: green and blue each fall by one 255th for every
    /// 500,000 people. With 50,000,000 people the offset is 100, so green and blue are 155/255,
    /// about 0.61.
    /// </summary>
    public void Nufusa_Gore_Renklendir()
    {
        // At 127,500,000 people green and blue reach 0 and the region is pure red. Larger
        // populations push them below zero, and an empty region stays white.
        Color bolgeRengi = new Color(1, (255 - (bolge_nufusu / (500000))) / 255, (255 - (bolge_nufusu / (500000))) / 255, 1);
        map.ToggleCountrySurface(name, true, bolgeRengi);
    }

    /// <summary>
    /// Paints every nation's regions by their relation to the given nation: the nation itself
    /// green, no relation white, war red, ceasefire blue, peace green.
    /// </summary>
    public void Diplomasiye_Gore_Renklendir(ulus kime_gore_renklencek)
    { //Oyunu acanin durumlarina gore mavi yesil kirmizi yapacagiz.
        // bolgeRengi starts at this region's owner colour and is not reset for each nation. A
        // nation whose relation matches no branch keeps the colour chosen for the nation before
        // it.
        var bolgeRengi = bolgenin_ulusu.Renk; // eger bir tanesini bile bulamazsa bu renk donecek

        foreach (ulus diplomat in Tercihler.butun_uluslar)
        {
            // A null reference nation stops the walk before anything is painted.
            if (kime_gore_renklencek == null) break;
            if (kime_gore_renklencek == diplomat) bolgeRengi = Color.green;
            else if (diplomat == null) continue; // atladigimiz ulusun diger fonksiyonu calismaya devam edecek
            else if (kime_gore_renklencek.Iliski_Kontrol(diplomat) == Diplomacy_Durum.Yok) bolgeRengi = Color.white;
            else if (kime_gore_renklencek.Iliski_Kontrol(diplomat) == Diplomacy_Durum.Savas) bolgeRengi = Color.red;
            else if (kime_gore_renklencek.Iliski_Kontrol(diplomat) == Diplomacy_Durum.Ateskes) bolgeRengi = Color.blue;
            else if (kime_gore_renklencek.Iliski_Kontrol(diplomat) == Diplomacy_Durum.Baris) bolgeRengi = Color.green;
            // A null entry in butun_uluslar leaves through continue before reaching this loop.
            // Every other nation gets all its regions painted by name with the chosen colour.
            foreach (bolge bolgetemsilcisi in diplomat.Ulus_Bolgeleri)
            {
                map.ToggleCountrySurface(bolgetemsilcisi.name, true, bolgeRengi);
            }
        }
    }

    /// <summary>
    /// Same walk as Diplomasiye_Gore_Renklendir, but by relation score. The nation itself is black,
    /// eksi3 red, eksi2 magenta, eksi1 yellow, notr white, arti1 blue, arti2 grey and arti3 green.
    /// </summary>
    public void Diplomasi_Puana_Gore_Renklendir(ulus kime_gore_renklencek)
    {
        { //Oyunu acanin durumlarina gore mavi yesil kirmizi yapacagiz.
            // bolgeRengi starts at the owner colour and carries over between nations when no score
            // branch matches.
            var bolgeRengi = bolgenin_ulusu.Renk; // eger bir tanesini bile bulamazsa bu renk donecek

            foreach (ulus diplomat in Tercihler.butun_uluslar)
            {
                if (kime_gore_renklencek == null) break;
                if (kime_gore_renklencek == diplomat) bolgeRengi = Color.black;
                else if (diplomat == null) continue; // atladigimiz ulusun diger fonksiyonu calismaya devam edecek
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.eksi3) bolgeRengi = Color.red;
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.eksi2) bolgeRengi = Color.magenta;
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.eksi1) bolgeRengi = Color.yellow;
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.notr) bolgeRengi = Color.white;
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.arti1) bolgeRengi = Color.blue;
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.arti2) bolgeRengi = Color.grey;
                else if (kime_gore_renklencek.Iliski_Kontrol_Puan(diplomat) == Diplomacy_Puan.arti3) bolgeRengi = Color.green;
                // A null nation is skipped through continue before this loop. Each other nation's
                // regions are painted by GameObject name.
                foreach (bolge bolgetemsilcisi in diplomat.Ulus_Bolgeleri)
                {
                    map.ToggleCountrySurface(bolgetemsilcisi.name, true, bolgeRengi);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the region's cached power totals from its sibling unit components. Most battle and
    /// transfer steps call it on both regions afterwards, so the totals match the changed counts.
    /// </summary>
    public void Askeri_Gucleri_Kontrol_Et()
    {
        // Each unit component's _Guc method runs first, before its counts and per-unit power
        // fields are read below.
        GetComponent<piyade>().Piyade_Guc();
        GetComponent<tank>().Tank_Guc();
        GetComponent<fuzeAtar>().FuzeAtar_Guc();
        GetComponent<antiTank>().AntiTank_Guc();
        GetComponent<antiFuzeAtar>().AntiFuzeAtar_Guc();
        GetComponent<helikopter>().Helikopter_Guc();
        GetComponent<jet>().Jet_Guc();
        GetComponent<ucaksavar>().UcakSavar_Guc();
        GetComponent<tasimaGemisi>().TasimaGemisi_Guc();
        // Air attack is displayed jets and displayed helicopters times their per-unit power. With
        // 200 jets at 10 and 100 helicopters at 5, it is 2000 + 500 = 2500.
        bolge_toplam_hava_saldiri_puani = (GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi * GetComponent<jet>().jetBasinaGuc) + (GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi * GetComponent<helikopter>().helikopterBasinaGuc);
        // Air defence adds anti-aircraft units, read from their only count field, to the same two
        // air terms. With 50 anti-aircraft units at 4 on top of the example above, it is 2700.
        bolge_toplam_hava_defans_puani = (GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi * GetComponent<jet>().jetBasinaGuc) + (GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi * GetComponent<helikopter>().helikopterBasinaGuc) + (GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi * GetComponent<ucaksavar>().ucaksavarBasinaGuc);
        // Land attack uses the displayed counts of infantry, tanks and launchers, so units already
        // sent on an expedition do not count.
        bolge_toplam_kara_saldiri_puani = (GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi * GetComponent<piyade>().piyadeBasinaGuc) + (GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi * GetComponent<tank>().tankBasinaGuc) + (GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi * GetComponent<fuzeAtar>().fuzeAtarBasinaGuc);
        // Land defence uses displayed infantry and tanks, the real launcher count, and the single
        // count fields of anti-tank and anti-missile units.
        bolge_toplam_kara_defans_puani = (GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi * GetComponent<piyade>().piyadeBasinaGuc) + (GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi * GetComponent<tank>().tankBasinaGuc) + (GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi * GetComponent<fuzeAtar>().fuzeAtarBasinaGuc) + (GetComponent<antiTank>().bolgenin_antiTanksayisi * GetComponent<antiTank>().antiTankBasinaGuc) + (GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi * GetComponent<antiFuzeAtar>().antiFuzeAtarBasinaGuc);
        // Because jets, helicopters, infantry, tanks and launchers appear in both an attack and a
        // defence total, each of them weighs twice in the overall score.
        bolge_toplam_askeri_puani = bolge_toplam_hava_defans_puani + bolge_toplam_hava_saldiri_puani + bolge_toplam_kara_defans_puani + bolge_toplam_kara_saldiri_puani;


    }

    /// <summary>
    /// Works out the army development bonus that Saldirma applies as a percentage to this region's
    /// air and land power.
    /// </summary>
    public void Bolge_OrduG_Kontrol()
    {

        orduGelistirme orduGel = GetComponent<orduGelistirme>();
        // Sum of five building levels, each times its per-level effect. The result is in
        // percentage points.
        bolge_orduGelistirme_toplam_etkisi = orduGel.bolgenin_egitim_merkezi_level * orduGel.bolgenin_em_lb_etki + orduGel.bolgenin_tatbikat_merkezi_level * orduGel.bolgenin_tm_lb_etki
               + orduGel.bolgenin_savunma_sanayi_level * orduGel.bolgenin_ss_lb_etki + orduGel.bolgenin_arge_level * orduGel.bolgenin_a_lb_etki + orduGel.bolgenin_uydu_level * orduGel.bolgenin_u_lb_etki;

        // Integer division: a sum of 100 becomes 33, and a sum of 2 becomes 0.
        bolge_orduGelistirme_toplam_etkisi /= 3;

       
        // Only the player's nation gets the xp bonus and the army satisfaction penalty. Regions of
        // other nations keep the divided sum.
        if (bolgenin_ulusu == Tercihler.Kendi_ulusum)
        {
            // Xp_Id_Bul must run before xp_id is read, because it sets the index used in the
            // percentage arrays.
            xpDegerler.instance.Xp_Id_Bul();
            xp_id = xpDegerler.instance.xp_id;
            // With a bonus of 33 and an xp percentage of 20, 33 * 20 / 100 = 6 is added, giving
            // 39.
            bolge_orduGelistirme_toplam_etkisi += (bolge_orduGelistirme_toplam_etkisi * xpDegerler.instance.orduyaEtkiYuzdesi[xp_id]) / 100;
           

            // The penalty is 100 minus army satisfaction, clamped to 0..80. Satisfaction 70 gives
            // 30, satisfaction 110 gives 0, and satisfaction 10 gives 80.
            yuzdemiz = 100 - Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde;
            if (yuzdemiz < 0) yuzdemiz = 0;
            else if (yuzdemiz > 80) yuzdemiz = 80;

            // The result can drop below zero, e.g. 10 minus an 80 penalty is -70. Saldirma then
            // applies it as a 70% power reduction.
            bolge_orduGelistirme_toplam_etkisi -= yuzdemiz;
        }
    }

    /// <summary>
    /// Rebuilds income from the base: development, then tax, then the government bonus, then, for
    /// the player's nation only, xp and satisfaction. Base 1000, effect 20, tax level 5,
    /// capitalist, xp 10% and satisfaction 60 give 1200, 1260, 1386, 1524 and finally 915.
    /// </summary>
    public void Bolge_EkonomiG_Kontrol()
    {
        ekonomiGelistirme ekonomiGel = GetComponent<ekonomiGelistirme>();
        // Sum of six building levels, each times its per-level effect, used below as a percentage
        // of base income.
        bolge_ekonomiGelistirme_toplam_etkisi = ekonomiGel.bolgenin_ticaret_merkezi_level * ekonomiGel.bolgenin_tm_lb_etki + ekonomiGel.bolgenin_yeralti_kaynagi_level * ekonomiGel.bolgenin_yak_lb_etki
                + ekonomiGel.bolgenin_enerji_santrali_level * ekonomiGel.bolgenin_es_lb_etki + ekonomiGel.bolgenin_tarim_level * ekonomiGel.bolgenin_t_lb_etki + ekonomiGel.bolgenin_saglik_level * ekonomiGel.bolgenin_s_lb_etki + ekonomiGel.bolgenin_gida_level * ekonomiGel.bolgenin_g_lb_etki;

        // Starts from the stored base every time, e.g. base 1000 with effect 20 gives 1000 + 200 =
        // 1200.
        bolge_geliri = bolge_geliri_baslangic + (bolge_geliri_baslangic * bolge_ekonomiGelistirme_toplam_etkisi) / 100;

        // The tax level is applied as a percentage of the income so far, with integer truncation.
        bolge_geliri += bolge_geliri * genelbilgiler.instance.vergi_seviyem / 100;

        // An exact string match on the stored government type adds a further 10%, truncated, e.g.
        // 1260 becomes 1386.
        if (PlayerPrefs.GetString("YonetimSekli") == "Kapitalist")
        {
            bolge_geliri = bolge_geliri + (bolge_geliri * 10) / 100;
        }
       
        if (bolgenin_ulusu == Tercihler.Kendi_ulusum)
        {

          


            // Xp_Id_Bul sets the index that selects the xp income percentage on the next lines.
            xpDegerler.instance.Xp_Id_Bul();
            xp_id = xpDegerler.instance.xp_id;


            bolge_geliri += (bolge_geliri * xpDegerler.instance.gelireEtkiYuzdesi[xp_id]) / 100;


            // The penalty is 100 minus public satisfaction, clamped to 0..80, and removed as a
            // percentage. Satisfaction 60 removes 40%, so 1524 becomes 1524 - 609 = 915.
            yuzdemiz = 100 - Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde;
            if (yuzdemiz < 0) yuzdemiz = 0;
            else if (yuzdemiz > 80) yuzdemiz = 80;
            bolge_geliri -= (bolge_geliri * yuzdemiz) / 100;





        }
    }

    /// <summary>
    /// Sets starting infantry from population bands: a falling share of the population, topped up
    /// by a fixed amount in the larger bands when the share is low, then a super-power bonus and
    /// fixed changes for certain region names.
    /// </summary>
    private void Kara_Piyade_Askeri_Olustur()
    {

        // Only the first band has no floor: 800,000 people give 20%, which is 160,000.
        // Convert.ToInt32 rounds the float result to the nearest whole number.
        if (this.gameObject != null)
        {

            if (bolge_nufusu <= 1000000)
            {
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
               = (System.Convert.ToInt32((bolge_nufusu * 20) / 100));
                this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;
            }
            else if (1000000 < bolge_nufusu && bolge_nufusu <= 40000000)
            {
                // 2% of the population, topped up by 200,000 when under 200,000. 5,000,000 people
                // give 100,000 + 200,000 = 300,000, while 30,000,000 give 600,000 unchanged.
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
               = (System.Convert.ToInt32((bolge_nufusu * 2) / 100));
                
                if (this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi < 200000) this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 200000;
                this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;

            }
            else if (40000000 < bolge_nufusu && bolge_nufusu <= 100000000)
            {
                // 1% of the population, with 400,000 added when the result is below 400,000.
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
               = (System.Convert.ToInt32((bolge_nufusu * 1) / 100));
                if (this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi < 400000) this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 400000;
                this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;
            }
            else if (100000000 < bolge_nufusu && bolge_nufusu <= 200000000)
            {
                // 0.3% of the population, with 350,000 added when under 500,000. 150,000,000
                // people give 450,000 + 350,000 = 800,000.
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
               = (System.Convert.ToInt32((bolge_nufusu * 0.3f) / 100));
                if (this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi < 500000) this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 350000;
                this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;
            }
            else if (200000000 < bolge_nufusu && bolge_nufusu <= 500000000)
            {
                // 0.2% of the population, with 400,000 added when under 700,000. 300,000,000
                // people give 600,000 + 400,000 = 1,000,000.
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
               = (System.Convert.ToInt32((bolge_nufusu * 0.2f) / 100));
                if (this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi < 700000) this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 400000;
                this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;
            }
            else if (500000000 < bolge_nufusu)
            {
                // 0.1% of the population, with 800,000 added when under 1,100,000. 600,000,000
                // people give 600,000 + 800,000 = 1,400,000.
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
               = (System.Convert.ToInt32((bolge_nufusu * 0.1f) / 100));
                if (this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi < 1100000) this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 800000;
                this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;
            }
            // The bonus and the name changes below change only the real count. The last line of
            // the method copies the result to the displayed count.
            if (superGucmu)
            {
                this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi
                    = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 190000;
            }
            // Fixed changes keyed on the GameObject name, applied on top of the band and
            // super-power amounts. Subtractions have no lower bound here.
            if (this.name == "Russia") this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 150000;
            if (this.name == "Israel") this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi + 450000;

            if (this.name == "Germany") this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi - 250000;
            if (this.name == "India") this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi - 150000;
            if (this.name == "China") this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi - 150000;
            if (this.name == "Egypt") this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi - 100000;
            // Final copy, so the displayed count includes every adjustment made after the band
            // branch.
            this.gameObject.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = this.gameObject.GetComponent<piyade>().bolgenin_piyade_sayisi;
        }
    }
    /// <summary>
    /// Random tank count per population band. Random.Range with int bounds excludes the upper
    /// bound, so the first band gives 100 to 999 and the last gives 2500 to 4999.
    /// </summary>
    private void Kara_Tank_Olustur()
    {
        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = UnityEngine.Random.Range(100, 1000);
            this.gameObject.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi;
        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = UnityEngine.Random.Range(1000, 1500);
            this.gameObject.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi;
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = UnityEngine.Random.Range(1500, 2500);
            this.gameObject.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi;
        }
        else if (100000000 < bolge_nufusu) 
        {
        this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = UnityEngine.Random.Range(2500, 5000);
        this.gameObject.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi;
        }
        // The super-power bonus is added before the name changes, so a halving below also halves
        // the bonus.
        if (superGucmu)
        {
            this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi + 600;
        }
        if (this.name == "Russia") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi + 500;
        if (this.name == "Turkey") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi + 800;
        if (this.name == "Iran") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi + 800;
        if (this.name == "Israel") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi + 500;
        // Integer division drops the odd remainder, e.g. 1499 becomes 749.
        if (this.name == "Indonesia") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi / 2;
        if (this.name == "Bangladesh") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi / 2;
        if (this.name == "Pakistan") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi - 1000;
        if (this.name == "China") this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi - 1000;
        // Copies the adjusted real count to the displayed count that power totals and battles
        // read.
        this.gameObject.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = this.gameObject.GetComponent<tank>().bolgenin_tank_sayisi;
    }
    /// <summary>
    /// Same bands and name changes as tanks, with a 1100 super-power bonus. Only the real count is
    /// set until the final copy to the displayed count.
    /// </summary>
    private void Kara_FuzeAtar_Olustur()
    {
        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = UnityEngine.Random.Range(100, 1000);
        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = UnityEngine.Random.Range(1000, 1500);
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = UnityEngine.Random.Range(1500, 2500);
        }
        else if (100000000 < bolge_nufusu)
        {
            this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = UnityEngine.Random.Range(2500, 5000);
        }
        if (superGucmu)
        {
            this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + 1100;
        }
        if (this.name == "Russia") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + 500;
        if (this.name == "Turkey") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + 800;
        if (this.name == "Iran") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + 800;
        if (this.name == "Israel") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + 500;
        if (this.name == "Indonesia") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 2;
        if (this.name == "Bangladesh") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi / 2;
        if (this.name == "Pakistan") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi - 1000;
        if (this.name == "China") this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi - 1000;
        this.gameObject.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = this.gameObject.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
    }
    /// <summary>
    /// Anti-tank units have one count field and no displayed copy. Bands give 100-249, 250-749,
    /// 750-1499 or 1500-2999, and a super-power region adds 2000.
    /// </summary>
    private void Kara_AntiTank_Olustur()
    {
        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = UnityEngine.Random.Range(100, 250);
        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = UnityEngine.Random.Range(250, 750);
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = UnityEngine.Random.Range(750, 1500);
        }
        else if (100000000 < bolge_nufusu)
        {
            this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = UnityEngine.Random.Range(1500, 3000);
        }
        if (superGucmu)
        {
            this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi + 2000;
        }
        if (this.name == "Russia") this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi + 200;
        if (this.name == "Turkey") this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi + 800;
        if (this.name == "Iran") this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi + 800;
        if (this.name == "Israel") this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi = this.gameObject.GetComponent<antiTank>().bolgenin_antiTanksayisi + 300;

    }
    /// <summary>
    /// Same layout as anti-tank with a 3000 super-power bonus. The single count is read directly by
    /// the defence totals and by Saldirma.
    /// </summary>
    private void Kara_AntiFuzeAtar_Olustur()
    {

        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = UnityEngine.Random.Range(100, 250);

        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = UnityEngine.Random.Range(250, 750);
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = UnityEngine.Random.Range(750, 1500);
        }
        else if (100000000 < bolge_nufusu)
        {
            this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = UnityEngine.Random.Range(1500, 3000);
        }
        if (superGucmu)
        {
            this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi + 3000;
        }
        if (this.name == "Russia") this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi + 200;
        if (this.name == "Turkey") this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi + 800;
        if (this.name == "Iran") this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi + 800;
        if (this.name == "Israel") this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = this.gameObject.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi + 300;
    }
    /// <summary>
    /// Jets start at 100-149 up to 500-749 by band. The super-power bonus of 600 and the name
    /// changes are added before the displayed copy at the end.
    /// </summary>
    private void Hava_Jet_Olustur()
    {
        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = UnityEngine.Random.Range(100, 150);
        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = UnityEngine.Random.Range(150, 300);
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = UnityEngine.Random.Range(300, 500);
        }
        else if (100000000 < bolge_nufusu)
        {
            this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = UnityEngine.Random.Range(500, 750);
        }
        if (superGucmu)
        {
            this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi + 600;
        }
        if (this.name == "Russia") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi + 400;
        if (this.name == "Turkey") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi + 650;
        if (this.name == "Japan") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi + 750;
        if (this.name == "Iran") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi + 300;
        if (this.name == "Israel") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi + 800;
        if (this.name == "Indonesia") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi / 2;
        if (this.name == "Bangladesh") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi / 2;
        if (this.name == "Pakistan") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi - 200;
        if (this.name == "China") this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi - 200;
        this.gameObject.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = this.gameObject.GetComponent<jet>().bolgenin_jet_sayisi;

    }
    /// <summary>
    /// Helicopter bands match the jet bands. The last band is written on one line without braces.
    /// </summary>
    private void Hava_Helikopter_Olustur()
    {
        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = UnityEngine.Random.Range(100, 150);
        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = UnityEngine.Random.Range(150, 300);
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = UnityEngine.Random.Range(300, 500);
        }
        else if (100000000 < bolge_nufusu) this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = UnityEngine.Random.Range(500, 750);
        if (superGucmu)
        {
            this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi + 600;
        }
        if (this.name == "Russia") this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi + 900;
        if (this.name == "Turkey") this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi + 500;
        if (this.name == "Iran") this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi + 200;
        if (this.name == "Israel") this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi = this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi + 800;
        this.gameObject.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = this.gameObject.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
    }
    /// <summary>
    /// Anti-aircraft units get only the band value and a 1500 super-power bonus, with no name
    /// changes. There is no displayed count, so defence reads this value directly.
    /// </summary>
    private void Hava_Ucaksavar_Olustur()
    {

        if (bolge_nufusu <= 1000000)
        {
            this.gameObject.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = UnityEngine.Random.Range(100, 150);
        }
        else if (1000000 < bolge_nufusu && bolge_nufusu <= 20000000)
        {
            this.gameObject.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = UnityEngine.Random.Range(150, 300);
        }
        else if (20000000 < bolge_nufusu && bolge_nufusu <= 100000000)
        {
            this.gameObject.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = UnityEngine.Random.Range(300, 500);
        }
        else if (100000000 < bolge_nufusu) this.gameObject.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = UnityEngine.Random.Range(500, 750);
        if (superGucmu)
        {
            this.gameObject.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = this.gameObject.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi + 1500;
        }

    }
    /// <summary>
    /// Transport ships start at 3 for a super-power region and 0 otherwise. Both counts are set, so
    /// regions without ships add nothing to any total.
    /// </summary>
    private void Deniz_TasimaGemisi_Olustur()
    {
        if (superGucmu)
        {
            this.gameObject.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi
                = 3;

        }
        else
        {
            this.gameObject.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi
            = 0;
        }
        this.gameObject.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi
            = this.gameObject.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;

    }
    /// <summary>
    /// Resolves WMSK neighbour countries into bolge components by GameObject name. This is called
    /// once from Start, which creates the list it appends to.
    /// </summary>
    private void Bolgenin_Komsularini_Cek()
    {

        // The country index comes from this GameObject's name, so the name must match a WMSK
        // country name.
        int countryIdx = map.GetCountryIndex(name);
        komsuCountries = map.CountryNeighbours(countryIdx);



        for (int i = 0; i < komsuCountries.Count; i++)
        {

            // One neighbour name is excluded by an exact string match and never enters
            // bolgenin_komsulari.
            if (komsuCountries[i].name != "San Marino")
            {
                // GameObject.Find returns null when no object carries the neighbour's name, and
                // GetComponent on it then throws.
                bolgenin_komsulari.Add(GameObject.Find(komsuCountries[i].name).GetComponent<bolge>());
            }

        }
    }

    /// <summary>
    /// Plays the visible part of one expedition; the coroutine that yields on it waits until it
    /// ends. A conventional attack lasts about 7.3 s of waits, and a nuclear one about 13.3 s.
    /// </summary>
    public IEnumerator Saldiri_Animasyonu(bolge kim, bolge nereye, int piyade_sayisi, int tank_sayisi, int fuzeAtar_sayisi, int helikopter_sayisi, int jet_sayisi, int tasimaGemisi_sayisi, int nukleer_durum, int nukleer_tip, int ucakGemisi_sayisi, int nakliyeUcagi_sayisi)
    {


        {
            // The flight and the units run from the attacker's country centre to the target's.
            Vector2 saldiranPosition = map.countries[kim.bolge_countryIndex].center; //baslangic
            Vector2 hedefPosition = map.countries[nereye.bolge_countryIndex].center; //bitis

            {
                Vector2 midPos = (saldiranPosition + hedefPosition) / 2;

                // Moves the camera to the midpoint of the two centres, with a duration of 2 and a
                // zoom level of 0.15.
                map.FlyToLocation(midPos, 2.0f, 0.15f);
            }
            if (nukleer_durum != 1)
            {





                // Starts two missile waves with delays of 0 and 3 seconds. The second wave fires
                // an extra green missile, since War adds one when the delay exceeds 1.
                for (int i = 0; i < 2; i++)
                {

                    StartCoroutine(War(i * 3, kim.name, nereye.name));
                }



                // The audio object is looked up by name on each call. If no object is named
                // "Demo", the next line throws.
                this.audio_ = GameObject.Find("Demo");
                AudioSource audioS = this.audio_.GetComponent<AudioSource>();
                if (PlayerPrefs.GetInt("Music") == 1)
                {
                    audioS.Play();
                }
                // Waits for the first missile wave to play before the units move.
                yield return new WaitForSeconds(3f);
                if (piyade_sayisi > 0 || tank_sayisi > 0 || fuzeAtar_sayisi > 0)
                {
                    // A tank model appears only when infantry, tanks or launchers were sent. Its
                    // terrain rule is then widened to Any, replacing the OnlyGround set by
                    // DropTankOnPosition.
                    tank = DropTankOnPosition(saldiranPosition);
                    tank.terrainCapability = TERRAIN_CAPABILITY.Any;
                    tank.easeType = EASE_TYPE.SmoothStep;
                    tank.MoveTo(hedefPosition, 4.3f, DURATION_TYPE.Step);
                    // The handler reads the tank field when the move ends, so it destroys whatever
                    // tank the field holds at that moment.
                    tank.OnMoveEnd += (anim) => { Destroy(tank.gameObject); };

                }

                if (helikopter_sayisi > 0 || jet_sayisi > 0 || nakliyeUcagi_sayisi > 0)
                {
                    // Ucak_Anim places the plane at the attacker's centre and stores it in the
                    // airplane field used on the next lines.
                    Ucak_Anim(kim, nereye);
                    

                    airplane.MoveTo(hedefPosition, 4.3f, DURATION_TYPE.Step); //Uçağı bir yerden bir yere konumlandırır. Sonrasında animasyonu yok edilir.
                    airplane.OnMoveEnd += (anim) => { Destroy(airplane.gameObject); };

                }


                // The wait matches the 4.3 s moves, so the combat sound stops when the units
                // arrive.
                yield return new WaitForSeconds(4.3f);
                if (PlayerPrefs.GetInt("Music") == 1)
                {
                    audioS.Stop();
                }
            }
            else
            {

                // The nuclear branch waits 4 s, then plays the launch sound if the Music
                // preference is 1.
                yield return new WaitForSeconds(4f);
                this.audio_fuze = GameObject.Find("FuzeSes");
                AudioSource audioFuze = this.audio_fuze.GetComponent<AudioSource>();
                if (PlayerPrefs.GetInt("Music") == 1)
                {
                    audioFuze.Play();
                }


                Nukleer_Anim(kim, nereye);
                // The missile is moved toward the target with a 6.3 s step duration and destroyed
                // when its move ends.
                fuze.MoveTo(hedefPosition, 6.3f, DURATION_TYPE.Step); //Üretilen fuzeyi belirli bir sürede belirli bir konuma taşırır.
                fuze.OnMoveEnd += (anim) => { Destroy(fuze.gameObject); }; //Animasyon bitti ise objeyi yok eder.
                // The explosion appears 3 s after launch, while the missile's 6.3 s move is still
                // running.
                yield return new WaitForSeconds(3f);
                this.audio_explosion = GameObject.Find("ExplosionSes");
                AudioSource audioExplosion = this.audio_explosion.GetComponent<AudioSource>();
                if (PlayerPrefs.GetInt("Music") == 1)
                {
                    audioExplosion.Play();
                }

                // Loads the nuke effect from Resources, scales it to 0.15, and places it at the
                // target centre with a zero-duration move.
                GameObject patlamaGo = GameObject.Instantiate(Resources.Load<GameObject>("Effects/Nuke"));
                patlamaGo.transform.localScale = Misc.Vector3one * 0.15f;
                patlama = patlamaGo.WMSK_MoveTo(hedefPosition, 0, DURATION_TYPE.Step);//Parıçalanan objelerin konumunu belirler.
                patlama.pivotY = 0.1f;
                // The last wait keeps the coroutine running until the missile's move would have
                // ended.
                yield return new WaitForSeconds(6.3f);
            }


        }

    }

    /// <summary>
    /// Fires a red sphere from an offset on the current tank model along an arc of height 10
    /// lasting 1.1 s. It needs the tank field to hold a live tank.
    /// </summary>
    void Tank_Ates_Et(Vector2 hedef)
    {
        GameObject bulletGO = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        bulletGO.GetComponent<Renderer>().material.color = Color.red;
        bulletGO.transform.localScale = Misc.Vector3one * 0.5f;

        Vector3 fromOffset = new Vector3(0, 1.55f, 0.85f);
        float arcHeight = 10;
        float duration = 1.1f;

        bulletAnim = this.tank.gameObject.WMSK_Fire(bulletGO, fromOffset, hedef, arcHeight, duration);
        bulletAnim.OnMoveEnd += BulletImpact;
    }

    /// <summary>
    /// Removes the shell when its arc ends, so shells do not pile up in the scene.
    /// </summary>
    void BulletImpact(GameObjectAnimator bulletAnim)
    {
        Destroy(bulletAnim.gameObject);
    }

    /// <summary>
    /// Spawns a missile model at the attacker's centre and configures it as a flying unit that can
    /// cross any terrain. Saldiri_Animasyonu then moves it.
    /// </summary>
    void Nukleer_Anim(bolge kim_, bolge nereye_)
    {
        Vector2 mySamplePos = map.countries[kim_.bolge_countryIndex].center;

        // DestroyImmediate removes the previous missile within this frame, so only one missile
        // exists at a time.
        if (fuze != null)
            DestroyImmediate(fuze.gameObject);
        GameObject missileGO = GameObject.Instantiate(Resources.Load<GameObject>("Missile/missile_green"));
        // Scale is 0.025 / 3, about 0.0083, much smaller than the 0.25 used for the other models.
        missileGO.transform.localScale = Misc.Vector3one * 0.025f / 3f;
        fuze = missileGO.WMSK_MoveTo(mySamplePos, 0, DURATION_TYPE.Step); //Burada sadece konum atamalarini yapiyoruz.
        fuze.type = (int)UNIT_TYPE.AIRPLANE;
        fuze.terrainCapability = TERRAIN_CAPABILITY.Any;
        fuze.pivotY = 0.5f;
        fuze.autoRotation = true;
        fuze.rotationSpeed = 0.25f;
        fuze.arcMultiplier = 1.4f;
        fuze.easeType = EASE_TYPE.SmootherStep;
        // When the move ends the animator stops following, and the handler in Saldiri_Animasyonu
        // destroys the object.
        fuze.OnMoveEnd += (anim) => { anim.follow = false;  };

    }

    /// <summary>
    /// Finds a coastal city of the attacker's country to launch a ship from, then sends the ship to
    /// the target city's location.
    /// </summary>
    void Gemi_Anim(bolge kim_, bolge nereye_, City saldiranCity, City hedefcity)
    {
        Vector2 mySamplePos = map.countries[kim_.bolge_countryIndex].center;
        Vector2 myCityPos = map.countries[nereye_.bolge_countryIndex].center;
        Vector2 from = saldiranCity.unity2DLocation;
        Vector2 to = hedefcity.unity2DLocation;

        // The search starts at a random city index so repeated calls pick different coastal
        // cities.
        int cityIndex_ = UnityEngine.Random.Range(0, map.cities.Count);

        Vector2 cityLoc;
        Vector2 cell = Misc.Vector2zero;

        int tryCount = 0;
        int saldiranIndx = kim_.bolge_countryIndex;
        // Walks forward through the cities and wraps to 0 at the end. A city qualifies only if it
        // belongs to the attacker's country and ContainsWater finds water within 0.0001 of it,
        // which also sets cell.
        do
        {
            // The index is advanced before the first check, so the randomly picked city itself is
            // examined last.
            cityIndex_++;
            if (cityIndex_ >= map.cities.Count) cityIndex_ = 0;
            cityLoc = map.cities[cityIndex_].unity2DLocation;
            // After about 8000 candidates the walk stops, e.g. when the attacker's country has no
            // coastal city.
            if (tryCount++ > 8000)
            {
                break;
            }
        }
        while (map.cities[cityIndex_].countryIndex != saldiranIndx || !map.ContainsWater(cityLoc, 0.0001f, out cell));
        // Giving up leaves the ship field untouched and spawns nothing.
        if (tryCount > 8000)
        {
            return;
        }
        if (ship != null)
            GameObject.DestroyImmediate(ship.gameObject);

        // The ship starts at the water cell found next to the city, not at the city itself, since
        // ships are limited to water.
        ship = DropShipOnPosition(cell);
        MoveShipToDestination(to, 0.100f);
    }
    void MoveShipToDestination(Vector2 destination, float duration)
    {
        ship.MoveTo(destination, duration, DURATION_TYPE.Step);
    }

    /// <summary>
    /// Spawns a ship model limited to water and, by default, a translucent circle of radius 450
    /// around it. The circle follows each move and is removed when the ship is killed.
    /// </summary>
    GameObjectAnimator DropShipOnPosition(Vector2 position, bool addAOE = true)
    {
        GameObject shipGo = GameObject.Instantiate(Resources.Load<GameObject>("Ship/VikingShip"));
        shipGo.transform.localScale = Misc.Vector3one * 0.25f;
        ship = shipGo.WMSK_MoveTo(position, 0, DURATION_TYPE.Step);
        ship.type = (int)UNIT_TYPE.SHIP;
        ship.terrainCapability = TERRAIN_CAPABILITY.OnlyWater;
        ship.autoRotation = true;
        if (addAOE)
        {
            // The circle's ring spans 0.9 to 1 of the radius, so it draws as an outline around the
            // ship.
            GameObject circle = map.AddCircle(ship.currentMap2DLocation, 450.0f, 0.900f, 1f, new Color(255f, 255f, 0f, 0.33f)); // 'aura' of ship
            ship.OnMove += (GameObjectAnimator ship) =>
            {
                // Each move event repositions the circle at the ship's current 2D map location.
                circle.transform.localPosition = new Vector3(ship.currentMap2DLocation.x, ship.currentMap2DLocation.y, 0);
            };
            ship.OnKilled += (GameObjectAnimator ship) =>
            {
                Destroy(circle);
            };

        }
        return ship;
    }

    /// <summary>
    /// Spawns a plane model at the attacker's centre, replacing any previous plane at once. It uses
    /// the same flight settings as the missile at a scale of 0.25.
    /// </summary>
    void Ucak_Anim(bolge kim_, bolge nereye_)
    {
        
            Vector2 mySamplePos = map.countries[kim_.bolge_countryIndex].center;

            if (airplane != null)
                DestroyImmediate(airplane.gameObject);
            GameObject planeGO = GameObject.Instantiate(Resources.Load<GameObject>("Airplane/Airplane"));
            planeGO.transform.localScale = Misc.Vector3one * 0.25f;
            airplane = planeGO.WMSK_MoveTo(mySamplePos, 0, DURATION_TYPE.Step); //Burada sadece konum atamalarini yapiyoruz.
            airplane.type = (int)UNIT_TYPE.AIRPLANE;
            airplane.terrainCapability = TERRAIN_CAPABILITY.Any;
            airplane.pivotY = 0.5f;
            airplane.autoRotation = true;
            airplane.rotationSpeed = 0.25f;
            airplane.arcMultiplier = 1.4f;
            airplane.easeType = EASE_TYPE.SmootherStep;
            // When the move ends the animator stops following, and the handler in
            // Saldiri_Animasyonu destroys the plane.
            airplane.OnMoveEnd += (anim) => { anim.follow = false;};

    }

    /// <summary>
    /// Spawns a tank model at the given map position, tagged as a tank and limited to ground. It
    /// both stores it in the tank field and returns it.
    /// </summary>
    GameObjectAnimator DropTankOnPosition(Vector2 mapPosition)
    {
        GameObject tankGO = GameObject.Instantiate(Resources.Load<GameObject>("Tank/CompleteTank"));
        tankGO.transform.localScale = Misc.Vector3one * 0.25f; // Tank Boyutu
        tank = tankGO.WMSK_MoveTo(mapPosition, 0, DURATION_TYPE.Step);
        tank.type = (int)UNIT_TYPE.TANK;
        tank.autoRotation = true;
        tank.terrainCapability = TERRAIN_CAPABILITY.OnlyGround;
        return tank;
    }

    /// <summary>
    /// One missile wave, started after wave seconds. Two white missiles fire at 0.2 s and 0.5 s,
    /// and waves later than 1 s add a green one at 1.3 s.
    /// </summary>
    IEnumerator War(int wave, string saldiran, string hedef)
    { //Saldirilan bolgenin adi ve nereye diye de bolgenin adinin gonderilecek
        float start = Time.time;

        // Yields one frame at a time until the delay has passed, measured with Time.time.
        while (Time.time - start < wave)
        {
            yield return null;

        }

        StartCoroutine(LaunchMissile(0.2f, saldiran, hedef, Color.white));
        StartCoroutine(LaunchMissile(0.5f, saldiran, hedef, Color.white));

        if (wave > 1)
        {
            StartCoroutine(LaunchMissile(1.3f, saldiran, hedef, Color.green));
        }

    }
    /// <summary>
    /// Draws one missile line between random cities of the two named countries after a delay. A
    /// target marker and an explosion follow.
    /// </summary>
    IEnumerator LaunchMissile(float delay, string countryOrigin, string countryDest, Color color)
    {
        float start = Time.time;
        while (Time.time - start < delay)
        {
            yield return null;
        }

        // A random city index is chosen in each country. A negative result means the country has
        // none, and the coroutine ends without drawing.
        int cityOrigin = map.GetCityIndexRandom(countryOrigin);
        int cityDest = map.GetCityIndexRandom(countryDest);

        if (cityOrigin < 0 || cityDest < 0)
        {

            yield break;
        }
        Vector2 origin = map.cities[cityOrigin].unity2DLocation;
        Vector2 dest = map.cities[cityDest].unity2DLocation;

        float elevation = 1f;
        float width = .25f;
        // Dashed line from origin to destination, drawn over 2 s and fading 1 s after that.
        LineMarkerAnimator lma = map.AddLine(origin, dest, color, elevation, width);
        lma.dashInterval = 0.0003f;
        lma.dashAnimationDuration = 0.5f;
        lma.drawingDuration = 2;
        lma.autoFadeAfter = 1;
        // A blinking target sprite is placed at the destination city, tinted to 90% of the line
        // colour.
        GameObject sprite = GameObject.Instantiate(Resources.Load<GameObject>("Sprites/TargetSprite"));
        sprite.GetComponent<SpriteRenderer>().material.color = color * 0.9f;
        map.AddMarker2DSprite(sprite, dest, 0.003f, false);
        MarkerBlinker.AddTo(sprite, 2f, 0.1f, 0.5f, true);
        // The explosion starts 1 s after launch, while the line is still being drawn.
        StartCoroutine(AddCircleExplosion(1f, dest, Color.red));


    }
    /// <summary>
    /// Animates a ring at the given position over 100 frames of 1/60 s, about 1.7 s. Each frame
    /// replaces the previous circle with one whose ring bounds advance.
    /// </summary>
    IEnumerator AddCircleExplosion(float delay, Vector2 mapPos, Color color)
    {
        float start = Time.time;
        while (Time.time - start < delay)
        {
            yield return null;
        }

        GameObject circleObj = null;
        // One random radius between 80 and 100 is used for all 100 steps.
        float radius = UnityEngine.Random.Range(80f, 100f);
        for (int k = 0; k < 100; k++)
        {
            if (circleObj != null)
            {
                DestroyImmediate(circleObj);
            }
            // The ring first grows outward from the centre, then hollows out. At k 25 it spans 0
            // to 0.5, at k 75 it spans 0.5 to 1, and at k 99 it spans 0.98 to 1.
            float ringStart = Mathf.Clamp01((k - 50) / 50f);
            float ringEnd = Mathf.Clamp01(k / 50f);
            circleObj = map.AddCircle(mapPos, radius, ringStart, ringEnd, color);
            yield return new WaitForSeconds(1f / 60f);
        }
        // Removes the last circle once the animation finishes.
        Destroy(circleObj);

    }
    /// <summary>
    /// Processes this region's queued expeditions in order: cancels those against nations at peace,
    /// reserves the sent units, animates the ones involving the player, then applies a transfer or
    /// a battle. At the end it resets the displayed counts to the real ones.
    /// </summary>
    public IEnumerator Sefere_Cik()
    {
        // Unity's overloaded null test is false once the component has been destroyed, so a
        // destroyed region sends nothing.
        if (this != null)
        {

            // Diamonds are counted per run, so each Sefere_Cik call starts the total at 0.
            toplam_elmas = 0;
            // Count is read again on every pass, so if a called method empties the list the loop
            // stops early.
            for (int i = 0; i < bolgenin_seferleri.Count; ++i)
            {

                Sefer sefer = bolgenin_seferleri[i];

                // Expeditions against a non-neutral nation that is at peace or in ceasefire with
                // the attacker are cancelled. Their units or nuke go back to the
                // sender's real count, and nothing is taken from the displayed count. This check
                // runs before the unit-reservation block below, because that block would otherwise
                // deduct units for a battle that never happens.
                if (!(sefer.Nereye.bolgenin_ulusu.ulus_naturalmi))
                {
                    if (sefer.Hangi_Ulus_Saldirdi.Iliski_Kontrol(sefer.Nereye.bolgenin_ulusu) == Diplomacy_Durum.Baris || sefer.Hangi_Ulus_Saldirdi.Iliski_Kontrol(sefer.Nereye.bolgenin_ulusu) == Diplomacy_Durum.Ateskes)
                    {

                        // A cancelled nuclear expedition returns its warhead to the sender's
                        // nation and refreshes the counter text on the attack panel.
                        if (sefer.Nukleer == 1)
                        {
                            sefer.Kim.bolgenin_ulusu.ulusun_nukleer_sayisi++;
                            panelAttack.instance.nukleer_sayisi_text.text = sefer.Kim.bolgenin_ulusu.ulusun_nukleer_sayisi.ToString();
                        }
                        else
                        {
                            // A cancelled conventional expedition adds every sent unit type back
                            // to the sender's real counts, including carriers and transport
                            // aircraft.
                            sefer.Kim.GetComponent<piyade>().bolgenin_piyade_sayisi = sefer.Kim.GetComponent<piyade>().bolgenin_piyade_sayisi + sefer.Piyade_Sayisi;
                            sefer.Kim.GetComponent<tank>().bolgenin_tank_sayisi = sefer.Kim.GetComponent<tank>().bolgenin_tank_sayisi + sefer.Tank_Sayisi;
                            sefer.Kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = sefer.Kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi + sefer.FuzeAtar_Sayisi;
                            sefer.Kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi = sefer.Kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi + sefer.Helikopter_Sayisi;
                            sefer.Kim.GetComponent<jet>().bolgenin_jet_sayisi = sefer.Kim.GetComponent<jet>().bolgenin_jet_sayisi + sefer.Jet_Sayisi;
                            sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi = sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi + sefer.TasimaGemisi_Sayisi;
                            sefer.Kim.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi = sefer.Kim.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi + sefer.NakliyeUcagi_Sayisi;
                            sefer.Kim.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi = sefer.Kim.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi + sefer.UcakGemisi_Sayisi;
                        }
                        continue;
                    }
                }
                // A conventional expedition with no units at all is skipped without animation or
                // battle.
                if ((sefer.Nukleer == 0) && (sefer.Piyade_Sayisi + sefer.Tank_Sayisi + sefer.FuzeAtar_Sayisi + sefer.Helikopter_Sayisi + sefer.Jet_Sayisi + sefer.TasimaGemisi_Sayisi + sefer.UcakGemisi_Sayisi + sefer.NakliyeUcagi_Sayisi <= 0)) { continue; }//Eger sefer birimleri 0 olursa burasi geciliyor, sefer devam ediyor. Cunku 0 askerle ellestigimiz oulabilir
                if (sefer.Nukleer != 1)
                {
                    // Each sent count is capped at the sender's displayed count. Asking for 5000
                    // infantry with 3000 displayed sends 3000, sets the real count to 3000, and
                    // leaves 0 displayed.
                    if(sefer.Piyade_Sayisi>sefer.Kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi)
                    {
                        sefer.Piyade_Sayisi = sefer.Kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi;
                        sefer.Kim.GetComponent<piyade>().bolgenin_piyade_sayisi = sefer.Kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi;
                    }
                    sefer.Kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = sefer.Kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi - sefer.Piyade_Sayisi;
                    if(sefer.Tank_Sayisi>sefer.Kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi)
                    {
                        sefer.Tank_Sayisi = sefer.Kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi;
                        sefer.Kim.GetComponent<tank>().bolgenin_tank_sayisi = sefer.Kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi;
                    }
                    sefer.Kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = sefer.Kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi - sefer.Tank_Sayisi;

                    if(sefer.FuzeAtar_Sayisi>sefer.Kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi)
                    {
                        sefer.FuzeAtar_Sayisi = sefer.Kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi;
                        sefer.Kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = sefer.Kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi;
                    }
                    sefer.Kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = sefer.Kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi - sefer.FuzeAtar_Sayisi;

                    if(sefer.Helikopter_Sayisi>sefer.Kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi)
                    {
                        sefer.Helikopter_Sayisi = sefer.Kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi;
                        sefer.Kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi = sefer.Kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi;
                    }
                    sefer.Kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = sefer.Kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi - sefer.Helikopter_Sayisi;

                    if(sefer.Jet_Sayisi>sefer.Kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi)
                    {
                        sefer.Jet_Sayisi = sefer.Kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi;
                        sefer.Kim.GetComponent<jet>().bolgenin_jet_sayisi = sefer.Kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi;
                    }
                    sefer.Kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = sefer.Kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi - sefer.Jet_Sayisi;

                    if(sefer.TasimaGemisi_Sayisi > sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi)
                    {
                        sefer.TasimaGemisi_Sayisi = sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi;
                        sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi = sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi;
                    }
                    sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi = sefer.Kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi - sefer.TasimaGemisi_Sayisi;

                    // The totals of this region are rebuilt after the reservation. The sender's
                    // totals are rebuilt later by the outcome methods.
                    Askeri_Gucleri_Kontrol_Et();
                }

                // Only expeditions involving the player's nation between two different nations are
                // animated. Others resolve after the short wait with nothing shown.
                if (sefer.Kim.bolgenin_ulusu == Tercihler.Kendi_ulusum || sefer.Nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    if (sefer.Nereye.bolgenin_ulusu != sefer.Kim.bolgenin_ulusu)
                    {
                        // Yielding on the nested coroutine holds this loop until the whole
                        // animation has finished, so expeditions play one after another.
                        yield return StartCoroutine(Saldiri_Animasyonu(sefer.Kim, sefer.Nereye,
                      sefer.Piyade_Sayisi, sefer.Tank_Sayisi, sefer.FuzeAtar_Sayisi, sefer.Helikopter_Sayisi, sefer.Jet_Sayisi,
                       sefer.TasimaGemisi_Sayisi, sefer.Nukleer, sefer.NukleerTip, sefer.UcakGemisi_Sayisi, sefer.NakliyeUcagi_Sayisi));
                    }
                }
                yield return new WaitForSeconds(0.03f);

                // If the target is held by the sender's own nation the units are moved there,
                // otherwise a battle is fought.
                if (sefer.Nereye.bolgenin_ulusu == sefer.Kim.bolgenin_ulusu)
                {


                    Asker_Degisimi(sefer.Nereye,
                        sefer.Kim, sefer.Piyade_Sayisi, sefer.Tank_Sayisi, sefer.FuzeAtar_Sayisi,
                         sefer.Helikopter_Sayisi, sefer.Jet_Sayisi, sefer.TasimaGemisi_Sayisi, sefer.Nukleer, sefer.NukleerTip, sefer.UcakGemisi_Sayisi, sefer.NakliyeUcagi_Sayisi);
                }
                else
                {




                    Saldirma(sefer.Kim, sefer.Nereye,
                        sefer.Piyade_Sayisi, sefer.Tank_Sayisi, sefer.FuzeAtar_Sayisi,
                         sefer.Helikopter_Sayisi, sefer.Jet_Sayisi, sefer.TasimaGemisi_Sayisi, sefer.Hangi_Ulus_Saldirdi, sefer.Nukleer, sefer.NukleerTip, sefer.UcakGemisi_Sayisi, sefer.NakliyeUcagi_Sayisi);
                }

                // The list is cleared after its last entry, so expeditions are used once.
                if (i >= bolgenin_seferleri.Count - 1)
                {
                    bolgenin_seferleri.Clear();
                }
            }
            // Displayed counts are set back to real counts for the six unit types that have both,
            // ending the reservations made above.
            GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = GetComponent<piyade>().bolgenin_piyade_sayisi;
            GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = GetComponent<tank>().bolgenin_tank_sayisi;
            GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
            GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = GetComponent<helikopter>().bolgenin_helikopter_sayisi;
            GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = GetComponent<jet>().bolgenin_jet_sayisi;
            GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi = GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;
        }
        yield return new WaitForSeconds(0);
    }




    /// <summary>
    /// Resolves one battle. A conventional attack compares air and land power, applies losses, and
    /// then captures the target or returns the survivors. A nuclear attack captures the target or
    /// cuts it to a minimal garrison, depending on capital stars. Both kinds set the two nations at
    /// war first.
    /// </summary>
    public void Saldirma(bolge kim, bolge nereye, int saldiran_piyade_sayisi, int saldiran_tank_sayisi,
        int saldiran_fuzeAtar_sayisi, int saldiran_helikopter_sayisi, int saldiran_jet_sayisi, int saldiran_tasimaGemisi_sayisi, ulus hangiulus_saldiran, int nukleer_durum, int nukleer_tipi, int saldiran_ucakGemisi_sayisi, int saldiran_nakliyeUcagi_sayisi)
    {
        // Only computer-controlled attackers pay supplies here.
        if (kim.bolgenin_ulusu != Tercihler.Kendi_ulusum)
        {
            ulus saldiran_ulus = kim.bolgenin_ulusu;
            float piyadeTuketimi = 0.10f;
            float tankTuketimi = 0.05f;
            float fuzeAtarTuketimi = 0.05f;
            float helikopterTuketimi = 0.20f;
            float jetTuketimi = 1f;
            float ucakGemisiTuketimi = 20f;
            float nakliyeUcagiTuketimi = 20f;

            // Infantry costs 0.10 grain each, and vehicles and aircraft cost oil. 20000 infantry
            // take 2000 grain. 100 tanks, 40 helicopters and 50 jets take 5 + 8 + 50 = 63 oil.
            int toplam_piyade_tuketimi = System.Convert.ToInt32(piyadeTuketimi * saldiran_piyade_sayisi); //Toplam piyade sayisindan tuketimi hesaplayacagiz.
            int toplam_tank_fuze_heli_jet_tuketimi = System.Convert.ToInt32(tankTuketimi * saldiran_tank_sayisi + fuzeAtarTuketimi * saldiran_fuzeAtar_sayisi + helikopterTuketimi * saldiran_helikopter_sayisi
                 + jetTuketimi * saldiran_jet_sayisi + ucakGemisiTuketimi * saldiran_ucakGemisi_sayisi + nakliyeUcagiTuketimi * saldiran_nakliyeUcagi_sayisi);  //Toplam asker sayisindan kara havalarin tuketimini hesaplayacagiz.

            saldiran_ulus.ulusun_tahil_miktari -= toplam_piyade_tuketimi;
            saldiran_ulus.ulusun_petrol_miktari -= toplam_tank_fuze_heli_jet_tuketimi;
            // A stock that falls to zero or below is reset, to 4000 grain or 50 oil, so the
            // attacker keeps fighting.
            if (saldiran_ulus.ulusun_tahil_miktari <= 0)
            {
                saldiran_ulus.ulusun_tahil_miktari = 4000;
            }
            if (saldiran_ulus.ulusun_petrol_miktari <= 0)
            {
                saldiran_ulus.ulusun_petrol_miktari = 50;
            }

        }




        // Caches the target's unit components in fields that every later branch of this call
        // writes through.
        nereye_piyade = nereye.GetComponent<piyade>();
        nereye_tank = nereye.GetComponent<tank>();
        nereye_fuzeAtar = nereye.GetComponent<fuzeAtar>();
        nereye_antiTank = nereye.GetComponent<antiTank>();
        nereye_antiFuzeAtar = nereye.GetComponent<antiFuzeAtar>();
        nereye_helikopter = nereye.GetComponent<helikopter>();
        nereye_jet = nereye.GetComponent<jet>();
        nereye_ucaksavar = nereye.GetComponent<ucaksavar>();
        nereye_tasimaGemisi = nereye.GetComponent<tasimaGemisi>();
        nereye_ucakGemisi = nereye.GetComponent<ucakGemisi>();
        nereye_nakliyeUcagi = nereye.GetComponent<nakliyeUcagi>();
        nereye_denizalti = nereye.GetComponent<denizalti>();

        //karada yapacak hicbir askeri var mi

        if (saldiran_piyade_sayisi <= 10000 && saldiran_tank_sayisi <= 30 && saldiran_fuzeAtar_sayisi <= 30 && saldiran_tasimaGemisi_sayisi <= 0 && saldiran_nakliyeUcagi_sayisi <= 1)
        {
            // A force at or under every threshold (10000 infantry, 30 tanks, 30 launchers, no
            // transport ships, at most one transport aircraft) cannot take the region even if it
            // wins.
            saldiran_kara_askeri_varmi = false;
        }
        else
        {
            saldiran_kara_askeri_varmi = true;
        }
        // A news entry is posted only when the two nations were not already at war.
        if ((kim.bolgenin_ulusu.Iliski_Kontrol(nereye.bolgenin_ulusu) != Diplomacy_Durum.Savas))
        {
            Haber_Diplomasi haberdipl = new Haber_Diplomasi(kim.bolgenin_ulusu, nereye.bolgenin_ulusu, -1);
            Haberler.instance.haberler_diplomasi.Add(haberdipl);
        }
        //ulus iliskileri.
        if (nereye.bolgenin_ulusu != null)
        {

            // Breaking a non-war relation costs public satisfaction when the player's nation is on
            // either side.
            if (nereye.bolgenin_ulusu.Iliski_Kontrol(hangiulus_saldiran) != Diplomacy_Durum.Savas)
            {
                if (hangiulus_saldiran == Tercihler.Kendi_ulusum || nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    memnuniyet.instance.Halk_Uc_Puan_Azalt();
                }

               

            }

            // War is set in both directions, so each side's Iliski_Kontrol reports Savas from now
            // on.
            hangiulus_saldiran.Iliski_Duzeltme(nereye.bolgenin_ulusu, Diplomacy_Durum.Savas);
            nereye.bolgenin_ulusu.Iliski_Duzeltme(hangiulus_saldiran, Diplomacy_Durum.Savas);
            // Each side is removed from the other's friend list and added to its enemy list. The
            // Contains checks keep the enemy lists free of duplicates.
            if (hangiulus_saldiran.dostlar.Contains(nereye.bolgenin_ulusu))
            {
                hangiulus_saldiran.dostlar.Remove(nereye.bolgenin_ulusu);
            }
            if (nereye.bolgenin_ulusu.dostlar.Contains(hangiulus_saldiran))
            {
                nereye.bolgenin_ulusu.dostlar.Remove(hangiulus_saldiran);
            }
            if (!hangiulus_saldiran.ulusun_dusmanlari.Contains(nereye.bolgenin_ulusu))
            {
                hangiulus_saldiran.ulusun_dusmanlari.Add(nereye.bolgenin_ulusu);

            }
            if (!nereye.bolgenin_ulusu.ulusun_dusmanlari.Contains(hangiulus_saldiran))
            {
                nereye.bolgenin_ulusu.ulusun_dusmanlari.Add(hangiulus_saldiran);
            }
        }

        if (nukleer_durum != 1)
        {
            // Each aircraft carrier counts as 100 jets and each transport aircraft as 10000
            // infantry in the power totals below. They are taken off again before the losses, so
            // the counts returned or moved afterwards are the units that were sent.
            saldiran_jet_sayisi += (saldiran_ucakGemisi_sayisi * 100);
            saldiran_piyade_sayisi += (saldiran_nakliyeUcagi_sayisi * 10000);

            //--------------guc puani hesaplanma


            int saldiran_helikopter_guc = 70;
            // Base power per unit for both sides. Only the player's nation gains level bonuses on
            // top of these.
            int saldiran_jet_guc = 100;
            int saldiran_tank_guc = 50;
            int saldiran_fuzeAtar_guc = 40;

            int nereye_helikopter_guc = 70;
            int nereye_jet_guc = 100;
            int nereye_tank_guc = 50;
            int nereye_fuzeAtar_guc = 40;

            // The player's research levels add 5 per level for helicopters and jets and 8 per
            // level for tanks and launchers. Tank level 3 gives 50 + 24 = 74.
            if (kim.bolgenin_ulusu == Tercihler.Kendi_ulusum)
            {
                saldiran_helikopter_guc += Tercihler.Kendi_ulusum.ulus_helikopter_level * 5;
                saldiran_jet_guc += Tercihler.Kendi_ulusum.ulus_jet_level * 5;
                saldiran_tank_guc += Tercihler.Kendi_ulusum.ulus_tank_level * 8;
                saldiran_fuzeAtar_guc += Tercihler.Kendi_ulusum.ulus_fatar_level * 8;
            }
            if (nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
            {
                nereye_helikopter_guc += Tercihler.Kendi_ulusum.ulus_helikopter_level * 5;
                nereye_jet_guc += Tercihler.Kendi_ulusum.ulus_jet_level * 5;
                nereye_tank_guc += Tercihler.Kendi_ulusum.ulus_tank_level * 8;
                nereye_fuzeAtar_guc += Tercihler.Kendi_ulusum.ulus_fatar_level * 8;
            }

            // Attacker air power: 100 helicopters, 50 jets and 20000 infantry give 7000 + 5000 +
            // 2000 = 14000. An army development effect of 10 then adds 1400, for 15400.
            int saldiran_hava_toplam = saldiran_helikopter_sayisi * saldiran_helikopter_guc + saldiran_jet_sayisi * saldiran_jet_guc + saldiran_piyade_sayisi / 10 + saldiran_fuzeAtar_sayisi * 5 + saldiran_tasimaGemisi_sayisi * 5000;
            saldiran_hava_toplam += (saldiran_hava_toplam * kim.bolge_orduGelistirme_toplam_etkisi) / 100;

            // A side with no power counts as 1, so it still takes part in the ratios below.
            if (saldiran_hava_toplam == 0) saldiran_hava_toplam = 1;

            // Each transport ship adds 13700 to land power, scaled by the attacker's army
            // development bonus.
            int saldiran_toplam_tasima = saldiran_tasimaGemisi_sayisi * 13700;
            saldiran_toplam_tasima += (saldiran_toplam_tasima * kim.bolge_orduGelistirme_toplam_etkisi) / 100;

            // Attacker land power: 20000 infantry, 100 tanks at 50, 50 jets and 100 helicopters
            // give 20000 + 5000 + 500 + 800 = 26300 before development.
            int saldiran_kara_toplam = saldiran_piyade_sayisi + saldiran_tank_sayisi * saldiran_tank_guc + saldiran_fuzeAtar_sayisi * saldiran_fuzeAtar_guc + saldiran_toplam_tasima + saldiran_jet_sayisi * 10 + saldiran_helikopter_sayisi * 8;
            saldiran_kara_toplam += (saldiran_kara_toplam * kim.bolge_orduGelistirme_toplam_etkisi) / 100;

            if (saldiran_kara_toplam == 0) saldiran_kara_toplam = 1;


            // Defender air power uses displayed counts plus anti-aircraft, anti-missile, infantry
            // and launcher terms. 100 helicopters, 50 jets, 40 anti-aircraft, 100 anti-missile,
            // 30000 infantry and 200 launchers give 7000 + 5000 + 2000 + 1000 + 3000 + 2400 =
            // 20400.
            int hedef_hava_guc = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi * nereye_helikopter_guc + nereye_jet.bolgenin_gosterilecek_jet_sayisi * nereye_jet_guc + nereye_ucaksavar.bolgenin_ucaksavar_sayisi * 50 + nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi * 10 + nereye_piyade.bolgenin_gosterilecek_piyade_sayisi / 10 + nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi * 12;
            hedef_hava_guc += (hedef_hava_guc * nereye.bolge_orduGelistirme_toplam_etkisi) / 100;

            if (hedef_hava_guc == 0) hedef_hava_guc = 1;

            // Defender land power counts infantry at 1.5 each, e.g. 30000 infantry give 45000,
            // plus tanks, launchers, anti-tank at 40, anti-missile at 30, jets at 15 and
            // helicopters at 10.
            int hedef_kara_guc = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi * 3 / 2 + nereye_tank.bolgenin_gosterilecek_tank_sayisi * nereye_tank_guc + nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi * nereye_fuzeAtar_guc + nereye_antiTank.
                bolgenin_antiTanksayisi * 40 + nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi * 30 + nereye_jet.bolgenin_gosterilecek_jet_sayisi * 15 + nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi * 10;
            hedef_kara_guc += (hedef_kara_guc * nereye.bolge_orduGelistirme_toplam_etkisi) / 100;

            if (hedef_kara_guc == 0) hedef_kara_guc = 1;


            // The side with the larger sum of air and land power wins. An exact tie counts as a
            // failed attack.
            int toplam_puan = saldiran_hava_toplam + saldiran_kara_toplam;
            int karsi_taraf_toplam_puan = hedef_hava_guc + hedef_kara_guc;

            // Raw aircraft and army counts, used below only to test whether one side outnumbers
            // the other more than twice. Each carrier still adds 100 jets here.
            int toplam_ucak_puani_saldiran = saldiran_jet_sayisi + saldiran_helikopter_sayisi;
            int toplam_ucak_puani_hedef = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi + nereye_jet.bolgenin_gosterilecek_jet_sayisi + nereye_ucaksavar.bolgenin_ucaksavar_sayisi;

            int toplam_askeri_puani_saldiran = saldiran_piyade_sayisi + saldiran_tank_sayisi + saldiran_fuzeAtar_sayisi;
            int toplam_askeri_puani_hedef = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi + nereye_tank.bolgenin_gosterilecek_tank_sayisi + nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi + nereye_antiTank.
                bolgenin_antiTanksayisi + nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi;
            // Removing the carrier and transport-aircraft boosts here keeps them out of the
            // survivor counts below.
            saldiran_jet_sayisi -= (saldiran_ucakGemisi_sayisi * 100);
            saldiran_piyade_sayisi -= (saldiran_nakliyeUcagi_sayisi * 10000);


            {

                float saldiran_hava_kayip_yuzdesi_;

                if (hedef_hava_guc + saldiran_hava_toplam > 0)
                {
                    // Each side loses the other side's share of the combined power. Attacker air
                    // 15400 against defender air 6600 gives 30% attacker losses and 70% defender
                    // losses.
                    saldiran_hava_kayip_yuzdesi_ = ((float)hedef_hava_guc / ((float)hedef_hava_guc + (float)saldiran_hava_toplam)) * 100;
                    saldiran_hava_kayip_yuzdesi = System.Convert.ToInt32(saldiran_hava_kayip_yuzdesi_);
                }
                else
                {
                    saldiran_hava_kayip_yuzdesi = 0;
                }

                // Clamped to 0..100. The same clamp follows each of the four percentages.
                if (saldiran_hava_kayip_yuzdesi > 100)
                {
                    saldiran_hava_kayip_yuzdesi = 100;
                }
                else if (saldiran_hava_kayip_yuzdesi < 0)
                {
                    saldiran_hava_kayip_yuzdesi = 0;
                }

                float hedef_hava_kayip_yuzdesi_;
                if (hedef_hava_guc + saldiran_hava_toplam > 0)
                {
                    hedef_hava_kayip_yuzdesi_ = ((float)saldiran_hava_toplam / ((float)saldiran_hava_toplam + (float)hedef_hava_guc)) * 100;
                    hedef_hava_kayip_yuzdesi = System.Convert.ToInt32(hedef_hava_kayip_yuzdesi_);
                }
                else
                {
                    hedef_hava_kayip_yuzdesi = 0;
                }
                if (hedef_hava_kayip_yuzdesi > 100)
                {
                    hedef_hava_kayip_yuzdesi = 100;
                }
                else if (hedef_hava_kayip_yuzdesi < 0)
                {
                    hedef_hava_kayip_yuzdesi = 0;
                }




                float saldiran_kara_kayip_yuzdesi_;

                if (hedef_kara_guc + saldiran_kara_toplam > 0)
                {
                    // Land losses use the same share rule with the land totals.
                    saldiran_kara_kayip_yuzdesi_ = ((float)hedef_kara_guc / ((float)hedef_kara_guc + (float)saldiran_kara_toplam)) * 100;
                    saldiran_kara_kayip_yuzdesi = System.Convert.ToInt32(saldiran_kara_kayip_yuzdesi_);
                }
                else
                {
                    saldiran_kara_kayip_yuzdesi = 0;
                }

                if (saldiran_kara_kayip_yuzdesi > 100)
                {
                    saldiran_kara_kayip_yuzdesi = 100;
                }
                else if (saldiran_kara_kayip_yuzdesi < 0)
                {
                    saldiran_kara_kayip_yuzdesi = 0;
                }

                float hedef_kara_kayip_yuzdesi_;
                if (hedef_kara_guc + saldiran_kara_toplam > 0)
                {
                    hedef_kara_kayip_yuzdesi_ = ((float)saldiran_kara_toplam / ((float)saldiran_kara_toplam + (float)hedef_kara_guc)) * 100;
                    hedef_kara_kayip_yuzdesi = System.Convert.ToInt32(hedef_kara_kayip_yuzdesi_);
                }
                else
                {
                    hedef_kara_kayip_yuzdesi = 0;
                }
                if (hedef_kara_kayip_yuzdesi > 100)
                {
                    hedef_kara_kayip_yuzdesi = 100;
                }
                else if (hedef_kara_kayip_yuzdesi < 0)
                {
                    hedef_kara_kayip_yuzdesi = 0;
                }

                // Surviving ships are the sent ships minus land losses, minus a quarter of the air
                // loss rate. 4 ships at 40% land and 30% air loss give 4 - 1 - 0 = 3, since 30 / 4
                // = 7 and 4 * 7 / 100 = 0.
                int dusen_tasima_gemisi_sayisi = saldiran_tasimaGemisi_sayisi - ((saldiran_tasimaGemisi_sayisi * saldiran_kara_kayip_yuzdesi) / 100);
                dusen_tasima_gemisi_sayisi -= (saldiran_tasimaGemisi_sayisi * (saldiran_hava_kayip_yuzdesi / 4) / 100);

                // A single transport ship always counts as lost.
                if (saldiran_tasimaGemisi_sayisi == 1)
                {
                    dusen_tasima_gemisi_sayisi = 0;
                }

                if (dusen_tasima_gemisi_sayisi < 0) dusen_tasima_gemisi_sayisi = 0;

                // The reinforcement fields are reset here, so a battle without surviving ships
                // adds nothing.
                piyade_arti = 0;
                tank_arti = 0;
                fuzeAtar_arti = 0;
                helikopter_arti = 0;
                if (dusen_tasima_gemisi_sayisi > 0)
                {
                    // These bonus fields are instance fields that are cleared above before each
                    // battle, so only ships surviving this battle add troops.
                    piyade_arti = dusen_tasima_gemisi_sayisi * 8000;
                    tank_arti = dusen_tasima_gemisi_sayisi * 50;
                    fuzeAtar_arti = dusen_tasima_gemisi_sayisi * 40;
                    helikopter_arti = dusen_tasima_gemisi_sayisi * 10;
                }
                // The attacker loses on total power. Its losses between 41 and 59 drop by 10, e.g.
                // 50 becomes 40, while 40 and 60 stay as they are.
                if (toplam_puan < karsi_taraf_toplam_puan)
                {
                    if (saldiran_hava_kayip_yuzdesi > 40 && saldiran_hava_kayip_yuzdesi < 60)
                    {
                        saldiran_hava_kayip_yuzdesi -= 10;
                    }
                    if (saldiran_hava_kayip_yuzdesi > 100)
                    {
                        saldiran_hava_kayip_yuzdesi = 100;
                    }
                    else if (saldiran_hava_kayip_yuzdesi < 0)
                    {
                        saldiran_hava_kayip_yuzdesi = 0;
                    }

                    if (saldiran_kara_kayip_yuzdesi > 40 && saldiran_kara_kayip_yuzdesi < 60)
                    {
                        saldiran_kara_kayip_yuzdesi -= 10;
                    }
                    if (saldiran_kara_kayip_yuzdesi > 100)
                    {
                        saldiran_kara_kayip_yuzdesi = 100;
                    }
                    else if (saldiran_kara_kayip_yuzdesi < 0)
                    {
                        saldiran_kara_kayip_yuzdesi = 0;
                    }
                    // A side with more than twice the other's aircraft has its air losses divided
                    // by 3, e.g. 300 against 100 aircraft turns 30% into 10%. The army counts work
                    // the same way for land losses.
                    if (toplam_ucak_puani_saldiran > toplam_ucak_puani_hedef * 2)
                    {
                        saldiran_hava_kayip_yuzdesi /= 3;
                    }
                    if (toplam_ucak_puani_hedef > toplam_ucak_puani_saldiran * 2)
                    {
                        hedef_hava_kayip_yuzdesi /= 3;
                    }

                    if (toplam_askeri_puani_saldiran > toplam_askeri_puani_hedef * 2)
                    {
                        saldiran_kara_kayip_yuzdesi /= 3;
                    }
                    if (toplam_askeri_puani_hedef > toplam_askeri_puani_saldiran * 2)
                    {
                        hedef_kara_kayip_yuzdesi /= 3;
                    }
                }
                else
                {
                    // The attacker wins or ties. Its losses are quartered when four times them is
                    // still below the defender's. 15% against 85% gives 60 < 85, so 15 becomes 3.
                    if (saldiran_hava_kayip_yuzdesi * 4 < hedef_hava_kayip_yuzdesi)
                    {
                        saldiran_hava_kayip_yuzdesi /= 4;
                    }

                    if (saldiran_hava_kayip_yuzdesi > 100)
                    {
                        saldiran_hava_kayip_yuzdesi = 100;
                    }
                    else if (saldiran_hava_kayip_yuzdesi < 0)
                    {
                        saldiran_hava_kayip_yuzdesi = 0;
                    }
                    if (saldiran_kara_kayip_yuzdesi * 4 < hedef_kara_kayip_yuzdesi)
                    {
                        saldiran_kara_kayip_yuzdesi /= 4;
                    }

                    if (saldiran_kara_kayip_yuzdesi > 100)
                    {
                        saldiran_kara_kayip_yuzdesi = 100;
                    }
                    else if (saldiran_kara_kayip_yuzdesi < 0)
                    {
                        saldiran_kara_kayip_yuzdesi = 0;
                    }

                    if (toplam_ucak_puani_saldiran > toplam_ucak_puani_hedef * 2)
                    {
                        saldiran_hava_kayip_yuzdesi /= 3;
                    }
                    if (toplam_ucak_puani_hedef > toplam_ucak_puani_saldiran * 2)
                    {
                        hedef_hava_kayip_yuzdesi /= 3;
                    }

                    if (toplam_askeri_puani_saldiran > toplam_askeri_puani_hedef * 2)
                    {
                        saldiran_kara_kayip_yuzdesi /= 3;
                    }
                    if (toplam_askeri_puani_hedef > toplam_askeri_puani_saldiran * 2)
                    {
                        hedef_kara_kayip_yuzdesi /= 3;
                    }
                }



                // Survivors are each sent count minus its loss share, with integer truncation and
                // a floor of 0. Jets here exclude carriers, since the boost was removed above.
                int saldiran_jet_sayisi_kalan_ = saldiran_jet_sayisi - (saldiran_jet_sayisi * saldiran_hava_kayip_yuzdesi) / 100;
                // Helicopters include the 10 per surviving ship before losses are taken.
                int saldiran_helikopter_sayisi_kalan_ = (saldiran_helikopter_sayisi + helikopter_arti) - ((saldiran_helikopter_sayisi + helikopter_arti) * saldiran_hava_kayip_yuzdesi) / 100;

                if (saldiran_jet_sayisi_kalan_ < 0) saldiran_jet_sayisi_kalan_ = 0;
                if (saldiran_helikopter_sayisi_kalan_ < 0) saldiran_helikopter_sayisi_kalan_ = 0;

                // Defender survivors are taken from displayed counts, plus the single count of
                // anti-aircraft units.
                int hedef_jet_sayisi_kalan_ = nereye_jet.bolgenin_gosterilecek_jet_sayisi - (nereye_jet.bolgenin_gosterilecek_jet_sayisi * hedef_hava_kayip_yuzdesi) / 100;
                int hedef_helikopter_sayisi_kalan_ = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi - (nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi * hedef_hava_kayip_yuzdesi) / 100;
                int hedef_ucaksavar_sayisi_kalan_ = nereye_ucaksavar.bolgenin_ucaksavar_sayisi - (nereye_ucaksavar.bolgenin_ucaksavar_sayisi * hedef_hava_kayip_yuzdesi) / 100;

                if (hedef_jet_sayisi_kalan_ < 0) hedef_jet_sayisi_kalan_ = 0;
                if (hedef_helikopter_sayisi_kalan_ < 0) hedef_helikopter_sayisi_kalan_ = 0;
                if (hedef_ucaksavar_sayisi_kalan_ < 0) hedef_ucaksavar_sayisi_kalan_ = 0;

                //Kara kayılar saldran tarafa göre hesaplanıyor

                int saldiran_piyade_sayisi_kalan_ = (saldiran_piyade_sayisi + piyade_arti) - ((saldiran_piyade_sayisi + piyade_arti) * saldiran_kara_kayip_yuzdesi) / 100;
                // Ship reinforcements join the sent counts before losses. 10000 infantry plus 2
                // ships (16000) at 25% loss leave 26000 - 6500 = 19500.
                int saldiran_tank_sayisi_kalan_ = (saldiran_tank_sayisi + tank_arti) - ((saldiran_tank_sayisi + tank_arti) * saldiran_kara_kayip_yuzdesi) / 100;
                int saldiran_fuzeAtar_sayisi_kalan_ = (saldiran_fuzeAtar_sayisi + fuzeAtar_arti) - ((saldiran_fuzeAtar_sayisi + fuzeAtar_arti) * saldiran_kara_kayip_yuzdesi) / 100;

                if (saldiran_piyade_sayisi_kalan_ < 0) saldiran_piyade_sayisi_kalan_ = 0;
                if (saldiran_tank_sayisi_kalan_ < 0) saldiran_tank_sayisi_kalan_ = 0;
                if (saldiran_fuzeAtar_sayisi_kalan_ < 0) saldiran_fuzeAtar_sayisi_kalan_ = 0;

                //Kara kayıları hedef tarafa göre hesaplanıyor

                int hedef_piyade_sayisi_kalan_ = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi - (nereye_piyade.bolgenin_gosterilecek_piyade_sayisi * hedef_kara_kayip_yuzdesi) / 100;
                int hedef_tank_sayisi_kalan_ = nereye_tank.bolgenin_gosterilecek_tank_sayisi - (nereye_tank.bolgenin_gosterilecek_tank_sayisi * hedef_kara_kayip_yuzdesi) / 100;
                int hedef_fuzeAtar_sayisi_kalan_ = nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi - (nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi * hedef_kara_kayip_yuzdesi) / 100;
                int hedef_antitank_sayisi_kalan_ = nereye_antiTank.bolgenin_antiTanksayisi - (nereye_antiTank.bolgenin_antiTanksayisi * hedef_kara_kayip_yuzdesi) / 100;
                int hedef_antitankfuze_sayisi_kalan_ = nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi - (nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi * hedef_kara_kayip_yuzdesi) / 100;

                if (hedef_piyade_sayisi_kalan_ < 0) hedef_piyade_sayisi_kalan_ = 0;
                if (hedef_tank_sayisi_kalan_ < 0) hedef_tank_sayisi_kalan_ = 0;
                if (hedef_fuzeAtar_sayisi_kalan_ < 0) hedef_fuzeAtar_sayisi_kalan_ = 0;
                if (hedef_antitank_sayisi_kalan_ < 0) hedef_antitank_sayisi_kalan_ = 0;
                if (hedef_antitankfuze_sayisi_kalan_ < 0) hedef_antitankfuze_sayisi_kalan_ = 0;

                // The result panel is shown only when the player's nation is on one side. It lists
                // sent counts, losses and the capture state.
                if (kim.bolgenin_ulusu == Tercihler.Kendi_ulusum || nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    // Loss is sent minus survivors. When ship reinforcements leave more survivors
                    // than were sent, the difference is negative and the whole sent count is shown
                    // instead.
                    int sl_piyade = saldiran_piyade_sayisi - saldiran_piyade_sayisi_kalan_;
                    if (sl_piyade < 0)
                    {
                        sl_piyade = saldiran_piyade_sayisi;
                    }

                    int sl_tank = saldiran_tank_sayisi - saldiran_tank_sayisi_kalan_;
                    if (sl_tank < 0)
                    {
                        sl_tank = saldiran_tank_sayisi;
                    }

                    int sl_fuzeAtar = saldiran_fuzeAtar_sayisi - saldiran_fuzeAtar_sayisi_kalan_;
                    if (sl_fuzeAtar < 0)
                    {
                        sl_fuzeAtar = saldiran_fuzeAtar_sayisi;
                    }
                    int sl_helikopter = saldiran_helikopter_sayisi - saldiran_helikopter_sayisi_kalan_;
                    if (sl_helikopter < 0)
                    {
                        sl_helikopter = saldiran_helikopter_sayisi;
                    }
                    int sl_jet = saldiran_jet_sayisi - saldiran_jet_sayisi_kalan_;
                    if (sl_jet < 0)
                    {
                        sl_jet = saldiran_jet_sayisi;
                    }
                    int sl_tasimaGemisi = saldiran_tasimaGemisi_sayisi - dusen_tasima_gemisi_sayisi;
                    if (sl_tasimaGemisi < 0)
                    {
                        sl_tasimaGemisi = saldiran_tasimaGemisi_sayisi;
                    }
                    // Defender losses are the starting displayed count minus survivors, falling
                    // back to the full count when negative.
                    int hd_piyade = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi;
                    int hd_piyade_fs = hd_piyade - hedef_piyade_sayisi_kalan_;
                    if (hd_piyade_fs < 0)
                    {
                        hd_piyade_fs = hd_piyade;
                    }
                    int hd_tank = nereye_tank.bolgenin_gosterilecek_tank_sayisi;
                    int hd_tank_fs = hd_tank - hedef_tank_sayisi_kalan_;
                    if (hd_tank_fs < 0)
                    {
                        hd_tank_fs = hd_tank;
                    }
                    int hd_fuzeAtar = nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi;
                    int hd_fuzeAtar_fs = hd_fuzeAtar - hedef_fuzeAtar_sayisi_kalan_;
                    if (hd_fuzeAtar_fs < 0)
                    {
                        hd_fuzeAtar_fs = hd_fuzeAtar;
                    }
                    int hd_antitank = nereye_antiTank.bolgenin_antiTanksayisi;
                    int hd_antitank_fs = hd_antitank - hedef_antitank_sayisi_kalan_;
                    if (hd_antitank_fs < 0)
                    {
                        hd_antitank_fs = hd_antitank;
                    }
                    int hd_antifuze = nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi;
                    int hd_antifuze_fs = hd_antifuze - hedef_antitankfuze_sayisi_kalan_;
                    if (hd_antifuze_fs < 0)
                    {
                        hd_antifuze_fs = hd_antifuze;
                    }
                    int hd_helikopter = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi;
                    int hd_helikopter_fs = hd_helikopter - hedef_helikopter_sayisi_kalan_;
                    if (hd_helikopter_fs < 0)
                    {
                        hd_helikopter_fs = hd_helikopter;
                    }
                    int hd_jet = nereye_jet.bolgenin_gosterilecek_jet_sayisi;
                    int hd_jet_fs = hd_jet - hedef_jet_sayisi_kalan_;
                    if (hd_jet_fs < 0)
                    {
                        hd_jet_fs = hd_jet;
                    }
                    int hd_ucaksavar = nereye_ucaksavar.bolgenin_ucaksavar_sayisi;
                    int hd_ucaksavar_fs = hd_ucaksavar - hedef_ucaksavar_sayisi_kalan_;
                    if (hd_ucaksavar_fs < 0)
                    {
                        hd_ucaksavar_fs = hd_ucaksavar;
                    }
                    // durum is 1 for a win. durum2 is 1 only when the target is its nation's
                    // capital with 2 or more stars, the case where a win does not capture it.
                    if (toplam_puan > karsi_taraf_toplam_puan)
                    {
                        durum = 1;
                        if(nereye.bolgenin_ulusu.ulusun_baskenti != nereye)
                        {
                            durum2 = 0;
                        }
                        else if(nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi < 2)
                        {
                            durum2 = 0;
                        }
                        else
                        {
                            durum2 = 1;
                        }
                    }
                    else
                    {
                        durum = 0;
                    }

                    // The panel object is activated before Sonuclari_Goster fills it.
                    panelSaldiriSonuc.instance.panel_hersey.SetActive(true);
                    panelSaldiriSonuc.instance.Sonuclari_Goster(kim, nereye, durum, durum2, saldiran_piyade_sayisi, sl_piyade, saldiran_tank_sayisi, sl_tank, saldiran_fuzeAtar_sayisi, sl_fuzeAtar, saldiran_helikopter_sayisi, sl_helikopter, saldiran_jet_sayisi, sl_jet, saldiran_tasimaGemisi_sayisi, sl_tasimaGemisi, hd_piyade, hd_piyade_fs, hd_tank, hd_tank_fs, hd_fuzeAtar, hd_fuzeAtar_fs, hd_antitank, hd_antitank_fs, hd_antifuze, hd_antifuze_fs, hd_helikopter, hd_helikopter_fs, hd_jet, hd_jet_fs, hd_ucaksavar, hd_ucaksavar_fs,saldiran_kara_askeri_varmi);
                }

                if (toplam_puan > karsi_taraf_toplam_puan)
                {

                  


                    // The player's win raises public and army satisfaction, and the player's loss
                    // of a region lowers both.
                    if (kim.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                    {
                       
                                memnuniyet.instance.Halk_Uc_Puan_Yukselt();
                                memnuniyet.instance.Ordu_Uc_Puan_Yukselt();

                    }

                    else if (nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                    {
                        memnuniyet.instance.Halk_Iki_Puan_Azalt();
                        memnuniyet.instance.Ordu_Iki_Puan_Azalt();
                    }
                    // A news entry with 1 is posted for every won battle, whoever fought it.
                    Haber hbr = new Haber(kim, nereye, 1);
                    Haberler.instance.haberler.Add(hbr);

                    // Diamonds go only to the player's nation as attacker. Leading the target's
                    // nation in region count gives smaller awards, and attacking a more populous
                    // region gives a random larger award.
                    if (Tercihler.Kendi_ulusum == kim.bolgenin_ulusu)
                    {
                        if (kim.bolgenin_ulusu.ulusun_bolgeleri.Count > nereye.bolgenin_ulusu.ulusun_bolgeleri.Count)
                        {
                            if (kim.bolge_nufusu < nereye.bolge_nufusu)
                            {
                                // Random.Range with int bounds returns 0, 1 or 2, picking 10, 15
                                // or 20 diamonds.
                                int randomElmas = UnityEngine.Random.Range(0, 3);
                                if (randomElmas == 0)
                                {
                                    kazanilan_elmas = 10;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 10;
                                }
                                else if (randomElmas == 1)
                                {
                                    kazanilan_elmas = 15;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 15;
                                }
                                else if (randomElmas == 2)
                                {
                                    kazanilan_elmas = 20;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 20;
                                }
                                else
                                {
                                    kazanilan_elmas = 10;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 10;
                                }

                            }
                            else
                            {
                                kazanilan_elmas = 10;
                                Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 10;
                            }

                        }
                        else
                        {
                            if (kim.bolge_nufusu < nereye.bolge_nufusu)
                            {
                                // Here the player does not have more regions than the target's
                                // nation, so the awards are 15, 25 or 30 diamonds.
                                int randomElmas = UnityEngine.Random.Range(0, 3);
                                if (randomElmas == 0)
                                {
                                    kazanilan_elmas = 15;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 15;
                                }
                                else if (randomElmas == 1)
                                {
                                    kazanilan_elmas = 25;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 25;
                                }
                                else if (randomElmas == 2)
                                {
                                    kazanilan_elmas = 30;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 30;
                                }
                                else
                                {
                                    kazanilan_elmas = 15;
                                    Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 15;
                                }

                            }
                            else
                            {
                                kazanilan_elmas = 15;
                                Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 15;
                            }
                        }
                    }


                    // kazanilan_elmas is a field, so this adds the most recent award even when
                    // this battle granted none.
                    toplam_elmas += kazanilan_elmas;



                    // Capture needs a land force, and the target must be a non-capital or a
                    // capital with fewer than 2 stars. Otherwise the battle counts as won without
                    // taking the region.
                    if (saldiran_kara_askeri_varmi)
                    {
                        if ((nereye.bolgenin_ulusu.ulusun_baskenti != nereye))
                        {
                            //Asker sayisi Guncelleme
                            nereye_piyade.bolgenin_gosterilecek_piyade_sayisi = saldiran_piyade_sayisi_kalan_;
                            // The attacker's survivors become the region's garrison. Both real and
                            // displayed counts are set, so no reservation survives the capture.
                            nereye_piyade.bolgenin_piyade_sayisi = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi;

                            nereye_tank.bolgenin_gosterilecek_tank_sayisi = saldiran_tank_sayisi_kalan_;
                            nereye_tank.bolgenin_tank_sayisi = nereye_tank.bolgenin_gosterilecek_tank_sayisi;

                            nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi = saldiran_fuzeAtar_sayisi_kalan_;
                            nereye_fuzeAtar.bolgenin_fuzeAtar_sayisi = nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi;

                            // Defensive units, anti-aircraft and transport ships belong to the old
                            // owner and are cleared rather than transferred.
                            nereye_antiTank.bolgenin_antiTanksayisi = 0;
                            nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi = 0;

                            nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi = saldiran_helikopter_sayisi_kalan_;
                            nereye_helikopter.bolgenin_helikopter_sayisi = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi;

                            nereye_jet.bolgenin_gosterilecek_jet_sayisi = saldiran_jet_sayisi_kalan_;
                            nereye_jet.bolgenin_jet_sayisi = nereye_jet.bolgenin_gosterilecek_jet_sayisi;

                            nereye_ucaksavar.bolgenin_ucaksavar_sayisi = 0;

                            nereye_tasimaGemisi.bolgenin_tasimaGemisi_sayisi = 0;
                            nereye_tasimaGemisi.bolgenin_gosterilecek_tasimaGemisi_sayisi = 0;

                            //asama bitti baskent kismi
                            if (nereye.bolgenin_ulusu.ulusun_baskenti == nereye && nereye.bolgenin_ulusu.ulusun_bolgeleri.Count < 6)
                            {
                                // A nation that loses its capital while holding fewer than 6
                                // regions is marked as having lost it, and the captor is recorded.
                                nereye.bolgenin_ulusu.ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                                nereye.bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
                            }

                            // The nation object named after this region is found as "ulus" plus
                            // the region name. If its regions are held by another nation and its
                            // original owner has fewer than 6 regions, it is marked as having lost
                            // its capital to the attacker.
                            if ((GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_bolgeleri.Count > 0) && (GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi != nereye.bolgenin_ulusu) && GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi.ulusun_bolgeleri.Count < 6)
                            {
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = true;
                            }
                            // When the attacker's capital is that named nation's capital, the loss
                            // marks are cleared and the counter is set to 3.
                            if (kim.bolgenin_ulusu.ulusun_baskenti == GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti)
                            {
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = null;
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = false;
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettiyse_say = 3;
                            }
                            // The label and map repaint run before Ulus_Degistir. The repaint
                            // treats this region specially through its new-owner argument, and
                            // every other region through its current owner.
                            Ulke_Adini_Degistir(nereye, kim.bolgenin_ulusu);
                            nereye.Ulus_Degistir(hangiulus_saldiran);
                            //-------Bayrak Turu Harita Gozukumu---------
                            if (PlayerPrefs.GetInt("Bayraklar") == 1)
                            {
                                // Repaints only this region in the current flag mode, using the
                                // attacker's nation as the owner. This follows the same rules as
                                // the mode-change handler.
                                if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                                {

                                    string resimAdi = hangiulus_saldiran.Isim;
                                    Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                    map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                }
                                else
                                {



                                    if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                                    {
                                        
                                       

                                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                           
                                        

                                    }
                                    else
                                    {
                                        string resimAdi = hangiulus_saldiran.Isim;
                                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                       

                                    }


                                }

                                
                            }
                            else if (PlayerPrefs.GetInt("Bayraklar") == 2)
                            {

                                map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                            }
                            else if (PlayerPrefs.GetInt("Bayraklar") == 3)
                            {
                                if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                                {
                                    
                                    if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                                    {

                                        string resimAdi = hangiulus_saldiran.Isim;
                                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                    }
                                    else
                                    {
                                        string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                                        Texture2D flag = (Texture2D)Resources.Load(gidenyol);

                                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);




                                    }







                                }
                                else
                                {
                                    map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                                    
                                }
                            }
                            else
                            {
                                map.HideCountrySurfaces();
                            }

                            // Both regions' totals are rebuilt after the counts change hands.
                            nereye.Askeri_Gucleri_Kontrol_Et();
                            kim.Askeri_Gucleri_Kontrol_Et();
                        }
                        else if (nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi < 2)
                        {
                            //Asker sayisi Guncelleme
                            nereye_piyade.bolgenin_gosterilecek_piyade_sayisi = saldiran_piyade_sayisi_kalan_;
                            // A capital with fewer than 2 stars falls like any other region, with
                            // the same garrison change, capital marks, label and repaint.
                            nereye_piyade.bolgenin_piyade_sayisi = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi;

                            nereye_tank.bolgenin_gosterilecek_tank_sayisi = saldiran_tank_sayisi_kalan_;
                            nereye_tank.bolgenin_tank_sayisi = nereye_tank.bolgenin_gosterilecek_tank_sayisi;

                            nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi = saldiran_fuzeAtar_sayisi_kalan_;
                            nereye_fuzeAtar.bolgenin_fuzeAtar_sayisi = nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi;

                            nereye_antiTank.bolgenin_antiTanksayisi = 0;
                            nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi = 0;

                            nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi = saldiran_helikopter_sayisi_kalan_;
                            nereye_helikopter.bolgenin_helikopter_sayisi = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi;

                            nereye_jet.bolgenin_gosterilecek_jet_sayisi = saldiran_jet_sayisi_kalan_;
                            nereye_jet.bolgenin_jet_sayisi = nereye_jet.bolgenin_gosterilecek_jet_sayisi;

                            nereye_ucaksavar.bolgenin_ucaksavar_sayisi = 0;
                            nereye_tasimaGemisi.bolgenin_tasimaGemisi_sayisi = 0;
                            nereye_tasimaGemisi.bolgenin_gosterilecek_tasimaGemisi_sayisi = 0;
                            if (nereye.bolgenin_ulusu.ulusun_baskenti == nereye && nereye.bolgenin_ulusu.ulusun_bolgeleri.Count < 6)
                            {
                                nereye.bolgenin_ulusu.ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                                nereye.bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
                            }


                            if ((GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_bolgeleri.Count > 0) && (GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi != nereye.bolgenin_ulusu) && GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi.ulusun_bolgeleri.Count < 6)
                            {
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = true;
                            }
                            if (kim.bolgenin_ulusu.ulusun_baskenti == GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti)
                            {
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = null;
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = false;
                                GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettiyse_say = 3;
                            }
                            Ulke_Adini_Degistir(nereye, kim.bolgenin_ulusu);
                            nereye.Ulus_Degistir(hangiulus_saldiran);
                            //-------Bayrak Turu Harita Gozukumu---------
                            if (PlayerPrefs.GetInt("Bayraklar") == 1)
                            {
                                if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                                {

                                    string resimAdi = hangiulus_saldiran.Isim;
                                    Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                    map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                }
                                else
                                {



                                    if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                                    {
                                       
                                        

                                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                            
                                        

                                    }
                                    else
                                    {
                                        string resimAdi = hangiulus_saldiran.Isim;
                                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                        

                                    }


                                }

                               
                            }
                            else if (PlayerPrefs.GetInt("Bayraklar") == 2)
                            {

                                map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                            }
                            else if (PlayerPrefs.GetInt("Bayraklar") == 3)
                            {
                                if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                                {
                                   
                                    if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                                    {

                                        string resimAdi = hangiulus_saldiran.Isim;
                                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                                    }
                                    else
                                    {
                                        string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                                        Texture2D flag = (Texture2D)Resources.Load(gidenyol);

                                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);




                                    }


                                }
                                else
                                {
                                    map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                                }
                            }
                            else
                            {
                                map.HideCountrySurfaces();
                            }
                            nereye.Askeri_Gucleri_Kontrol_Et();
                            kim.Askeri_Gucleri_Kontrol_Et();
                        }
                        else
                        {
                            // A capital with 2 or more stars loses one star instead of falling,
                            // clamped to 0..3. Its garrison takes normal losses in the method
                            // below.
                            nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi -= 1;
                            if (nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi < 0)
                            {
                                nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi = 0;
                            }
                            if (nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi > 3)
                            {
                                nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi = 3;
                            }


                            // Applies the target's survivors, trims its queued expeditions, and
                            // returns the attacker's survivors home without any change of owner.
                            Sefer_Basarili_Ama_Ele_Gecirme_Yok(nereye, kim, hedef_piyade_sayisi_kalan_,
                            hedef_tank_sayisi_kalan_, hedef_fuzeAtar_sayisi_kalan_, hedef_antitank_sayisi_kalan_, hedef_antitankfuze_sayisi_kalan_, hedef_helikopter_sayisi_kalan_,
                            hedef_jet_sayisi_kalan_, hedef_ucaksavar_sayisi_kalan_, saldiran_piyade_sayisi, saldiran_tank_sayisi, saldiran_fuzeAtar_sayisi,
                            saldiran_helikopter_sayisi, saldiran_jet_sayisi, saldiran_tasimaGemisi_sayisi, saldiran_piyade_sayisi_kalan_, saldiran_tank_sayisi_kalan_, saldiran_fuzeAtar_sayisi_kalan_, saldiran_helikopter_sayisi_kalan_, saldiran_jet_sayisi_kalan_, dusen_tasima_gemisi_sayisi);
                        }
                    }
                    else
                    {

                        // A winning force too small to take the region also just exchanges losses.
                        Sefer_Basarili_Ama_Ele_Gecirme_Yok(nereye, kim, hedef_piyade_sayisi_kalan_,
                            hedef_tank_sayisi_kalan_, hedef_fuzeAtar_sayisi_kalan_, hedef_antitank_sayisi_kalan_, hedef_antitankfuze_sayisi_kalan_, hedef_helikopter_sayisi_kalan_,
                            hedef_jet_sayisi_kalan_, hedef_ucaksavar_sayisi_kalan_, saldiran_piyade_sayisi, saldiran_tank_sayisi, saldiran_fuzeAtar_sayisi,
                            saldiran_helikopter_sayisi, saldiran_jet_sayisi, saldiran_tasimaGemisi_sayisi, saldiran_piyade_sayisi_kalan_, saldiran_tank_sayisi_kalan_, saldiran_fuzeAtar_sayisi_kalan_, saldiran_helikopter_sayisi_kalan_, saldiran_jet_sayisi_kalan_, dusen_tasima_gemisi_sayisi);

                    }

                }
                else
                {
                    // A failed attack posts its news, changes satisfaction, applies the survivors
                    // on both sides, and sends the attacker's survivors home.
                    Sefer_Basarisiz(nereye, kim, hedef_piyade_sayisi_kalan_,
                            hedef_tank_sayisi_kalan_, hedef_fuzeAtar_sayisi_kalan_, hedef_antitank_sayisi_kalan_, hedef_antitankfuze_sayisi_kalan_, hedef_helikopter_sayisi_kalan_,
                            hedef_jet_sayisi_kalan_, hedef_ucaksavar_sayisi_kalan_, saldiran_piyade_sayisi, saldiran_tank_sayisi, saldiran_fuzeAtar_sayisi,
                            saldiran_helikopter_sayisi, saldiran_jet_sayisi, saldiran_tasimaGemisi_sayisi, saldiran_piyade_sayisi_kalan_, saldiran_tank_sayisi_kalan_, saldiran_fuzeAtar_sayisi_kalan_, saldiran_helikopter_sayisi_kalan_, saldiran_jet_sayisi_kalan_, dusen_tasima_gemisi_sayisi);
                    nereye.Askeri_Gucleri_Kontrol_Et();
                    kim.Askeri_Gucleri_Kontrol_Et();
                }
            }
        }
        else
        {
            //nukleer cxdi

            if (Tercihler.Kendi_ulusum == kim.bolgenin_ulusu)
            {
                // Nuclear diamonds follow the same choice as conventional wins with larger
                // amounts: 30, 40 or 50 (or 30) when the player leads in regions, and 40, 50 or 60
                // (or 40) otherwise.
                if (kim.bolgenin_ulusu.ulusun_bolgeleri.Count > nereye.bolgenin_ulusu.ulusun_bolgeleri.Count)
                {
                    if (kim.bolge_nufusu < nereye.bolge_nufusu)
                    {
                        int randomElmas = UnityEngine.Random.Range(0, 3);
                        if (randomElmas == 0)
                        {
                            kazanilan_elmas = 30;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 30;
                        }
                        else if (randomElmas == 1)
                        {
                            kazanilan_elmas = 40;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 40;
                        }
                        else if (randomElmas == 2)
                        {
                            kazanilan_elmas = 50;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 50;
                        }
                        else
                        {
                            kazanilan_elmas = 30;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 30;
                        }

                    }
                    else
                    {
                        kazanilan_elmas = 30;
                        Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 30;
                    }

                }
                else
                {
                    if (kim.bolge_nufusu < nereye.bolge_nufusu)
                    {
                        int randomElmas = UnityEngine.Random.Range(0, 3);
                        if (randomElmas == 0)
                        {
                            kazanilan_elmas = 40;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 40;
                        }
                        else if (randomElmas == 1)
                        {
                            kazanilan_elmas = 50;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 50;
                        }
                        else if (randomElmas == 2)
                        {
                            kazanilan_elmas = 60;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 60;
                        }
                        else
                        {
                            kazanilan_elmas = 40;
                            Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 40;
                        }

                    }
                    else
                    {
                        kazanilan_elmas = 40;
                        Tercihler.Kendi_ulusum.ulusun_elmas_sayisi += 40;
                    }
                }
            }
            if (kim.bolgenin_ulusu == Tercihler.Kendi_ulusum)
            {
                
                // Counts each nuclear strike by the player's nation.
                Tercihler.Kendi_ulusum.ulus_kac_nukleer_atti += 1;
            }





            toplam_elmas += kazanilan_elmas;

            // Every nuclear strike posts a news entry with 1, the same as a won battle.
            Haber hbrs = new Haber(kim, nereye, 1);
            Haberler.instance.haberler.Add(hbrs);
            // A nuclear strike captures a non-capital region regardless of the land force. Label,
            // owner and flags change first, then every unit type is wiped.
            if (nereye.bolgenin_ulusu.ulusun_baskenti != nereye)
            {

                if (nereye.bolgenin_ulusu.ulusun_baskenti == nereye && nereye.bolgenin_ulusu.ulusun_bolgeleri.Count < 6)
                {
                    nereye.bolgenin_ulusu.ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                    nereye.bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
                }
                if ((GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_bolgeleri.Count > 0) && (GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi != nereye.bolgenin_ulusu) && GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi.ulusun_bolgeleri.Count < 6)
                {
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = true;
                }
                if (kim.bolgenin_ulusu.ulusun_baskenti == GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti)
                {
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = null;
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = false;
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettiyse_say = 3;
                }
                Ulke_Adini_Degistir(nereye, kim.bolgenin_ulusu);
                nereye.Ulus_Degistir(hangiulus_saldiran);
                //-------Bayrak Turu Harita Gozukumu---------
                if (PlayerPrefs.GetInt("Bayraklar") == 1)
                {
                    if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                    {
                        string resimAdi = hangiulus_saldiran.Isim;
                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                    }
                    else
                    {



                        if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                        {
                           

                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);


                        }
                        else
                        {
                            string resimAdi = hangiulus_saldiran.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                            

                        }


                    }
                }
                else if (PlayerPrefs.GetInt("Bayraklar") == 2)
                {

                    map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                }
                else if (PlayerPrefs.GetInt("Bayraklar") == 3)
                {
                    if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                    {
                        
                        if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                        {
                            string resimAdi = hangiulus_saldiran.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                        }
                        else
                        {
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);

                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);




                        }




                    }
                    else
                    {
                        map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                    
                    }
                }
                else
                {
                    map.HideCountrySurfaces();
                }
                // Every unit type is set to zero, including carriers, transport aircraft and
                // submarines, which conventional captures do not touch.
                nereye_piyade.bolgenin_gosterilecek_piyade_sayisi = 0;
                nereye_piyade.bolgenin_piyade_sayisi = 0;

                nereye_tank.bolgenin_gosterilecek_tank_sayisi = 0;
                nereye_tank.bolgenin_tank_sayisi = 0;

                nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi = 0;
                nereye_fuzeAtar.bolgenin_fuzeAtar_sayisi = 0;

                nereye_antiTank.bolgenin_antiTanksayisi = 0;
                nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi = 0;

                nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi = 0;
                nereye_helikopter.bolgenin_helikopter_sayisi = 0;

                nereye_jet.bolgenin_gosterilecek_jet_sayisi = 0;
                nereye_jet.bolgenin_jet_sayisi = 0;

                nereye_ucaksavar.bolgenin_ucaksavar_sayisi = 0;

                nereye_tasimaGemisi.bolgenin_tasimaGemisi_sayisi = 0;
                nereye_tasimaGemisi.bolgenin_gosterilecek_tasimaGemisi_sayisi = 0;

                nereye_ucakGemisi.bolgenin_ucakGemisi_sayisi = 0;

                nereye_nakliyeUcagi.bolgenin_nakliyeUcagi_sayisi = 0;

                nereye_denizalti.bolgenin_denizalti_sayisi = 0;

                


                nereye.Askeri_Gucleri_Kontrol_Et();
                kim.Askeri_Gucleri_Kontrol_Et();
            }
            else if (nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi < 2)
            {
                // A capital with fewer than 2 stars is also captured and wiped by a nuclear
                // strike.
                if (nereye.bolgenin_ulusu.ulusun_baskenti == nereye && nereye.bolgenin_ulusu.ulusun_bolgeleri.Count < 6)
                {
                    nereye.bolgenin_ulusu.ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                    nereye.bolgenin_ulusu.ulus_baskenti_kaybettimi = true;
                }
                if ((GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_bolgeleri.Count > 0) && (GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi != nereye.bolgenin_ulusu) && GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_ilk_sahibi.ulusun_bolgeleri.Count < 6)
                {
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = kim.bolgenin_ulusu;
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = true;
                }
                if (kim.bolgenin_ulusu.ulusun_baskenti == GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti)
                {
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulusun_baskenti_kim_aldi = null;
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettimi = false;
                    GameObject.Find("ulus" + nereye.name).GetComponent<ulus>().ulus_baskenti_kaybettiyse_say = 3;
                }
                Ulke_Adini_Degistir(nereye, kim.bolgenin_ulusu);
                nereye.Ulus_Degistir(hangiulus_saldiran);
                if (PlayerPrefs.GetInt("Bayraklar") == 1)
                {
                    if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                    {

                        string resimAdi = hangiulus_saldiran.Isim;
                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                        map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                    }
                    else
                    {



                        if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                        {
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);


                        }
                        else
                        {
                            string resimAdi = hangiulus_saldiran.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                        }


                    }
                }
                else if (PlayerPrefs.GetInt("Bayraklar") == 2)
                {

                    map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                }
                else if (PlayerPrefs.GetInt("Bayraklar") == 3)
                {
                    if (hangiulus_saldiran == Tercihler.Kendi_ulusum)
                    {
                        // In mode 3 the old surface is hidden first, then the player's flag is
                        // applied.
                        map.HideCountrySurface(nereye.bolge_countryIndex);
                        if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                        {

                            string resimAdi = hangiulus_saldiran.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);
                        }
                        else
                        {
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);

                            map.ToggleCountryMainRegionSurface(nereye.bolge_countryIndex, true, flag);




                        }


                    }
                    else
                    {
                        map.ToggleCountrySurface(nereye.name, true, hangiulus_saldiran.Renk);
                    }
                }
                else
                {
                    map.HideCountrySurfaces();
                }
                nereye_piyade.bolgenin_gosterilecek_piyade_sayisi = 0;
                nereye_piyade.bolgenin_piyade_sayisi = 0;

                nereye_tank.bolgenin_gosterilecek_tank_sayisi = 0;
                nereye_tank.bolgenin_tank_sayisi = 0;

                nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi = 0;
                nereye_fuzeAtar.bolgenin_fuzeAtar_sayisi = 0;

                nereye_antiTank.bolgenin_antiTanksayisi = 0;
                nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi = 0;

                nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi = 0;
                nereye_helikopter.bolgenin_helikopter_sayisi = 0;

                nereye_jet.bolgenin_gosterilecek_jet_sayisi = 0;
                nereye_jet.bolgenin_jet_sayisi = 0;

                nereye_ucaksavar.bolgenin_ucaksavar_sayisi = 0;

                nereye_tasimaGemisi.bolgenin_tasimaGemisi_sayisi = 0;
                nereye_tasimaGemisi.bolgenin_gosterilecek_tasimaGemisi_sayisi = 0;

                nereye_ucakGemisi.bolgenin_ucakGemisi_sayisi = 0;

                nereye_nakliyeUcagi.bolgenin_nakliyeUcagi_sayisi = 0;

                nereye_denizalti.bolgenin_denizalti_sayisi = 0;

                nereye.Askeri_Gucleri_Kontrol_Et();
                kim.Askeri_Gucleri_Kontrol_Et();
            }
            else
            {
                
                //Askerler asgariye cekilir.

                nereye_piyade.bolgenin_gosterilecek_piyade_sayisi = 1000;
                // A capital with 2 or more stars survives with a fixed minimal garrison: 1000
                // infantry, 50 tanks, 100 launchers, 80 anti-tank, 90 anti-missile, 30
                // helicopters, 10 jets and 40 anti-aircraft.
                nereye_piyade.bolgenin_piyade_sayisi = nereye_piyade.bolgenin_gosterilecek_piyade_sayisi;
                nereye_tank.bolgenin_gosterilecek_tank_sayisi = 50;
                nereye_tank.bolgenin_tank_sayisi = nereye_tank.bolgenin_gosterilecek_tank_sayisi;

                nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi = 100;
                nereye_fuzeAtar.bolgenin_fuzeAtar_sayisi = nereye_fuzeAtar.bolgenin_gosterilecek_fuzeAtar_sayisi;

                nereye_antiTank.bolgenin_antiTanksayisi = 80;
                nereye_antiFuzeAtar.bolgenin_antiFuzeAtarsayisi = 90;

                nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi = 30;
                nereye_helikopter.bolgenin_helikopter_sayisi = nereye_helikopter.bolgenin_gosterilecek_helikopter_sayisi;

                nereye_jet.bolgenin_gosterilecek_jet_sayisi = 10;
                nereye_jet.bolgenin_jet_sayisi = nereye_jet.bolgenin_gosterilecek_jet_sayisi;

                nereye_ucaksavar.bolgenin_ucaksavar_sayisi = 40;
                nereye_tasimaGemisi.bolgenin_tasimaGemisi_sayisi = 0;
                nereye_tasimaGemisi.bolgenin_gosterilecek_tasimaGemisi_sayisi = 0;

                nereye_ucakGemisi.bolgenin_ucakGemisi_sayisi = 0;

                nereye_nakliyeUcagi.bolgenin_nakliyeUcagi_sayisi = 0;

                nereye_denizalti.bolgenin_denizalti_sayisi = 0;
                //Baskent yildizi 1 azaltilir.
                nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi -= 1;
                // The star count drops by one and is clamped to 0..3, so repeated strikes bring
                // the capital below 2 stars and a later strike captures it.
                if (nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi < 0)
                {
                    nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi = 0;
                }
                if (nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi > 3)
                {
                    nereye.bolgenin_ulusu.ulus_baskent_yildiz_sayisi = 3;
                }
                nereye.Askeri_Gucleri_Kontrol_Et();
                kim.Askeri_Gucleri_Kontrol_Et();

            }
        }
    }

    /// <summary>
    /// Sets the map label for the region that changed hands, then repaints every visible country in
    /// the current flag mode. A custom name is used only for the player's nation, when it is
    /// enabled and not empty. Every map country name must match a scene object with a bolge
    /// component, and an "ulus"-prefixed one in mode 3, or GameObject.Find returns null.
    /// </summary>
    public void Ulke_Adini_Degistir(bolge kim, ulus yeni)
    {
        // The label is the stored custom name when the new owner is the player's nation and that
        // preference is on and not empty. In every other case it is the new owner's name.
        int kim_index = kim.bolge_countryIndex;
        if (PlayerPrefs.GetInt("ManuelName") == 1 && yeni == Tercihler.Kendi_ulusum)
        {
            if (!string.IsNullOrEmpty(PlayerPrefs.GetString("ManuelUlkeAdi")))
            {

                string getString = PlayerPrefs.GetString("ManuelUlkeAdi");
                map.countries[kim_index].customLabel = getString;
            }
            else
            {

                map.countries[kim_index].customLabel = yeni.Isim;
            }
        }
        else
        {
            map.countries[kim_index].customLabel = yeni.Isim; // ULUS ADININ MAPTE GOZUKMESI
        }

        // Redraw applies the new label before the surfaces are repainted.
        map.Redraw();
        for (int i = 0; i < map.countries.Length; i++)
        {
            // Hidden countries are skipped, so their surfaces are left as they were.
            if (map.countries[i].hidden) continue;

            if (PlayerPrefs.GetInt("Bayraklar") == 1)
            {
                if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                {
                    // Other regions show their current owner's flag. The changed region shows the
                    // new owner's flag, because its ownership is updated only after this method
                    // returns.
                    if (GameObject.Find(map.countries[i].name).GetComponent<bolge>() != kim)
                    {

                        string resimAdi = GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Isim;
                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                        map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                    }
                    else
                    {
                        string resimAdi = yeni.Isim;
                        Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                        map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                    }
                }
                else
                {



                    // With custom flags on and the player as new owner, only the changed region
                    // gets the numbered custom flag. Every other region keeps the flag named after
                    // its owner.
                    if (yeni == Tercihler.Kendi_ulusum)
                    {
                        if (GameObject.Find(map.countries[i].name).GetComponent<bolge>() != kim)
                        {
                            {

                                string resimAdi = GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Isim;
                                Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                                map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                            }
                        }
                        else
                        {
                            // The numbered file is the stored toggle plus one, e.g. aktifToggle 2
                            // loads FlagsNew/png/3.
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                        }

                    }
                    else
                    {

                        if (GameObject.Find(map.countries[i].name).GetComponent<bolge>() != kim)
                        {
                            string resimAdi = GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                        }
                        else
                        {
                            string resimAdi = yeni.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                        }
                    }


                }

                
            }
            else if (PlayerPrefs.GetInt("Bayraklar") == 2)
            {
                bolge renkBolge = GameObject.Find(map.countries[i].name).GetComponent<bolge>();
                // Mode 2 colours the changed region with the new owner's colour and every other
                // region with its current owner's colour.
                map.ToggleCountrySurface(map.countries[i].name, true, renkBolge == kim ? yeni.Renk : renkBolge.bolgenin_ulusu.Renk);
            }
            else if (PlayerPrefs.GetInt("Bayraklar") == 3)
            {
                // Mode 3 decides by the nation object named "ulus" plus the country name, not by
                // the region's current owner. A region whose named nation is the player's gets a
                // flag, and every other region gets that named nation's colour.
                if (GameObject.Find("ulus" + map.countries[i].name).GetComponent<ulus>() == Tercihler.Kendi_ulusum)
                {
                    if (PlayerPrefs.GetInt("flagAktifmi") == 0)
                    {
                        if (GameObject.Find(map.countries[i].name).GetComponent<bolge>() != kim)
                        {

                            string resimAdi = GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                        }
                        else
                        {
                            string resimAdi = yeni.Isim;
                            Texture2D flag = (Texture2D)Resources.Load("Flags/png/" + resimAdi);
                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                        }
                    }
                    else
                    {
                        // With custom flags on, every region whose named nation is the player's
                        // gets the same numbered custom flag, whether or not it is the changed
                        // region.
                        if (GameObject.Find(map.countries[i].name).GetComponent<bolge>() != kim)
                        {
                           
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);
                        }
                        else
                        {
                            string gidenyol = "FlagsNew/png/" + (PlayerPrefs.GetInt("aktifToggle") + 1).ToString();
                            Texture2D flag = (Texture2D)Resources.Load(gidenyol);


                            map.ToggleCountryMainRegionSurface(GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolge_countryIndex, true, flag);

                        }
                    }
                }
                else
                {
                    map.ToggleCountrySurface(map.countries[i].name, true, GameObject.Find("ulus" + map.countries[i].name).GetComponent<ulus>().Renk);
                }
            }
            else
            {
                // Any other Bayraklar value hides every surface again on each pass.
                map.HideCountrySurfaces();
            }
        }
    }//map uzeridn ismi degistirme


    /// <summary>
    /// Moves expedition units into a region of the same nation. The destination gains them in both
    /// real and displayed counts, and the sender's displayed counts are reset to its real counts.
    /// </summary>
    public void Asker_Degisimi(bolge nereye, bolge kim, int aktarilan_piyade_sayisi, int aktarilan_tank_sayisi, int aktarilan_fuzeAtar_sayisi,
        int aktarilan_helikopter_sayisi, int aktarilan_jet_sayisi, int aktarilan_tasimaGemisi_sayisi, int nukleer_Durum, int nukleerTipi, int aktarilan_ucakGemisi_sayisi, int aktarilan_nakliyeUcagi_sayisi)
    { //nereye asker transferi yapilacak, kim tasima yapiyor.
        nereye.GetComponent<piyade>().bolgenin_piyade_sayisi += aktarilan_piyade_sayisi;
        nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi += aktarilan_piyade_sayisi;
        nereye.GetComponent<tank>().bolgenin_tank_sayisi += aktarilan_tank_sayisi;
        nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi += aktarilan_tank_sayisi;
        nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += aktarilan_fuzeAtar_sayisi;
        nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi += aktarilan_fuzeAtar_sayisi;
        nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi += aktarilan_helikopter_sayisi;
        nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi += aktarilan_helikopter_sayisi;
        nereye.GetComponent<jet>().bolgenin_jet_sayisi += aktarilan_jet_sayisi;
        nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi += aktarilan_jet_sayisi;
        nereye.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += aktarilan_tasimaGemisi_sayisi;
        nereye.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi += aktarilan_tasimaGemisi_sayisi;
        // Carriers and transport aircraft have only a real count, so only that count grows.
        nereye.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi += aktarilan_ucakGemisi_sayisi;
        nereye.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi += aktarilan_nakliyeUcagi_sayisi;



        //bunlar sonra gozukurler.. onlari sakla.
        if (nukleer_Durum == 1)
        {
            // A nuclear transfer of type 0 adds a warhead to the destination nation's stock and
            // refreshes the panel text. Any other type adds one submarine to the destination
            // region.
            if (nukleerTipi == 0)
            {
                nereye.bolgenin_ulusu.ulusun_nukleer_sayisi++;
                panelAttack.instance.nukleer_sayisi_text.text = nereye.bolgenin_ulusu.ulusun_nukleer_sayisi.ToString();
            }
            else
            {

                nereye.GetComponent<denizalti>().bolgenin_denizalti_sayisi += 1;
            }
        }


        // Totals are rebuilt before the sender's displayed counts are reset, so the sender's
        // totals still use its reserved displayed values.
        nereye.Askeri_Gucleri_Kontrol_Et();
        kim.Askeri_Gucleri_Kontrol_Et();
        kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = kim.GetComponent<piyade>().bolgenin_piyade_sayisi;
        kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = kim.GetComponent<tank>().bolgenin_tank_sayisi;
        kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
        kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
        kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = kim.GetComponent<jet>().bolgenin_jet_sayisi;
        kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi = kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;
    }

    /// <summary>
    /// Applies a failed attack: news with 0, satisfaction changes for the player's side, the
    /// defender's surviving garrison, trimming of the defender's queued expeditions, and the
    /// attacker's survivors returned home. Every region's totals are then rebuilt.
    /// </summary>
    public void Sefer_Basarisiz(bolge nereye, bolge kim, int hedef_kalan_piyade, int hedef_kalan_tank, int hedef_kalan_fuzeAtar, int hedef_kalan_antitank, int hedef_kalan_antiFuzeatar, int hedef_kalan_helikopter, int hedef_kalan_jet, int hedef_kalan_ucaksavar, int saldiran_piyade_say, int saldiran_tank_say, int saldiran_fuzeAtar_say, int saldiran_helikopter_say, int saldiran_jet_say, int saldiran_tasimaGemisi_say, int saldiran_piyade_sayisi_kalan_, int saldiran_tank_sayisi_kalan_, int saldiran_fuzeAtar_sayisi_kalan_, int saldiran_helikopter_sayisi_kalan_, int saldiran_jet_sayisi_kalan_, int saldiran_tasimaGemisi_sayisi_kalan_)
    {
        Haber hbr = new Haber(kim, nereye, 0);
        Haberler.instance.haberler.Add(hbr);
        // The player's failed attack lowers public and army satisfaction, and the player's
        // successful defence raises both.
        if (kim.bolgenin_ulusu == Tercihler.Kendi_ulusum)
        {
            memnuniyet.instance.Halk_Iki_Puan_Azalt();
            memnuniyet.instance.Ordu_Iki_Puan_Azalt();
        }
        else if (nereye.bolgenin_ulusu == Tercihler.Kendi_ulusum)
        {
            memnuniyet.instance.Halk_Uc_Puan_Yukselt();
            memnuniyet.instance.Ordu_Uc_Puan_Yukselt();
        }
        // The survivors become the target's displayed counts. Its real counts are rebuilt below
        // after the trim.
        nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = hedef_kalan_piyade;
        nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = hedef_kalan_tank;
        nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = hedef_kalan_fuzeAtar;
        nereye.GetComponent<antiTank>().bolgenin_antiTanksayisi = hedef_kalan_antitank;
        nereye.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = hedef_kalan_antiFuzeatar;
        nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = hedef_kalan_helikopter;
        nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = hedef_kalan_jet;
        nereye.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = hedef_kalan_ucaksavar;

        //Azalacak asker sayisi hesaplaniyor.

        foreach (Sefer item in nereye.bolgenin_seferleri)
        {
            // Walks the target's queued expeditions in order, taking each one's units out of the
            // survivors. On the first shortfall that expedition is trimmed to what is left and the
            // walk stops. With 5000 infantry and queued 3000 and 4000, the first leaves 2000 and
            // the second is cut to 2000.
            if (hedef_kalan_piyade >= item.Piyade_Sayisi)
            {
                hedef_kalan_piyade -= item.Piyade_Sayisi;
            }
            else
            {
                item.Piyade_Sayisi = hedef_kalan_piyade;
                hedef_kalan_piyade = 0;
                break;
            }
            if (hedef_kalan_tank >= item.Tank_Sayisi)
            {
                hedef_kalan_tank -= item.Tank_Sayisi;
            }
            else
            {
                item.Tank_Sayisi = hedef_kalan_tank;
                hedef_kalan_tank = 0;
                break;
            }
            if (hedef_kalan_fuzeAtar >= item.FuzeAtar_Sayisi)
            {
                hedef_kalan_fuzeAtar -= item.FuzeAtar_Sayisi;
            }
            else
            {
                item.FuzeAtar_Sayisi = hedef_kalan_fuzeAtar;
                hedef_kalan_fuzeAtar = 0;
                break;
            }

            if (hedef_kalan_helikopter >= item.Helikopter_Sayisi)
            {
                hedef_kalan_helikopter -= item.Helikopter_Sayisi;
            }
            else
            {
                item.Helikopter_Sayisi = hedef_kalan_helikopter;
                hedef_kalan_helikopter = 0;
                break;
            }
            if (hedef_kalan_jet >= item.Jet_Sayisi)
            {
                hedef_kalan_jet -= item.Jet_Sayisi;
            }
            else
            {
                item.Jet_Sayisi = hedef_kalan_jet;
                hedef_kalan_jet = 0;
                break;
            }
        }


        // Real counts become what is left after the queued expeditions take their share. They are
        // then capped at the displayed counts.
        nereye.GetComponent<piyade>().bolgenin_piyade_sayisi = hedef_kalan_piyade;
        nereye.GetComponent<tank>().bolgenin_tank_sayisi = hedef_kalan_tank;
        nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = hedef_kalan_fuzeAtar;
        nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi = hedef_kalan_helikopter;
        nereye.GetComponent<jet>().bolgenin_jet_sayisi = hedef_kalan_jet;
        if(nereye.GetComponent<piyade>().bolgenin_piyade_sayisi > nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi)
        {
            nereye.GetComponent<piyade>().bolgenin_piyade_sayisi = nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi;
        }
        if(nereye.GetComponent<tank>().bolgenin_tank_sayisi > nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi)
        {
            nereye.GetComponent<tank>().bolgenin_tank_sayisi = nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi;
        }
        if(nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi > nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi)
        {
            nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi;
        }
        if(nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi > nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi)
        {
            nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi = nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi;
        }
        if(nereye.GetComponent<jet>().bolgenin_jet_sayisi > nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi)
        {
            nereye.GetComponent<jet>().bolgenin_jet_sayisi = nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi;
        }
        // The defender's totals are rebuilt before the attacker's counts change.
        nereye.Askeri_Gucleri_Kontrol_Et();


        // Attacker survivors are added to the sender's real counts, and the displayed counts are
        // made equal, so the sender's reservation ends here. Transport ships return the surviving
        // ship count.
        kim.GetComponent<piyade>().bolgenin_piyade_sayisi += saldiran_piyade_sayisi_kalan_;
        kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = kim.GetComponent<piyade>().bolgenin_piyade_sayisi;
        kim.GetComponent<tank>().bolgenin_tank_sayisi += saldiran_tank_sayisi_kalan_;
        kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = kim.GetComponent<tank>().bolgenin_tank_sayisi;
        kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += saldiran_fuzeAtar_sayisi_kalan_;
        kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
        kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi += saldiran_helikopter_sayisi_kalan_;
        kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
        kim.GetComponent<jet>().bolgenin_jet_sayisi += saldiran_jet_sayisi_kalan_;
        kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = kim.GetComponent<jet>().bolgenin_jet_sayisi;
        kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += saldiran_tasimaGemisi_sayisi_kalan_;
        kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi = kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;

        // Rebuilds the totals of every region of every nation that still holds regions. Any total
        // above 10,000,000 is written to the log with its region and owner.
        foreach (ulus item in Tercihler.butun_uluslar)
        {
            if (item.ulusun_bolgeleri.Count > 0)
            {
                foreach (bolge item2 in item.ulusun_bolgeleri)
                {
                    item2.Askeri_Gucleri_Kontrol_Et();
                    if (item2.bolge_toplam_askeri_puani > 10000000)
                    {
                        Debug.Log("Bolge: " + item2 + " puan: " + item2.bolge_toplam_askeri_puani + " Ulus: " + item2.bolgenin_ulusu.Isim);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same handling as Sefer_Basarisiz without the news entry or satisfaction changes. It is used
    /// when a won battle does not capture the target.
    /// </summary>
    public void Sefer_Basarili_Ama_Ele_Gecirme_Yok(bolge nereye, bolge kim, int hedef_kalan_piyade, int hedef_kalan_tank, int hedef_kalan_fuzeAtar, int hedef_kalan_antitank, int hedef_kalan_antiFuzeatar, int hedef_kalan_helikopter, int hedef_kalan_jet, int hedef_kalan_ucaksavar, int saldiran_piyade_say, int saldiran_tank_say, int saldiran_fuzeAtar_say, int saldiran_helikopter_say, int saldiran_jet_say, int saldiran_tasimaGemisi_say, int saldiran_piyade_sayisi_kalan_, int saldiran_tank_sayisi_kalan_, int saldiran_fuzeAtar_sayisi_kalan_, int saldiran_helikopter_sayisi_kalan_, int saldiran_jet_sayisi_kalan_, int saldiran_tasimaGemisi_sayisi_kalan_)
    {
        // The target's displayed counts become the survivors passed in. Anti-tank, anti-missile
        // and anti-aircraft units have only this one count.
        nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = hedef_kalan_piyade;
        nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = hedef_kalan_tank;
        nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = hedef_kalan_fuzeAtar;
        nereye.GetComponent<antiTank>().bolgenin_antiTanksayisi = hedef_kalan_antitank;
        nereye.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = hedef_kalan_antiFuzeatar;
        nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = hedef_kalan_helikopter;
        nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = hedef_kalan_jet;
        nereye.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = hedef_kalan_ucaksavar;

        //Azalacak asker sayisi hesaplaniyor.

        foreach (Sefer item in nereye.bolgenin_seferleri)
        {
            // Same walk as in Sefer_Basarisiz: queued expeditions from the target take their units
            // from the survivors in order, and the first one that cannot be filled is trimmed and
            // ends the walk.
            if (hedef_kalan_piyade >= item.Piyade_Sayisi)
            {
                hedef_kalan_piyade -= item.Piyade_Sayisi;
            }
            else
            {
                item.Piyade_Sayisi = hedef_kalan_piyade;
                hedef_kalan_piyade = 0;
                break;
            }
            if (hedef_kalan_tank >= item.Tank_Sayisi)
            {
                hedef_kalan_tank -= item.Tank_Sayisi;
            }
            else
            {
                item.Tank_Sayisi = hedef_kalan_tank;
                hedef_kalan_tank = 0;
                break;
            }
            if (hedef_kalan_fuzeAtar >= item.FuzeAtar_Sayisi)
            {
                hedef_kalan_fuzeAtar -= item.FuzeAtar_Sayisi;
            }
            else
            {
                item.FuzeAtar_Sayisi = hedef_kalan_fuzeAtar;
                hedef_kalan_fuzeAtar = 0;
                break;
            }

            if (hedef_kalan_helikopter >= item.Helikopter_Sayisi)
            {
                hedef_kalan_helikopter -= item.Helikopter_Sayisi;
            }
            else
            {
                item.Helikopter_Sayisi = hedef_kalan_helikopter;
                hedef_kalan_helikopter = 0;
                break;
            }
            if (hedef_kalan_jet >= item.Jet_Sayisi)
            {
                hedef_kalan_jet -= item.Jet_Sayisi;
            }
            else
            {
                item.Jet_Sayisi = hedef_kalan_jet;
                hedef_kalan_jet = 0;
                break;
            }
        }


        // Real counts become the survivors left after the queued expeditions, capped at the
        // displayed counts.
        nereye.GetComponent<piyade>().bolgenin_piyade_sayisi = hedef_kalan_piyade;
        nereye.GetComponent<tank>().bolgenin_tank_sayisi = hedef_kalan_tank;
        nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = hedef_kalan_fuzeAtar;
        nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi = hedef_kalan_helikopter;
        nereye.GetComponent<jet>().bolgenin_jet_sayisi = hedef_kalan_jet;
        if (nereye.GetComponent<piyade>().bolgenin_piyade_sayisi > nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi)
        {
            nereye.GetComponent<piyade>().bolgenin_piyade_sayisi = nereye.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi;
        }
        if (nereye.GetComponent<tank>().bolgenin_tank_sayisi > nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi)
        {
            nereye.GetComponent<tank>().bolgenin_tank_sayisi = nereye.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi;
        }
        if (nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi > nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi)
        {
            nereye.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = nereye.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi;
        }
        if (nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi > nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi)
        {
            nereye.GetComponent<helikopter>().bolgenin_helikopter_sayisi = nereye.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi;
        }
        if (nereye.GetComponent<jet>().bolgenin_jet_sayisi > nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi)
        {
            nereye.GetComponent<jet>().bolgenin_jet_sayisi = nereye.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi;
        }
        nereye.Askeri_Gucleri_Kontrol_Et();


        // The attacker's survivors go back to the sender, and its displayed counts are set equal
        // to the real counts.
        kim.GetComponent<piyade>().bolgenin_piyade_sayisi += saldiran_piyade_sayisi_kalan_;
        kim.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = kim.GetComponent<piyade>().bolgenin_piyade_sayisi;
        kim.GetComponent<tank>().bolgenin_tank_sayisi += saldiran_tank_sayisi_kalan_;
        kim.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = kim.GetComponent<tank>().bolgenin_tank_sayisi;
        kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi += saldiran_fuzeAtar_sayisi_kalan_;
        kim.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = kim.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
        kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi += saldiran_helikopter_sayisi_kalan_;
        kim.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = kim.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
        kim.GetComponent<jet>().bolgenin_jet_sayisi += saldiran_jet_sayisi_kalan_;
        kim.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = kim.GetComponent<jet>().bolgenin_jet_sayisi;
        kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi += saldiran_tasimaGemisi_sayisi_kalan_;
        kim.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi = kim.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;

        // Rebuilds every owned region's totals and logs any total above 10,000,000.
        foreach (ulus item in Tercihler.butun_uluslar)
        {
            if (item.ulusun_bolgeleri.Count > 0)
            {
                foreach (bolge item2 in item.ulusun_bolgeleri)
                {
                    item2.Askeri_Gucleri_Kontrol_Et();
                    if (item2.bolge_toplam_askeri_puani > 10000000)
                    {
                        Debug.Log("Bolge: " + item2 + " puan: " + item2.bolge_toplam_askeri_puani + " Ulus: " + item2.bolgenin_ulusu.Isim);
                    }
                }
            }
        }
    }
}
