// The game's scenes as the engine would load them: which of the game's components sit on which
// objects ("Main" menu, "Game", "Tutorial"), which start hidden, the links between them and the
// inspector data the code reads. References left out are filled by the engine at build.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TalroDor;
using TalroDor.social;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using WorldMapStrategyKit;

/// <summary>
/// Builds each scene out of plain objects. Obj and Add make objects carrying the game's components,
/// and each builder then fills the fields the game code reads, hides the panels that start closed
/// and hangs handlers on the widgets.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Game and Tutorial share one builder and differ only in its flag.
        EngineHost.RegisterScene("Main", MainMenu);
        EngineHost.RegisterScene("Game", () => Game(false));
        EngineHost.RegisterScene("Tutorial", () => Game(true));
    }

    static GameObject Obj(string name, bool active = true, params Type[] comps)
    {
        var g = new GameObject(name);
        // The components are added before SetActive, so an object built hidden still carries them.
        foreach (Type t in comps) g.AddComponent(t);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// The object takes the type's own name unless another name is given.
    /// </summary>
    static T Add<T>(string name = null, bool active = true) where T : Component =>
        Obj(name ?? typeof(T).Name, active, typeof(T)).GetComponent<T>();

    static void Hidden(Component c, params string[] fields)
    {
        // Each name must be a public instance field that takes a GameObject. It gets a new
        // inactive, empty object of the same name, so the code can show that object later.
        foreach (string f in fields) c.GetType().GetField(f).SetValue(c, Obj(f, false));
    }

    // Widgets whose change calls the handler, as the scene's persistent listeners do.
    static T W<T>(string name, Action a) where T : Selectable
    {
        // Only a Toggle or a Dropdown gets a listener. The new value is dropped, and the handler
        // is called without it.
        var w = Add<T>(name);
        (w as Toggle)?.onValueChanged.AddListener(_ => a());
        (w as Dropdown)?.onValueChanged.AddListener(_ => a());
        return w;
    }

    static Slider S(string name, Action a, float min = 0, float max = 1, bool whole = false)
    {
        var s = Add<Slider>(name);
        // Without a range a slider runs from 0 to 1 with fractional values; the resolution slider,
        // for example, runs from 0.7 to 2.
        s.wholeNumbers = whole;
        s.maxValue = max;
        s.minValue = min;
        s.onValueChanged.AddListener(_ => a());
        return s;
    }

    // The rank tables (banner, xpDegerler): 11 ascending xp limits and a bonus per rank 0..11.
    static void Ranks(Component c)
    {
        // Each bonus array has 12 entries, i times its step: rank 3 gives tahilArti 3000 and
        // petrolArti 300, and rank 11 gives baslamaParaYuzde 55. The fields are found by name, so
        // both banner and xpDegerler need them public.
        c.GetType().GetField("limitBanner").SetValue(c, new[] { 100, 300, 600, 1000, 1500, 2200, 3000, 4000, 5500, 7500, 10000 });
        foreach (var (f, step) in new[] { ("baslamaParaYuzde", 5), ("atombombasi", 1), ("orduyaEtkiYuzdesi", 2), ("gelireEtkiYuzdesi", 2), ("tahilArti", 1000), ("petrolArti", 100) })
            c.GetType().GetField(f).SetValue(c, Enumerable.Range(0, 12).Select(i => i * step).ToArray());
    }

    static void MainMenu()
    {
        Obj("Main Camera", true, typeof(AudioSource), typeof(MusicPlayer));
        // The Scripts object carries quality, Reklam, share and OpenMoreGames, and Reklam's two
        // result objects start hidden.
        Hidden(Obj("Scripts", true, typeof(quality), typeof(Reklam), typeof(share), typeof(OpenMoreGames)).GetComponent<Reklam>(), "basarili", "basarisiz");
        var b = Add<banner>();
        Ranks(b);
        b.banners = new GameObject[12];
        b.bannerss = new GameObject[12];
        var fl = Add<flags>("p_flags", false);
        // Each of the ten flag toggles calls Toggle_Changed with its own index, so flag3 calls
        // Toggle_Changed(3). The flags panel itself starts hidden.
        fl.toggles = Enumerable.Range(0, 10).Select(i => W<Toggle>("flag" + i, () => fl.Toggle_Changed(i))).ToArray();
        fl.aktif_et_toggle = W<Toggle>("aktif_et_toggle", fl.Flagi_Aktiflestir);
        var m = Add<Menu>();
        // The menu's p_flags is the hidden flags panel built above.
        m.p_flags = fl.gameObject;
        // The menu opens on p_anaMenu; the other panels open from its buttons.
        foreach (string p in new[] { "p_scenes", "p_Language", "p_Settings", "p_about", "p_banner", "whatisBanner" })
            typeof(Menu).GetField(p).SetValue(m, Obj(p, false));
        // The music, autosave, sandbox and own name toggles are on in the scene, as a Unity Toggle is.
        GameObject T(string n, Action a, bool on = false)
        {
            var t = Add<Toggle>(n);
            // isOn is set before the listener is added, so the starting state calls no handler.
            t.isOn = on;
            t.onValueChanged.AddListener(_ => a());
            return t.gameObject;
        }
        m.toggleButton = T("toggleButton", m.MusicChange, true);
        m.toggleButton_auto = T("toggleButton_auto", m.AutoSaveChange, true);
        m.toggleButton_sandbox = T("toggleButton_sandbox", m.SandboxChange, true);
        m.toggleButton_ulkeadi = T("toggleButton_ulkeadi", m.UlkeAdiManuelChange, true);
        m.toggleButtonS1 = T("toggleButtonS1", m.Scene_Bir_Secildi);
        m.toggleButtonS2 = T("toggleButtonS2", m.Scene_Iki_Secildi);
        m.toggleButtonS3 = T("toggleButtonS3", m.Scene_Uc_Secildi);
        m.toggleButtonS4 = T("toggleButtonS4", m.Scene_Dort_Secildi);
        m.toggleButtonS5 = T("toggleButtonS5", m.Scene_Bes_Secildi);
        m.toggleButtonSC = T("toggleButtonSC", m.CustomSenaryoChange);
        m.toggleButtonAutoKalite = T("toggleButtonAutoKalite", m.Auto_Kalite_Degisti);
        m.toggleButtonLowKaliteDevice = T("toggleButtonLowKaliteDevice", m.Low_Kalite_Device_Degisti);
        m.toggleButtonNone = T("toggleButtonNone", m.None_Secildi);
        m.toggleButtonKapitalist = T("toggleButtonKapitalist", m.Kapitalist_Secildi);
        m.toggleButtonAskeri = T("toggleButtonAskeri", m.Askeri_Secildi);
        m.toggleButtonCiftci = T("toggleButtonCiftci", m.Ciftci_Secildi);
        m.toggleButtonRenk = T("toggleButtonRenk", m.Renk_Secildi);
        m.toggleButtonBayrak = T("toggleButtonBayrak", m.Bayrak_Secildi);
        m.toggleButtonBayrakMe = T("toggleButtonBayrakMe", m.BayrakMe_Secildi);
        m.toggleButtonYok = T("toggleButtonYok", m.Yok_Secildi);
        // Both sliders take whole numbers only: the text colour slider has just 0 and 1, and the
        // custom scenario slider runs from 1 to 10.
        m.slider_text_color = S("slider_text_color", m.slider_textColor_change, 0, 1, true);
        m.customSceneSlider = S("customSceneSlider", m.CustomSenaryoSliderKontrol, 1, 10, true);
        m.ulkeAdi = Add<InputField>("ulkeAdi");
        // The handler hangs on onEndEdit, the event that the host's set fires for an InputField.
        m.ulkeAdi.onEndEdit.AddListener(_ => m.Ulke_Adi_Degisti());
        // The leaderboard component gets the id from GPGSIds.leaderboard_best_players.
        Add<LeaderboardInit>().SetLEADERBORDIDS(new LEADERBOARDIDS { LEADERBOARDID = GPGSIds.leaderboard_best_players });
        Obj("PostScore", true, typeof(Button), typeof(PostScore));
        Obj("OpenLeaderboard", true, typeof(Button), typeof(OpenLeaderboard));
        Obj("SetText", true, typeof(Text), typeof(SetText));
    }

    // The 14 unions: name|scenario|candidate nations (the first three are the members).
    static readonly string[] Unions =
    {
        "Nordic Union|Avrupa|Denmark;Iceland;Estonia;Finland;Sweden;Norway",
        "Benelux Union|Avrupa|Belgium;Netherlands;Germany;France;Denmark",
        "Iberian Union|Avrupa|Spain;Portugal;Italy;France",
        "Balkan Union|Avrupa|Greece;Bulgaria;Albania;Macedonia;Republic of Serbia",
        "Central Union|Avrupa|Austria;Hungary;Czech Republic;Slovakia;Slovenia;Poland",
        "Adriatic Union|Avrupa|Croatia;Bosnia and Herzegovina;Kosovo;Slovenia;Montenegro",
        "Eastern Union|Avrupa|Ukraine;Belarus;Moldova;Romania;Poland",
        "Western Union|Avrupa|United Kingdom;Ireland;France;Iceland;Portugal",
        "Maghreb Union|Afrika|Morocco;Algeria;Tunisia;Libya;Egypt",
        "West African Union|Afrika|Nigeria;Ghana;Senegal;Mali;Niger",
        "East African Union|Afrika|Kenya;Ethiopia;United Republic of Tanzania;Uganda;Somalia",
        "Southern African Union|Afrika|South Africa;Namibia;Botswana;Zimbabwe;Mozambique",
        "North American Union|Amerika|Canada;Mexico;Cuba;Guatemala;Honduras",
        "South American Union|Amerika|Argentina;Chile;Peru;Colombia;Venezuela",
    };

    // Objects that several scripts show and hide under other field names (first name = object).
    // An object the scene makes is put into every field of its own name.
    static readonly string[] Hud =
    {
        "p_fly flytoMyCountry", "p_sinir panel_sınır panelSinir", "p_nufus panel_nufus panelNufus",
        "p_diplomacy panel_diplomacy panel_diplomasi", "panel_ordu p_ordu p_army", "panel_bolge_bilgi p_bolge_bilgi p_bolgeBilgi",
        "p_skor p_skorlar panel_puanlar", "panel_ittifak p_ittifak", "p_sirayla_oynat p_siraylaOynat p_siraylaoynat panel_sirayla_oynat",
        "p_o_memnuniyet p_orduMemnuniyet", "p_h_memnuniyet p_halkMemnuniyet", "p_hibe p_hibelerim", "panel_saldir p_attack",
        "button_birlik_kur p_birlikButon", "panel_bolge_bilgi_kendim p_kendiBolgeBilgim", "p_toplu_bilgi p_genel_bilgiler",
        "panel_oyun_skorlari p_oyun_skor", "p_sabotaj p_sabotaj_yap", "textload load_Button",
        "p_pause", "p_nuclear", "p_nuclearUp", "p_ust", "p_oyunBil", "p_haber", "button_sol_ac_kapa", "p_uretim", "p_fabrika",
        "p_banka", "p_ayarlar", "p_uretim_panel", "p_banka_genel", "p_bonus", "panel_ordu_destek", "panel_nufus_bilgi",
        "p_loading", "flytoCountry", "button_maden", "button_diplomasi_puanlari", "up", "down", "panel_duraklama",
        "p_casus_gonder", "p_bonus_al", "p_uretim_tab", "p_tahil", "p_tahil_satinAl", "p_tahil_sat", "p_petrol",
        "p_petrol_satinAl", "p_petrol_sat", "nukleer_sayisi_text", "halk_memnuniyet_text", "ordu_memnuniyet_text",
    };

    /// <summary>
    /// With tut set, the tutorial panel is added and Tiklamaa's p_tutorial is left for the closing
    /// fill loop. Every object made through H is recorded in hud by name. The final loop fills each
    /// still-empty public field of the game's components whose name is a hud key, or appears in a
    /// Hud line, with the object of that key, making the object if needed.
    /// </summary>
    static void Game(bool tut)
    {
        // Keyed by object name; a second H call with the same name replaces the entry.
        var hud = new Dictionary<string, GameObject>();
        GameObject H(string name, bool active, params Type[] comps) => hud[name] = Obj(name, active, comps);
        // Panels start hidden unless they are asked to show.
        T Panel<T>(string name, bool active = false) where T : Component => H(name, active, typeof(T)).GetComponent<T>();

        var cam = Obj("Main Camera", true, typeof(AudioSource), typeof(PostProcessingBehaviour), typeof(MusicPlayer), typeof(Siralama));
        Obj("Harita", true, typeof(WMSK));
        foreach (string n in new[] { "SesAlma", "Demo", "FuzeSes", "ExplosionSes" }) Obj(n, true, typeof(AudioSource));
        var uluslar = Obj("uluslar");
        // Each union gets an object named and tagged "Birlik", its index in Unions as id, its
        // candidates from the third part and the first three candidates as members. "Iberian
        // Union|Avrupa|Spain;Portugal;Italy;France" gives id 2, scene Avrupa, and members Spain,
        // Portugal and Italy. ToArray builds all the unions at once.
        var unions = Unions.Select((u, i) =>
        {
            string[] p = u.Split('|');
            var b = Add<Birlik>(p[0]);
            b.gameObject.tag = "Birlik";
            b.birlik_adi = p[0];
            b.birlik_scene = p[1];
            b.birlik_id = i;
            b.olabilecek_ulkeler = p[2].Split(';');
            b.birlik_uyeleri = b.olabilecek_ulkeler.Take(3).ToArray();
            return b;
        }).ToArray();
        // One dropdown with no listener is shared by ulus_secim and OyunBaslangic.
        var dropdown = Add<Dropdown>("dropdown").gameObject;

        // Buttons whose Button the code greys out.
        foreach (string n in new[] { "p_fly", "p_pause", "p_sirayla_oynat", "textload" }) H(n, n == "textload", typeof(Button));
        // p_money shows from the start, and its child money1 carries the Text that is handed to
        // panelOrduBilgi below.
        var money = Panel<panelMoney>("p_money", true);
        Obj("money0").transform.parent = money.transform;
        var topMoney = Obj("money1", true, typeof(Text));
        topMoney.transform.parent = money.transform;
        Panel<year>("p_year", true);
        var destek = Panel<panelDestek>("panel_destek");
        // Each array gets sixteen empty slots, and the six unit sliders keep the default 0 to 1
        // range.
        destek.pan = new GameObject[16];
        destek.img = new Image[16];
        destek.txt = new Text[16];
        destek.slider_piyade_sayisi_belirle = S("destek_piyade", destek.slider_piyade_sayisi_change);
        destek.slider_tank_sayisi_belirle = S("destek_tank", destek.slider_tank_sayisi_change);
        destek.slider_fuzeAtar_sayisi_belirle = S("destek_fuzeAtar", destek.slider_fuzeAtar_sayisi_change);
        destek.slider_helikopter_sayisi_belirle = S("destek_helikopter", destek.slider_helikopter_sayisi_change);
        destek.slider_jet_sayisi_belirle = S("destek_jet", destek.slider_jet_sayisi_change);
        destek.slider_tasimaGemisi_sayisi_belirle = S("destek_tasimaGemisi", destek.slider_tasimaGemisi_sayisi_change);
        // The balance shows in the top bar as well.
        Panel<panelOrduBilgi>("panel_ordu_bilgi").ulus_money = topMoney.GetComponent<Text>();
        var upgrade = Panel<panelUpgrade>("p_upgrade");
        upgrade.p_upgrade = upgrade.gameObject;
        upgrade.sivilAktiflik = W<Toggle>("sivilAktiflik", upgrade.sivilAktiflik_Change);
        Panel<panelIliskiDurumu>("panel_iliski");
        // The successful and failed spy result objects start hidden in both spy result panels.
        Hidden(Panel<CasusSonuc>("panel_casus_sonuc"), "basarili", "basarisiz");
        Hidden(Panel<casusSonuclariKaynak>("panel_casus_sonuc_resource"), "basarili_kaynak", "basarisiz_kaynak");
        // The offer rows' icons and buttons show only for an offer, as after Temizle.
        Panel<diplomasiCevapla>("p_my_diplomasi_cevap").panels = Enumerable.Range(0, 6).Select(i =>
        {
            var row = Obj("offer" + i);
            // Child k of row i is named "offer<i>.<k>". Only child 2, such as "offer0.2", is
            // active and holds a Text.
            for (int k = 0; k < 5; k++) Obj("offer" + i + "." + k, k == 2, k == 2 ? new[] { typeof(Text) } : new Type[0]).transform.parent = row.transform;
            return row;
        }).ToArray();
        var cagri = Panel<savasaCagri>("p_savasaCagri");
        cagri.targets = new Text[4];
        cagri.moneys = new Text[4];
        cagri.grains = new Text[4];
        cagri.petrols = new Text[4];
        cagri.buttons = new GameObject[4];
        Panel<dusmanlaBaris>("p_dusmanlaBaris");
        Panel<madenler>("p_madenler");
        Panel<bankaceza>("p_banka_ceza");
        Panel<gameEditor>("p_editor");
        Panel<panelsol>("p_sol");
        Panel<mydiplomasiRenk>("p_my_diplomasi");
        Panel<panelNews>("p_news").sonuc_ = new GameObject[100];
        var oyunBilgi = Panel<panelOyunBilgi>("p_oyunBilgi");
        var hibe = Panel<benimHibelerim>("p_hibeleri_topla");
        hibe.mesaj_countries = new GameObject[10];
        hibe.mesaj_say = new GameObject[10];
        hibe.mesaj_iyi = new GameObject[10];
        hibe.mesaj_orta = new GameObject[10];
        hibe.mesaj_kotu = new GameObject[10];
        Panel<Scroll>("panel_oyun_skorlari");
        var pb = Panel<panelBirlik>("p_Birlik");
        pb.t_uye = new Text[3];
        pb.t_uyeBolge = new Text[3];
        pb.t_uyeMoney = new Text[3];
        // The union panel's two dropdowns call their handlers on change, and the panel keeps their
        // GameObjects.
        pb.dropdown = W<Dropdown>("birlik_dropdown", pb.Dropdown_Degisti_Savas_Teklifi).gameObject;
        pb.dropdownAttack = W<Dropdown>("birlik_dropdownAttack", pb.Dropdown_Degisti_Savas_Teklifi2).gameObject;
        var bs = Panel<birlikSecim>("p_birlik");
        // The union objects keep their Unions order, so an index here equals that union's
        // birlik_id. SaveManager gets the same Birlik array below.
        bs.birlikler = unions.Select(u => u.gameObject).ToArray();
        bs.birlikObjs = new GameObject[14];
        bs.birlikAdlari = new Text[14];
        // Ten edit toggles, each passing its own index to Edit_Toggle_Degisti.
        bs.togs = Enumerable.Range(0, 10).Select(i => W<Toggle>("birlik_tog" + i, () => bs.Edit_Toggle_Degisti(i))).ToArray();
        bs.texts = new Text[10];
        Hidden(bs, "p_birlikEdit");
        if (tut)
        {
            // The tutorial's eight steps, of which the first shows when it opens.
            var t = Panel<tutorial>("p_tutorial");
            for (int i = 1; i <= 8; i++)
            {
                var p = Obj("panel_" + i, i == 1);
                p.transform.parent = t.transform;
                // The fields panel_1 to panel_8 are set by reflection, so tutorial must declare
                // them public.
                typeof(tutorial).GetField("panel_" + i).SetValue(t, p);
            }
        }

        var us = Add<ulus_secim>();
        us.dropdown = dropdown;
        us.uluslar = uluslar;
        us.Kamera = cam;
        us.oyun_yukleniyor = Obj("oyun_yukleniyor", false);
        us.toggle_birlik = W<Toggle>("toggle_birlik", us.Birlik_Toggle_Change).gameObject;
        // The nation screen's widgets hide with it.
        foreach (GameObject g in new[] { dropdown, us.oyun_yukleniyor, us.toggle_birlik }) g.transform.parent = us.transform;
        Add<OyunBaslangic>().dropdown = dropdown;
        // Thirteen game classes, each on an active object named after its type. The Hidden calls
        // below find two of them again through EngineHost.Components.
        foreach (Type t in new[] { typeof(Tercihler), typeof(Haberler), typeof(Hibeler), typeof(GelenDiplomasiler), typeof(Ateskesler),
            typeof(memnuniyet), typeof(Elmas), typeof(nuclear), typeof(okScript), typeof(fiyatlar), typeof(Reklam2),
            typeof(sabotaj), typeof(panelSaldiriSonuc) })
            Obj(t.Name, true, t);
        // xpDegerler gets the same rank tables as the menu's banner.
        Ranks(Add<xpDegerler>());
        Add<silahFabrikasi>();
        var bo = Add<panelBonus>();
        // Nine, seven and six result slots for the three bonus results.
        bo.result1_image = new Image[9];
        bo.result1_text = new Text[9];
        bo.result2_image = new Image[7];
        bo.result2_text = new Text[7];
        bo.result3_image = new Image[6];
        bo.result3_text = new Text[6];
        var gb = Add<genelbilgiler>();
        gb.muttefikler = new GameObject[10];
        gb.t_muttefikler = new Text[10];
        // genelbilgiler keeps the Dropdown itself, while tahil and petrol keep its GameObject.
        gb.dropdown = W<Dropdown>("genel_dropdown", gb.Secim_Degisti);
        var th = Add<tahil>();
        th.dropdown = W<Dropdown>("tahil_dropdown", th.Dropdown_Degisti).gameObject;
        var pt = Add<petrol>();
        pt.dropdown = W<Dropdown>("petrol_dropdown", pt.Dropdown_Degisti).gameObject;
        var bk = Add<banka>();
        bk.slider_borc_miktari_belirle = S("slider_borc_miktari_belirle", bk.slider_borc_miktari_change);
        var fb = Add<fabrika>();
        // Made through H, so the object is recorded in hud.
        fb.p_fabrika_acilis = H("p_fabrika_acilis", false);
        var pa = Add<panelAttack>();
        pa.pan = new GameObject[16];
        pa.img = new Image[16];
        pa.txt = new Text[16];
        pa.slider_piyade_sayisi_belirle = S("attack_piyade", pa.slider_piyade_sayisi_change);
        pa.slider_tank_sayisi_belirle = S("attack_tank", pa.slider_tank_sayisi_change);
        pa.slider_fuzeAtar_sayisi_belirle = S("attack_fuzeAtar", pa.slider_fuzeAtar_sayisi_change);
        pa.slider_helikopter_sayisi_belirle = S("attack_helikopter", pa.slider_helikopter_sayisi_change);
        pa.slider_jet_sayisi_belirle = S("attack_jet", pa.slider_jet_sayisi_change);
        pa.slider_tasimaGemisi_sayisi_belirle = S("attack_tasimaGemisi", pa.slider_tasimaGemisi_sayisi_change);
        pa.slider_ucakGemisi_sayisi_belirle = S("attack_ucakGemisi", pa.slider_ucakGemisi_sayisi_change);
        pa.slider_nakliyeUcagi_sayisi_belirle = S("attack_nakliyeUcagi", pa.slider_nakliyeUcagi_sayisi_change);
        pa.nucleer_toggle = W<Toggle>("nucleer_toggle", pa.nucleer_toggle_changed);
        pa.nucleer_toggle_denizalti = W<Toggle>("nucleer_toggle_denizalti", pa.nucleer_toggle_denizalti_changed);
        Hidden(pa, "panel_important", "yetersiz_p_t", "p_askerSec");
        Add<CountrySelector>();
        Add<panelControl>();
        var tk = Add<Tiklamaa>();
        tk.toggleButton = W<Toggle>("toggleButton", tk.MusicChange).gameObject;
        tk.hibe_slider = S("hibe_slider", tk.HibeChange);
        tk.altin_slider = S("altin_slider", tk.AltinChange);
        tk.altin_slider_demir = S("altin_slider_demir", tk.DemirChange);
        tk.altin_slider_bakir = S("altin_slider_bakir", tk.BakirChange);
        tk.altin_slider_elmas = S("altin_slider_elmas", tk.ElmasChange);
        var sm = Add<SaveManager>();
        sm.birlikler = unions;
        // Messages and result banners show only when the code shows them.
        Hidden(sm, "p_autosave", "load_text", "save_text_");
        // First throws if no such component exists; both components were made by the loop above.
        Hidden(EngineHost.Components(typeof(panelSaldiriSonuc)).First(), "panel_hersey", "basarili", "basarisiz", "basarili_ama");
        Hidden(EngineHost.Components(typeof(Reklam2)).First(), "basarili");
        // Popups, sub-pages and results show only when the code opens them, as after their Close.
        Hidden(tk, "p_h_memnuniyet_bilgi", "p_o_memnuniyet_bilgi", "p_hibe_yap", "p_altin_yap", "p_Bagimsizlik", "iliski_kotulesiyor");
        // In the tutorial this field stays empty here, so the fill loop gives it the p_tutorial
        // panel built above, which is already in hud.
        if (!tut) Hidden(tk, "p_tutorial");
        Hidden(gb, "yes", "no");
        Hidden(destek, "p_askerSec", "panel_important", "p_muttefikten_destek");
        Hidden(hibe, "p_messages", "p_hibeler");
        Hidden(bo, "imageLoad1", "imageLoad2", "imageLoad3", "result1", "result2", "result3", "imageLoad1_1", "imageLoad2_2");
        Hidden(fb, "p_fabrika_kurma", "p_fabrika_tab", "p_envanter", "p_upgrade", "p_sell");
        Hidden(oyunBilgi, "p_asker", "p_ekonomi", "p_nukleer", "p_bonus", "p_baris", "p_adimigec");
        // Resolution shares its camera with ulus_secim.
        var rs = Add<Resolution>();
        rs.Kamera = cam;
        rs.muzik = new AudioClip[4];
        rs.profiles = new PostProcessingProfile[11];
        rs.toggleSuGO = W<Toggle>("toggleSuGO", rs.Su_Change).gameObject;
        rs.toggleBulutGO = W<Toggle>("toggleBulutGO", rs.Bulut_Degisti).gameObject;
        rs.toggleYukseklikGO = W<Toggle>("toggleYukseklikGO", rs.Yukseklik_Degisti).gameObject;
        rs.dropdown = W<Dropdown>("profiles_dropdown", rs.DropdownChange);
        // All four sliders take fractional values: resolution runs from 0.7 to 2, touch and zoom
        // sensitivity from 0.15 to 0.45, and touchscreen sensitivity from 3 to 15.
        rs.slider_resolution_sayisi_belirle = S("slider_resolution", rs.slider_resolution_sayisi_change, 0.7f, 2);
        rs.slider_touchsensitivity_sayisi_belirle = S("slider_touchsensitivity", rs.slider_touchsensitivity_sayisi_change, 0.15f, 0.45f);
        rs.slider_touchscreensensitivity_sayisi_belirle = S("slider_touchscreensensitivity", rs.slider_touchscreensensitivity_sayisi_change, 3, 15);
        rs.slider_zoomsensitivity_sayisi_belirle = S("slider_zoomsensitivity", rs.slider_zoomsensitivity_sayisi_change, 0.15f, 0.45f);
        Obj("OzelliklerGenel", true, typeof(ColorPicker), typeof(OzelliklerGenel));
        Obj("ReloadScene", true, typeof(Button), typeof(ReloadScene));

        // The shared objects (the own tabs of madenler, fabrika, panelUpgrade and panelOyunBilgi
        // bear HUD names).
        foreach (var c in EngineHost.Components(typeof(MonoBehaviour)).Where(c => c.GetType().Assembly == typeof(Menu).Assembly
            && !(c is madenler || c is fabrika || c is panelUpgrade || c is panelOyunBilgi)).ToList())
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // A field name that is itself a hud key wins. Otherwise the first Hud line holding
                // the name gives its first word as key, so panelSinir and panel_sınır both resolve
                // to p_sinir.
                string key = hud.ContainsKey(f.Name) ? f.Name : Hud.FirstOrDefault(l => l.Split(' ').Contains(f.Name))?.Split(' ')[0];
                // A field set anywhere above keeps its value.
                if (key == null || f.GetValue(c) != null) continue;
                // A field of a component type gets an active object carrying that component, while
                // a GameObject field gets an inactive, empty object. Whichever field asks first
                // makes the object, and later fields with the same key share it.
                bool comp = f.FieldType != typeof(GameObject);
                if (!hud.TryGetValue(key, out var g)) g = H(key, comp, comp ? new[] { f.FieldType } : new Type[0]);
                f.SetValue(c, comp ? g.GetComponent(f.FieldType) : g);
            }
        // The upgrade panel's warhead count on the main screen.
        upgrade.nukleer_sayisi_text_anaSayfa = hud["nukleer_sayisi_text"].GetComponent<Text>();
    }
}
