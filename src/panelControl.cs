/*
 * Switches the game's on-screen layout whenever the game mode changes. Start takes the WMSK map
 * singleton, keeps the screen awake and attaches Oyunn_mode_degisti to the Oyunn.mode_degisti
 * event. After that, every raise of the event runs the handler. The handler reads the static
 * Oyunn.Oyun_Modu rather than the event arguments, and in one branch per mode it sets the map's
 * input flags and turns the inspector-assigned panels and buttons on or off. The Sınır branch also
 * reads PlayerPrefs, the player's own nation from Tercihler, Siralama's step and Hibeler's grant
 * list to decide part of what it shows. OnDestroy raises a flag that makes any later call of the
 * handler return at once.
 */
using UnityEngine;
using WorldMapStrategyKit;
using UnityEngine.UI;

/// <summary>
/// Every panel is toggled through a public reference filled in the inspector. Each field a branch
/// names must therefore be assigned. If one is missing, the first SetActive call on it throws, and
/// the remaining toggles of that branch do not run, so the layout is left half applied.
/// </summary>
public class panelControl : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from WMSK.instance and used by every branch except Baslangic and Bankaceza.
    /// It can never be null when the handler runs, because the handler is attached in that same
    /// Start call, on the line after this assignment.
    /// </summary>
    WMSK map;
    /// <summary>
    /// Shown only by the DiplomacyPuan branch. Every other non-empty branch, including the short
    /// Saldırı and Bankaceza ones, hides it.
    /// </summary>
    public GameObject panel_diplomasi_puanlari;
    /// <summary>
    /// panel_ittifak, panel_saldir, panel_ordu, panel_ordu_destek, panel_bolge_bilgi,
    /// panel_bolge_bilgi_kendim and panel_nufus_bilgi are never activated by this class. Every
    /// branch except Baslangic, Saldırı and Bankaceza hides them, and those three leave them in
    /// whatever state they already had.
    /// </summary>
    public GameObject panel_ittifak;
    public GameObject panel_saldir;
    public GameObject panel_ordu;
    public GameObject panel_ordu_destek;
    /// <summary>
    /// Shown by the Nufus, Sınır, Diplomasi and DiplomacyPuan branches, the same four that show
    /// p_nufus, p_sinir and p_diplomacy. All other layout branches hide it.
    /// </summary>
    public GameObject p_skor;
    /// <summary>
    /// Shown only in the Sınır layout; every other full layout hides it.
    /// </summary>
    public GameObject p_year;
    public GameObject panel_bolge_bilgi;
    public GameObject panel_bolge_bilgi_kendim;
    public GameObject panel_nufus_bilgi;

    /// <summary>
    /// Shown together with p_sinir by Nufus, Sınır, Diplomasi and DiplomacyPuan, and hidden by the
    /// remaining full layouts.
    /// </summary>
    public GameObject p_nufus;
    public GameObject p_sinir;
    /// <summary>
    /// Active only in the Sınır and Tutorial layouts. Sira hides it as its first panel change, and
    /// every other full layout hides it as well.
    /// </summary>
    public GameObject p_sirayla_oynat;
    public GameObject p_diplomacy;
    /// <summary>
    /// Shown only by the Sınır branch. It stays hidden in Nufus, Diplomasi and DiplomacyPuan, even
    /// though those show the rest of the top stats.
    /// </summary>
    public GameObject p_money;

    public GameObject flytoCountry;
    /// <summary>
    /// Shown by Nufus, Sınır, Diplomasi, Tutorial and DiplomacyPuan. None of these five touch
    /// panel_duraklama, so the pause panel keeps its state while the pause button is visible.
    /// </summary>
    public GameObject p_pause;
    /// <summary>
    /// Never activated here. Sira, Casus, Puanlama, Finish, Upgrade, Bonus, Haber, Destek,
    /// OyunBilgi, Ayarlar, Fabrika, Uretim, Banka and Sis hide it. Bilgi and Editor hide p_pause
    /// but leave this panel as it is.
    /// </summary>
    public GameObject panel_duraklama;
    /// <summary>
    /// The only object the Sira layout turns on. Every other full layout turns it off, so it
    /// disappears on the first mode change after Sira.
    /// </summary>
    public GameObject p_loading;
    /// <summary>
    /// Shown in Sınır and Tutorial; hidden by every other full layout.
    /// </summary>
    public GameObject p_fly;
    /// <summary>
    /// Shown only in Sınır; Tutorial, which also shows p_fly, hides it.
    /// </summary>
    public GameObject p_haber;
    /// <summary>
    /// Never activated by this class. p_nuclearUp below is never activated either, and unlike
    /// p_nuclear it is left untouched by the Sınır branch.
    /// </summary>
    public GameObject p_nuclear;
    public GameObject p_nuclearUp;
    public GameObject up;
    /// <summary>
    /// Only the Sınır branch touches this, and it hides it; the paired up object is never toggled
    /// here.
    /// </summary>
    public GameObject down;
    /// <summary>
    /// Shown only by the Upgrade branch and hidden by the other full layouts.
    /// </summary>
    public GameObject p_upgrade;
    /// <summary>
    /// Shown only by Sınır; Tutorial and the menu-style layouts hide it.
    /// </summary>
    public GameObject p_bonus;
    /// <summary>
    /// Shown by the Bonus branch. It is hidden by Haber, Destek, OyunBilgi, Ayarlar, Fabrika,
    /// Uretim, Banka and Sis, and left as it is by all other branches.
    /// </summary>
    public GameObject p_bonus_al;
    /// <summary>
    /// Shown only by Haber. Destek, OyunBilgi, Ayarlar, Fabrika, Uretim, Banka and Sis hide it;
    /// Bonus and the other branches leave it unchanged.
    /// </summary>
    public GameObject p_news;
    /// <summary>
    /// p_oyunBilgi is shown only by the OyunBilgi branch, while p_oyunBil below is shown only by
    /// Sınır. Each layout that shows one of the pair hides the other.
    /// </summary>
    public GameObject p_oyunBilgi;
    public GameObject p_oyunBil;

    /// <summary>
    /// Shown only in the Casus layout, where t_casusLevel is filled in at the same time.
    /// </summary>
    public GameObject p_casus_gonder;

    /// <summary>
    /// Both satisfaction panels are shown only by Sınır. That branch also rewrites their Text
    /// fields, so the numbers are refreshed on each entry into Sınır and at no other time in this
    /// class.
    /// </summary>
    public GameObject p_halkMemnuniyet;
    public GameObject p_orduMemnuniyet;

    /// <summary>
    /// Whether this shows in Sınır depends on Siralama's step and the grant list; every other full
    /// layout hides it. p_hibeleri_topla below is never activated here.
    /// </summary>
    public GameObject p_hibe;
    public GameObject p_hibeleri_topla;
    /// <summary>
    /// Shown only by Sınır, which then asks mydiplomasiRenk to update. p_my_diplomasi_cevap below
    /// is never activated by this class.
    /// </summary>
    public GameObject p_my_diplomasi;
    public GameObject p_my_diplomasi_cevap;
    /// <summary>
    /// Shown only in the Sınır layout. The Ayarlar branch also hides it, along with everything else
    /// it lists.
    /// </summary>
    public GameObject p_ayarlar;

    /// <summary>
    /// p_fabrika and p_uretim are shown only by Sınır. p_fabrika_acilis is shown by both Fabrika
    /// and Uretim, and p_uretim_panel only by Uretim.
    /// </summary>
    public GameObject p_fabrika;
    public GameObject p_fabrika_acilis;
    public GameObject p_uretim;
    public GameObject p_uretim_panel;

    /// <summary>
    /// p_banka is shown by Sınır and p_banka_genel by Banka. p_banka_ceza is shown by Bankaceza and
    /// hidden only by Sira; every other branch leaves it alone.
    /// </summary>
    public GameObject p_banka;
    public GameObject p_banka_genel;
    public GameObject p_banka_ceza;

    /// <summary>
    /// p_sol, button_sol_ac_kapa, button_birlik_kur, button_maden, p_ust, button_diplomasi_puanlari
    /// and p_editor are handled by every non-empty branch, including the short Saldırı and
    /// Bankaceza ones, which change little else.
    /// </summary>
    public GameObject p_sol;
    public GameObject button_sol_ac_kapa;
    /// <summary>
    /// Only Sınır can turn this on, and only when the PlayerPrefs and alliance check passes. No
    /// branch shows it unconditionally.
    /// </summary>
    public GameObject button_birlik_kur;
    public GameObject button_maden;
    public GameObject p_ust;
    public GameObject button_diplomasi_puanlari;
    /// <summary>
    /// Shown only by the Editor branch, which activates it before calling
    /// gameEditor.instance.Editor_Acildi.
    /// </summary>
    public GameObject p_editor;
    /// <summary>
    /// Written from Tercihler.Kendi_ulusum each time the Sınır layout is applied. t_casusLevel is
    /// written each time Casus is applied.
    /// </summary>
    public Text halk_memnuniyet_text;
    public Text ordu_memnuniyet_text;
    public Text t_casusLevel;

    /// <summary>
    /// Set to true by the Sira branch, and casusdanmi_geliyor by the Casus branch. Start is the
    /// only place either is set back to false, so once raised they stay true for the life of this
    /// component.
    /// </summary>
    bool siralamadanmi_geliyor;
    bool casusdanmi_geliyor;
    /// <summary>
    /// False by default and set to true only in OnDestroy. While true, the mode handler does
    /// nothing.
    /// </summary>
    bool kontrol;

    // Start is called before the first frame update
    void Start()
    {
        // Cached before the handler is attached on the line below, so every handler call can use
        // map.
        map = WMSK.instance;
        // Keeps the device screen from dimming or locking for as long as this setting is not
        // changed elsewhere.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Start runs once per component, so this class attaches the handler once. Mode changes
        // raised before this component's Start has run are not seen by it, and it has no layout
        // until the next change.
        Oyunn.mode_degisti += Oyunn_mode_degisti;
        // Both flags are already false by default; clearing them here makes Start the point where
        // their state begins.
        siralamadanmi_geliyor = false;
        casusdanmi_geliyor = false;
    }

    /// <summary>
    /// Does not detach the handler from Oyunn.mode_degisti. Instead it sets kontrol, so a later
    /// raise of the event still calls this object, but the call returns before touching any panel
    /// or the map.
    /// </summary>
    private void OnDestroy()
    {
        kontrol = true;
    }

    void Oyunn_mode_degisti(System.Object sender, Oyunn.EventArgss args)
    {

        // After OnDestroy the referenced UI objects and the map may already be destroyed.
        // Returning here keeps the SetActive calls and map writes below from running on them.
        if (kontrol) return;

        // Baslangic changes nothing. The map flags and every panel keep the state they had before
        // the switch, as happens for any mode value that none of these branches tests.
        if (Oyunn.Oyun_Modu == Oyun_Modları.Baslangic)
        {

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Nufus)
        {
            // Every branch that touches the map sets respectOtherUI to true, and none sets it
            // false. allowUserDrag is what differs: Nufus, Sınır, Diplomasi, Sira, Tutorial,
            // Finish, Sis, DiplomacyPuan and Editor allow dragging, while Bilgi, Casus, Puanlama,
            // Upgrade, Bonus, Haber, Destek, OyunBilgi, Ayarlar, Fabrika, Uretim, Saldırı and
            // Banka block it.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_haber.SetActive(false);
            p_fly.SetActive(false);
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_maden.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            // Nufus shows only p_nufus, p_sinir, p_diplomacy, p_skor, p_pause, p_sol and its
            // toggle. panel_duraklama, p_banka_ceza, p_bonus_al, p_news, up and down are not
            // named, so they keep their previous state.
            p_nufus.SetActive(true);
            p_sinir.SetActive(true);
            p_diplomacy.SetActive(true);
            p_skor.SetActive(true);
            p_sirayla_oynat.SetActive(false);
            p_pause.SetActive(true);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(true);
            button_sol_ac_kapa.SetActive(true);
            button_birlik_kur.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
            p_money.SetActive(false);
            
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Sınır)
        {
            // Sınır is the fullest layout: it shows the stats row, money, year, the side and top
            // panels, and the factory, bank and production buttons. It also calls into panelsol
            // and mydiplomasiRenk and refreshes the satisfaction texts.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            
            // The side-panel toggle is shown before the alliance button is checked, and p_sol is
            // activated before panelsol.instance.Sol_Panel_Kontrol runs on it.
            button_sol_ac_kapa.SetActive(true);


            // The button is turned on only when all three hold. For example, BirlikModu 1,
            // BirligimYikildimi 0 and isBirliktemi true shows it. PlayerPrefs.GetInt returns 0 for
            // a missing key, so a missing BirlikModu fails the check while a missing
            // BirligimYikildimi passes. When the check fails, nothing here hides the button, and
            // it keeps its previous state.
            if(PlayerPrefs.GetInt("BirlikModu") == 1 && PlayerPrefs.GetInt("BirligimYikildimi") == 0 && Tercihler.Kendi_ulusum.isBirliktemi)
            {
                button_birlik_kur.SetActive(true);
            }

            p_sol.SetActive(true);

            // Runs right after p_sol is activated, so Sol_Panel_Kontrol is called on a panel that
            // is already active.
            panelsol.instance.Sol_Panel_Kontrol();
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            // Sınır is the only layout that shows button_maden and button_diplomasi_puanlari. The
            // panel the second one belongs to, panel_diplomasi_puanlari, stays hidden until
            // DiplomacyPuan is entered.
            button_maden.SetActive(true);
            button_diplomasi_puanlari.SetActive(true);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);

            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(true);
            p_sinir.SetActive(true);
            p_diplomacy.SetActive(true);
            p_skor.SetActive(true);
            // Sınır and Tutorial are the only layouts that activate p_sirayla_oynat.
            p_sirayla_oynat.SetActive(true);
            p_money.SetActive(true);
            p_pause.SetActive(true);
            p_fly.SetActive(true);
            p_haber.SetActive(true);
            // p_nuclear is hidden here, but p_nuclearUp and panel_duraklama are not named, so they
            // keep their previous state when Sınır is applied.
            p_nuclear.SetActive(false);
            p_ayarlar.SetActive(true);
            p_fabrika.SetActive(true);
            p_ust.SetActive(true);
            p_fabrika_acilis.SetActive(false);
            p_banka.SetActive(true);
            p_banka_genel.SetActive(false);
            p_uretim.SetActive(true);
            p_uretim_panel.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_my_diplomasi.SetActive(true);
            // Called after p_my_diplomasi has been activated on the line above, so Guncelle runs
            // with that panel already active.
            mydiplomasiRenk.instance.Guncelle();

            p_my_diplomasi_cevap.SetActive(false);
            // The only place in this class where down is touched.
            down.SetActive(false);
            p_upgrade.SetActive(false);
            p_oyunBil.SetActive(true);
            p_oyunBilgi.SetActive(false);
            p_bonus.SetActive(true);
            p_casus_gonder.SetActive(false);

            // Siralama.instance.step must be at least 7; for example, step 6 goes to the else
            // branch and hides p_hibe. Because && short-circuits, hibe_listesi is read only once
            // the step check passes. An empty list also goes to the else branch.
            if(Siralama.instance.step>6 && Hibeler.instance.hibe_listesi.Count > 0)
            {
                // The scan stops at the first grant whose Nereye equals the player's own nation
                // under ==. For example, with three grants where the second matches, the loop runs
                // twice and shows p_hibe. If no grant matches, p_hibe is left in whatever state it
                // already had.
                foreach(var hibe in Hibeler.instance.hibe_listesi)
                {
                    if(hibe.Nereye == Tercihler.Kendi_ulusum)
                    {
                        p_hibe.SetActive(true);
                        break;
                    }
                }
            }
            else
            {
                // Reached when the step is 6 or lower or the list is empty. In either case the
                // panel is hidden even if a matching grant exists.
                p_hibe.SetActive(false);
            }
            p_hibeleri_topla.SetActive(false);
            p_year.SetActive(true);
            p_halkMemnuniyet.SetActive(true);
            // No formatting is applied here, so the text shows exactly what ToString gives for the
            // satisfaction value's type. The army value below is handled the same way.
            halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString();
            p_orduMemnuniyet.SetActive(true);
            ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString();
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Bilgi)
        {
            // Bilgi blocks dragging and hides every object it names, showing none.
            // panel_duraklama, p_bonus_al, p_news, p_banka_ceza, up and down are not named, so
            // they keep their previous state.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_skor.SetActive(false);
            p_diplomacy.SetActive(false);
            p_money.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_pause.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Diplomasi)
        {
            // Diplomasi applies the same shown and hidden sets as Nufus, with dragging allowed.
            // DiplomacyPuan uses this layout too, plus panel_diplomasi_puanlari.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_loading.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(true);
            p_sinir.SetActive(true);
            p_diplomacy.SetActive(true);
            p_skor.SetActive(true);
            p_sirayla_oynat.SetActive(false);
            p_pause.SetActive(true);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(true);
            button_sol_ac_kapa.SetActive(true);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
            p_money.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Sira)
        {
            // Sira shows only p_loading and hides everything else it names. It is the only branch
            // that hides p_banka_ceza and one of the few that hides panel_duraklama. Map dragging
            // stays allowed.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_sirayla_oynat.SetActive(false);
            p_loading.SetActive(true);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_editor.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            // Marks that the Sira layout has been applied at least once since Start; this class
            // never clears the flag afterwards.
            siralamadanmi_geliyor = true;
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_banka_ceza.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
           

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Casus)
        {
            // Casus blocks dragging and shows only p_casus_gonder, after hiding the stats row,
            // pause, news and the side and top panels.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_casus_gonder.SetActive(true);
            // The spy-level text is refreshed each time Casus is applied, using ToString with no
            // extra formatting, so the panel shows the nation's current value at entry.
            t_casusLevel.text = Tercihler.Kendi_ulusum.ulusun_casus_level.ToString();
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            // Set together with the Casus layout and cleared only in Start.
            casusdanmi_geliyor = true;
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Puanlama)
        {
            // Puanlama hides every object it names, shows none and blocks dragging. p_bonus_al,
            // p_news and p_banka_ceza are not named, so any of them left visible by an earlier
            // mode stays visible.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_year.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
           

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Tutorial)
        {
            // Tutorial keeps dragging allowed and shows only p_sirayla_oynat, p_pause and p_fly.
            // The stats row, money, news and side panels are all hidden.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_skor.SetActive(false);
            p_diplomacy.SetActive(false);
            p_money.SetActive(false);
            p_sirayla_oynat.SetActive(true);
            p_pause.SetActive(true);
            p_fly.SetActive(true);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_year.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
            
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Finish)
        {
            // Finish hides every object it names, including p_pause and panel_duraklama, but
            // unlike Puanlama it leaves map dragging allowed.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_year.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Upgrade)
        {
            // Upgrade blocks dragging and shows p_upgrade as its only panel; the rest of the named
            // objects are hidden.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_upgrade.SetActive(true);
            p_bonus.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_year.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
            
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Bonus)
        {
            // Bonus blocks dragging and shows p_bonus_al as its only panel. p_news is not named,
            // so a news panel left open by Haber stays visible here.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_bonus_al.SetActive(true);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Haber)
        {
            // Haber blocks dragging, hides p_bonus_al and shows p_news as its only panel.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            // Haber is the first branch in the chain to hide p_bonus_al; Destek, OyunBilgi,
            // Ayarlar, Fabrika, Uretim, Banka and Sis hide it too.
            p_bonus_al.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_news.SetActive(true);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Destek)
        {
            // Destek blocks dragging and hides every object it names, including both p_bonus_al
            // and p_news, without showing anything.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_year.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.OyunBilgi)
        {
            // OyunBilgi blocks dragging and shows only p_oyunBilgi, while hiding its Sınır
            // counterpart p_oyunBil.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_oyunBilgi.SetActive(true);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Ayarlar)
        {
            // Ayarlar blocks dragging and hides every object it names, p_ayarlar included, so no
            // panel listed in this class is active after it runs.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Fabrika)
        {
            // Fabrika blocks dragging and shows only p_fabrika_acilis; the p_fabrika button shown
            // in Sınır is hidden here.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_fabrika.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_fabrika_acilis.SetActive(true);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Uretim)
        {
            // Uretim shows both p_uretim_panel and p_fabrika_acilis, so the factory-opening panel
            // appears in both the Fabrika and Uretim layouts.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_fabrika.SetActive(false);
            p_uretim.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_uretim_panel.SetActive(true);
            p_fabrika_acilis.SetActive(true);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Saldırı)
        {
            // Saldırı changes only the map flags and the side, top and editor group. Every other
            // panel, such as panel_saldir and the stats row, keeps the state it had before this
            // mode.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_sol.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Banka)
        {
            // Banka blocks dragging and shows only p_banka_genel. p_banka_ceza is not named, so it
            // keeps its previous state.
            map.respectOtherUI = true;
            map.allowUserDrag = false;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_fabrika.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(true);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Bankaceza)
        {
            // Bankaceza leaves the map flags alone and touches only p_banka_ceza plus the side,
            // top and editor group. Everything else, including drag permission, stays as the
            // previous mode set it.
            p_banka_ceza.SetActive(true);
            p_sol.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);
        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Sis)
        {
            // Sis allows dragging but hides every object it names and shows none, leaving the map
            // with no listed panels over it.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_loading.SetActive(false);
            panel_ittifak.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_money.SetActive(false);
            p_pause.SetActive(false);
            panel_duraklama.SetActive(false);
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_bonus_al.SetActive(false);
            p_news.SetActive(false);
            p_oyunBil.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(false);

        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.DiplomacyPuan)
        {
            // Same shown and hidden sets as Diplomasi, with dragging allowed, except that
            // panel_diplomasi_puanlari is shown. This is the only branch that activates it.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_loading.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_money.SetActive(false);
            p_nufus.SetActive(true);
            p_sinir.SetActive(true);
            p_diplomacy.SetActive(true);
            p_skor.SetActive(true);
            p_sirayla_oynat.SetActive(false);
            p_pause.SetActive(true);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(true);
            button_sol_ac_kapa.SetActive(true);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(true);
            p_editor.SetActive(false);


        }
        else if (Oyunn.Oyun_Modu == Oyun_Modları.Editor)
        {
            // Editor allows dragging, hides all other named objects and shows only p_editor.
            map.respectOtherUI = true;
            map.allowUserDrag = true;
            p_fly.SetActive(false);
            p_haber.SetActive(false);
            p_loading.SetActive(false);
            button_diplomasi_puanlari.SetActive(false);
            panel_ittifak.SetActive(false);
            panel_ordu.SetActive(false);
            panel_ordu_destek.SetActive(false);
            panel_saldir.SetActive(false);
            panel_bolge_bilgi.SetActive(false);
            panel_bolge_bilgi_kendim.SetActive(false);
            panel_nufus_bilgi.SetActive(false);
            p_money.SetActive(false);
            p_nufus.SetActive(false);
            p_sinir.SetActive(false);
            p_diplomacy.SetActive(false);
            p_skor.SetActive(false);
            p_sirayla_oynat.SetActive(false);
            p_pause.SetActive(false);
            p_nuclear.SetActive(false);
            p_nuclearUp.SetActive(false);
            p_upgrade.SetActive(false);
            p_bonus.SetActive(false);
            p_oyunBil.SetActive(false);
            p_oyunBilgi.SetActive(false);
            p_casus_gonder.SetActive(false);
            p_halkMemnuniyet.SetActive(false);
            p_orduMemnuniyet.SetActive(false);
            p_year.SetActive(false);
            p_hibe.SetActive(false);
            p_hibeleri_topla.SetActive(false);
            p_my_diplomasi.SetActive(false);
            p_my_diplomasi_cevap.SetActive(false);
            p_ayarlar.SetActive(false);
            p_fabrika.SetActive(false);
            p_fabrika_acilis.SetActive(false);
            p_uretim.SetActive(false);
            p_uretim_panel.SetActive(false);
            p_banka.SetActive(false);
            p_banka_genel.SetActive(false);
            p_sol.SetActive(false);
            button_sol_ac_kapa.SetActive(false);
            button_birlik_kur.SetActive(false);
            button_maden.SetActive(false);
            p_ust.SetActive(false);
            panel_diplomasi_puanlari.SetActive(false);
            p_editor.SetActive(true);
            // Runs after p_editor has been activated, so Editor_Acildi is called with the editor
            // panel already active.
            gameEditor.instance.Editor_Acildi();


        }
    }
}
