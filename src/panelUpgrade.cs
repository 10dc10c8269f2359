/*
 * Shows and buys upgrades for the map region whose country index is stored under the PlayerPrefs
 * key "SonBolgem". Each Tab_ method shows one of four sub-panels and finds the region's bolge
 * component through the GameObject named after that WMSK country. It caches the region's levels
 * and its nation's money in fields, then calls a helper that writes the labels and sets each
 * upgrade button interactable only when the level is below its cap and the cost is affordable.
 * Each Up_ handler deducts a cost, raises one level, calls the memnuniyet and region check hooks,
 * and re-runs its tab to redraw. The nuclear tab runs a separate ten-step price ladder, and the
 * remaining methods place coloured star sprites at random cities of regions that have buildings.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;
/// <summary>
/// Start must run before any Tab_ call because it assigns map and the costs. A Tab_ call must run
/// before any Up_ handler because the handlers act on the upBolge it resolves.
/// </summary>
public class panelUpgrade : MonoBehaviour {

	/// <summary>
	/// Set in Awake by the first instance only; any later instance leaves it pointing at the first.
	/// </summary>
	public static panelUpgrade instance;
	WMSK map;
	public GameObject p_upgrade;
	public GameObject p_ordu, p_ekonomi,p_nukleer,p_sivil;
	public GameObject merkezler;
	/// <summary>
	/// Country index read from PlayerPrefs "SonBolgem" on every Tab_ call, so the panel always
	/// follows the most recently stored region.
	/// </summary>
	int sonBolgeId;
	/// <summary>
	/// Region resolved by the last Tab_ call; every Up_ handler and both BilgileriGetir helpers
	/// read its components.
	/// </summary>
	bolge upBolge;
	/// <summary>
	/// Money snapshot used for the button affordability checks; Tab_ calls and Up_ handlers refresh
	/// it after each purchase.
	/// </summary>
	int uluspara;
	public Text EgitimMerkeziMevcutLevel,TatbikatMerkeziMevcutLevel,SavunmaSanayiMevcutLevel,TicaretMerkeziMevcutLevel,YeraltiKaynaklariMevcutLevel,EnerjisantraliMevcutLevel,TarimMevcutLevel,GidaMevcutLevel,SaglikMevcutLevel,UyduMevcutLevel,ArgeMevcutLevel,CasusMevcutLevel,AntiCasusMevcutLevel,SivilMevcutLevel;
	public Text Ordu_Toplam_Etki, Ekonomi_Toplam_Etki, MoneyText;
	/// <summary>
	/// Level cache filled by the Tab_ methods and shown by the helpers; changing a cached value
	/// does not change the region's components.
	/// </summary>
	int EgitimMML,TatbikatMML,SavunmaSML,TicaretMML,YeratliKML,EnerjiSML,TarimML,GidaML,SaglikML,UyduML,ArgeML,CasusML,AntiCasusML,SivilML;
	public Button  upgradeEgitimM,upgradeTatbikatM,upgradeSavunmaS,upgradeTicaretM,upgradeYeraltiK,upgradeEnerjiS,upgradeTarim,upgradeGida,upgradeSaglik,upgradeUydu,upgradeArge,upgradeCasus,upgradeAntiCasus,upgradeSivil;
	/// <summary>
	/// Costs are copied once in Start from fiyatlar into these int fields, so later changes to
	/// fiyatlar do not reach them.
	/// </summary>
	int Maliyet_EgitimM,Maliyet_TatbikatM,Maliyet_SavunmaS,Maliyet_TicaretM,Maliyet_YeraltiK,Maliyet_EnerjiS,Maliyet_Tarim,Maliyet_Gida,Maliyet_Saglik,Maliyet_Uydu,Maliyet_Arge,Maliyet_Casus,Maliyet_AntiCasus,Maliyet_Sivil;
	/// <summary>
	/// maxLevel (10) caps the regular upgrades and maxLevelCasus (200) caps CasusML and
	/// AntiCasusML. EkonomiTE and OrduTE hold the last computed totals.
	/// </summary>
	int EkonomiTE,OrduTE,maxLevel,maxLevelCasus;

	/// <summary>
	/// Current step of the nuclear ladder, used directly as an index into fiyat, so only 0 to 9 are
	/// valid.
	/// </summary>
	public int bulundugu_level;
	/// <summary>
	/// Price of each nuclear step, indexed by bulundugu_level. For example, step 3 costs fiyat[3] =
	/// 200000.
	/// </summary>
	public int [] fiyat = { 50000,100000,150000,200000,250000,300000,350000,400000,450000,500000 };
	public int maxLev = 10;
	/// <summary>
	/// Money snapshot for the nuclear tab and Level_Atla, kept apart from uluspara.
	/// </summary>
	int playerPara;
	public Text level_text;
	public Text fiyat_text;
	public Text nukleer_sayisi_text;
	public Text nukleer_sayisi_text_anaSayfa;
	public Button up_;

	/// <summary>
	/// Derived in SivilBilgileriGetir as SivilML times 5000.
	/// </summary>
	int levelBasiAsker;
	public Text t_levelBasiAsker;
	public Text t_sivilMaliyet;
	public Toggle sivilAktiflik;

	void Awake(){
		// Keeps the first registered panel so later copies do not replace the static reference.
		if (instance == null) {
			instance = this;
		}
	}
	// Use this for initialization
	void Start () {
		// Every Tab_ method indexes map.countries, so this must be assigned before any tab opens.
		map = WMSK.instance;
		// All four sub-panels start hidden until a Tab_ method opens one.
		p_ordu.SetActive (false);
		p_ekonomi.SetActive (false);
		p_nukleer.SetActive (false);
		p_sivil.SetActive (false);
		maxLevel = 10;
		maxLevelCasus = 200;
		// The initial money label uses the player's own nation, while the Tab_ methods later show
		// the money of the nation that owns the region.
		MoneyText.text = "$ " + Tercihler.Kendi_ulusum.ulus_money.ToString ().formatStringWithDot ();

		// These costs stay fixed for the panel's lifetime and do not grow with level, unlike the
		// nuclear ladder.
		Maliyet_EgitimM = fiyatlar.fiyat_egitim_merkezi;
		Maliyet_TatbikatM = fiyatlar.fiyat_tatbikat_merkezi;
		Maliyet_SavunmaS = fiyatlar.fiyat_savunma_sanayi;
		Maliyet_TicaretM = fiyatlar.fiyat_ticaret_merkezi;
		Maliyet_YeraltiK = fiyatlar.fiyat_yeralti_kaynagi;
		Maliyet_EnerjiS = fiyatlar.fiyat_enerji_santrali;
		Maliyet_Tarim = fiyatlar.fiyat_tarim;
		Maliyet_Gida = fiyatlar.fiyat_gida;
		Maliyet_Saglik = fiyatlar.fiyat_saglik;
		Maliyet_Uydu = fiyatlar.fiyat_uydu;
		Maliyet_Arge = fiyatlar.fiyat_arge;
		Maliyet_Casus = fiyatlar.fiyat_casus;
		Maliyet_AntiCasus = fiyatlar.fiyat_anticasus;
		Maliyet_Sivil = fiyatlar.fiyat_sivil;

		// When the key is missing it is created with 1, so the first SivilBilgileriGetir shows the
		// toggle switched on.
		if (PlayerPrefs.HasKey ("sivilAktif")) {
			if (PlayerPrefs.GetInt ("sivilAktif") == 1) { 
			} else { 
			}

		} else {
			PlayerPrefs.SetInt ("sivilAktif", 1);
		}

	}
	public void Tab_Ordu(){
		p_ordu.SetActive (true);
		p_ekonomi.SetActive (false);
		p_nukleer.SetActive (false);
		p_sivil.SetActive (false);
		// The region must be stored in PlayerPrefs before the tab opens, or GetInt falls back to 0
		// and the first country is used.
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		// A scene GameObject named exactly like the WMSK country, carrying a bolge component, must
		// exist. Otherwise Find returns null and the GetComponent call fails.
		upBolge = GameObject.Find (map.countries [sonBolgeId].name).GetComponent<bolge>();
		// Money is read from the nation that owns the region, but the Up_ handlers deduct from
		// Tercihler.Kendi_ulusum.
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		// These five levels are per region and are read from the region's orduGelistirme
		// component.
		EgitimMML = upBolge.GetComponent<orduGelistirme> ().bolgenin_egitim_merkezi_level;
		TatbikatMML = upBolge.GetComponent<orduGelistirme> ().bolgenin_tatbikat_merkezi_level;
		SavunmaSML = upBolge.GetComponent<orduGelistirme> ().bolgenin_savunma_sanayi_level;
		UyduML = upBolge.GetComponent<orduGelistirme> ().bolgenin_uydu_level;
		ArgeML = upBolge.GetComponent<orduGelistirme> ().bolgenin_arge_level;
		// The two casus levels are nation-wide and come from Tercihler.Kendi_ulusum, so they stay
		// the same whichever region is open.
		CasusML = Tercihler.Kendi_ulusum.ulusun_casus_level;
		AntiCasusML = Tercihler.Kendi_ulusum.ulusun_anticasus_level;
		// The helper uses the fields set above and must run after them.
		OrduBilgileriGetir ();
	}
	public void Tab_Ekonomi(){
		p_ordu.SetActive (false);
		p_ekonomi.SetActive (true);
		p_nukleer.SetActive (false);
		p_sivil.SetActive (false);
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		upBolge = GameObject.Find (map.countries [sonBolgeId].name).GetComponent<bolge>();
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		// The six economy levels are per region and come from the ekonomiGelistirme component.
		TicaretMML = upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_ticaret_merkezi_level;
		YeratliKML = upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_yeralti_kaynagi_level;
		EnerjiSML = upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_enerji_santrali_level;
		TarimML = upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_tarim_level;
		GidaML = upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_gida_level;
		SaglikML = upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_saglik_level;
		// Runs after the caches are filled so the totals and buttons match the current region.
		EkonomiBilgileriGetir ();
	}

	public void Tab_Nukleer(){
		p_ordu.SetActive (false);
		p_ekonomi.SetActive (false);
		p_nukleer.SetActive (true);
		p_sivil.SetActive (false);
		// The button is re-enabled here first, because Level_Atla only ever disables it. The
		// branches below disable it again when the current step is unaffordable.
		up_.interactable = true;
		// The label shows the stored step before the range check below, so an out-of-range value
		// still appears until the tab reopens.
		level_text.text = bulundugu_level.ToString ();
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		upBolge = GameObject.Find (map.countries [sonBolgeId].name).GetComponent<bolge>();
		playerPara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + playerPara.ToString ().formatStringWithDot ();
		// The count shown is always the player's own nation's nuclear count, not the region
		// owner's.
		nukleer_sayisi_text.text =  Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi.ToString ();

		// Each branch from 0 to 9 does the same thing: it shows fiyat[level] and disables the
		// button if playerPara is below it. For example, at step 4 with 240000, the price is
		// 250000, so the button is disabled.
		if (bulundugu_level == 0) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 1) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 2)
		{
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 3)
		{
			fiyat_text.text ="$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 4) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 5) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 6) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 7) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 8) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else if (bulundugu_level == 9) {
			fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
			if (playerPara < fiyat [bulundugu_level]) {
				up_.interactable = false;
			}
		}
		else {
			// A negative or too-large step is reset to 0, but the price label and button are left
			// unchanged during this call.
			bulundugu_level = 0;
		}
	}
	public void Tab_Sivil(){
		p_ordu.SetActive (false);
		p_ekonomi.SetActive (false);
		p_nukleer.SetActive (false);
		p_sivil.SetActive (true);
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		upBolge = GameObject.Find (map.countries [sonBolgeId].name).GetComponent<bolge>();
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		// The civil level lives on the region's orduGelistirme component, alongside the army
		// levels.
		SivilML =upBolge.GetComponent<orduGelistirme> ().bolgenin_sivil_level;
		// Fills the civil labels, button and toggle from the fields set above.
		SivilBilgileriGetir ();
	}
	public void Level_Atla(){
		// Reads the player's own nation's money, so the check below does not rely on the snapshot
		// taken by Tab_Nukleer.
		playerPara= Tercihler.Kendi_ulusum.ulus_money;
		// When the player cannot afford the step, nothing changes and no message is shown.
		if (playerPara >= fiyat [bulundugu_level]) {
			// Steps 0 to 8 just advance. For example, at step 2 with 400000, paying 150000 leaves
			// 250000 at step 3, whose price of 200000 keeps the button usable.
			if (bulundugu_level < 9) {
				Tercihler.Kendi_ulusum.ulus_money -= fiyat [bulundugu_level];
				// Refreshes the shared money display after the deduction and before the local
				// label is rebuilt.
				panelMoney.Parayi_Guncelle ();
				playerPara = Tercihler.Kendi_ulusum.ulus_money;
				MoneyText.text = "$ " + playerPara.ToString ().formatStringWithDot ();
				bulundugu_level++;
				level_text.text = bulundugu_level.ToString ();
				// The next price is read after the increment, so it is the price of the step just
				// reached.
				fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
				if (playerPara < fiyat [bulundugu_level]) {
					up_.interactable = false;
				}
			}
			else if (bulundugu_level >= 9) {
				// Buying step 9 finishes the ladder: the price is paid, the nuclear count rises by
				// one and the step returns to 0. For example, with 500000 at step 9, the money
				// falls to 0, the count rises by one, and the new price of 50000 disables the
				// button.
				Tercihler.Kendi_ulusum.ulus_money -= fiyat [bulundugu_level];
				panelMoney.Parayi_Guncelle ();
				playerPara = Tercihler.Kendi_ulusum.ulus_money;
				MoneyText.text = "$ " + playerPara.ToString ().formatStringWithDot ();
				Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi++;
				nukleer_sayisi_text.text = Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi.ToString ();
				// The reset lets the ladder be bought again from the first price for the next
				// unit.
				bulundugu_level = 0;
				level_text.text = bulundugu_level.ToString ();
				fiyat_text.text = "$ " + fiyat [bulundugu_level].ToString ();
				if (playerPara < fiyat [bulundugu_level]) {
					up_.interactable = false;
				}
			}


		}

	}
	public void Close(){
		// Copies the current nuclear count to the main-screen label before everything is hidden,
		// so it reflects purchases made in this panel.
		nukleer_sayisi_text_anaSayfa.text = Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi.ToString ();
		p_ordu.SetActive (false);
		p_ekonomi.SetActive (false);
		p_nukleer.SetActive (false);
		p_sivil.SetActive (false);
		// Hides the outer panel after the sub-panels so the next opening starts with none visible.
		p_upgrade.SetActive (false);
		// Returns the game mode to Oyun_Modları.Sınır when the panel closes.
		Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
	}

	void OrduBilgileriGetir(){
		// Mevcut Level Bilgileri
		EgitimMerkeziMevcutLevel.text = EgitimMML.ToString ();
		// Writes the cached levels as plain numbers.
		TatbikatMerkeziMevcutLevel.text = TatbikatMML.ToString ();
		SavunmaSanayiMevcutLevel.text = SavunmaSML.ToString ();
		UyduMevcutLevel.text = UyduML.ToString ();
		ArgeMevcutLevel.text = ArgeML.ToString ();
		CasusMevcutLevel.text = CasusML.ToString ();
		AntiCasusMevcutLevel.text = AntiCasusML.ToString ();
		// Etki Bilgileri
		OrduTE =
		upBolge.GetComponent<orduGelistirme> ().bolgenin_em_lb_etki * EgitimMML
		+ upBolge.GetComponent<orduGelistirme> ().bolgenin_tm_lb_etki * TatbikatMML
		+ upBolge.GetComponent<orduGelistirme> ().bolgenin_ss_lb_etki * SavunmaSML
		+ upBolge.GetComponent<orduGelistirme> ().bolgenin_a_lb_etki * ArgeML
		+ upBolge.GetComponent<orduGelistirme> ().bolgenin_u_lb_etki * UyduML;
		// The total is the sum of each of five per-level effects times its level (casus levels
		// excluded), divided by 3 with integer truncation. For example, if every effect is 2 and
		// every level is 1, the sum is 10 and the label shows "% 3".
		OrduTE = OrduTE / 3;
		Ordu_Toplam_Etki.text = "% " + OrduTE;
		// Butonlar
		if (EgitimMML < maxLevel && Maliyet_EgitimM <= uluspara) { upgradeEgitimM.interactable = true; } else { upgradeEgitimM.interactable = false; }
		// Each button becomes usable only when the level is below maxLevel and the fixed cost is
		// at most uluspara. At level 10 the button stays off whatever the money.
		if (TatbikatMML < maxLevel && Maliyet_TatbikatM <= uluspara) { upgradeTatbikatM.interactable = true; } else { upgradeTatbikatM.interactable = false; }
		if (SavunmaSML < maxLevel && Maliyet_SavunmaS <= uluspara) { upgradeSavunmaS.interactable = true; } else { upgradeSavunmaS.interactable = false; }
		if (ArgeML < maxLevel && Maliyet_Arge <= uluspara) { upgradeArge.interactable = true; } else { upgradeArge.interactable = false; }	
		if (UyduML < maxLevel && Maliyet_Uydu <= uluspara) { upgradeUydu.interactable = true; } else { upgradeUydu.interactable = false; }

		// The casus buttons use the much higher cap of 200 and the nation-wide levels.
		if (CasusML < maxLevelCasus && Maliyet_Casus <= uluspara) { upgradeCasus.interactable = true; } else { upgradeCasus.interactable = false; }	
		if (AntiCasusML < maxLevelCasus && Maliyet_AntiCasus <= uluspara) { upgradeAntiCasus.interactable = true; } else { upgradeAntiCasus.interactable = false; }

	}
	void EkonomiBilgileriGetir(){
		// Mevcut Level Bilgileri
		TicaretMerkeziMevcutLevel.text = TicaretMML.ToString ();
		// Fills the six economy labels from the levels cached by Tab_Ekonomi.
		YeraltiKaynaklariMevcutLevel.text = YeratliKML.ToString ();
		EnerjisantraliMevcutLevel.text = EnerjiSML.ToString ();
		TarimMevcutLevel.text = TarimML.ToString ();
		SaglikMevcutLevel.text = SaglikML.ToString ();
		GidaMevcutLevel.text = GidaML.ToString ();
		// Etki Bilgileri
		EkonomiTE = 
			upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_tm_lb_etki * TicaretMML
		+ upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_yak_lb_etki * YeratliKML
		+ upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_es_lb_etki * EnerjiSML
		+ upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_t_lb_etki * TarimML
		+ upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_s_lb_etki * SaglikML
		+ upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_g_lb_etki * GidaML;
		// Unlike the army total, this sum of the six effect-times-level products is shown without
		// division.
		Ekonomi_Toplam_Etki.text = "% " + EkonomiTE;
		// Butonlar
		if (TicaretMML < maxLevel && Maliyet_TicaretM <= uluspara) { upgradeTicaretM.interactable = true; } else { upgradeTicaretM.interactable = false; }
		// The same rule applies as for the army buttons: below maxLevel and affordable, otherwise
		// disabled.
		if (YeratliKML < maxLevel && Maliyet_YeraltiK <= uluspara) { upgradeYeraltiK.interactable = true; } else { upgradeYeraltiK.interactable = false; }
		if (EnerjiSML < maxLevel && Maliyet_EnerjiS <= uluspara) { upgradeEnerjiS.interactable = true; } else { upgradeEnerjiS.interactable = false; }
		if (TarimML < maxLevel && Maliyet_Tarim <= uluspara) { upgradeTarim.interactable = true; } else { upgradeTarim.interactable = false; }
		if (SaglikML < maxLevel && Maliyet_Saglik <= uluspara) { upgradeSaglik.interactable = true; } else { upgradeSaglik.interactable = false; }
		if (GidaML < maxLevel && Maliyet_Gida <= uluspara) { upgradeGida.interactable = true; } else { upgradeGida.interactable = false; }
	}
	void SivilBilgileriGetir(){

		SivilMevcutLevel.text = SivilML.ToString ();
		// The derived figure is the civil level times 5000. For example, level 3 shows 15000.
		levelBasiAsker = SivilML * 5000;
		t_levelBasiAsker.text = levelBasiAsker.ToString().formatStringWithDot();
		t_sivilMaliyet.text = "$ " + Maliyet_Sivil.ToString ().formatStringWithDot();
		// The civil button follows the same cap-and-cost rule as the other regular upgrades.
		if (SivilML < maxLevel && Maliyet_Sivil <= uluspara) { upgradeSivil.interactable = true; } else { upgradeSivil.interactable = false; }
		// The toggle mirrors the stored preference, which Start defaults to 1.
		if (PlayerPrefs.GetInt ("sivilAktif") == 1) { sivilAktiflik.isOn = true; } else { sivilAktiflik.isOn = false; }
	}
	public void sivilAktiflik_Change(){
		// Stores the toggle state as 1 or 0 under "sivilAktif", the same key that
		// SivilBilgileriGetir reads back.
		if (sivilAktiflik.isOn) {
			PlayerPrefs.SetInt ("sivilAktif", 1);
		} else {
			PlayerPrefs.SetInt ("sivilAktif", 0);
		}
	}

	#region Sivil
	public void Up_Sivil_Level(){
		// No affordability or cap check is made here; the button's interactable state, set by
		// SivilBilgileriGetir, is the only guard.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Sivil;
		// The shared money display is refreshed right after the deduction.
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<orduGelistirme> ().bolgenin_sivil_level++;
		// The money is re-read from the region's nation after the purchase so the rebuilt buttons
		// use the new balance.
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_OrduG_Kontrol ();
		// Re-opening the tab re-reads the level and re-evaluates the button, which disables it
		// once the cap or the money runs out.
		Tab_Sivil ();
	}
	#endregion

	#region Ordu
	public void Up_Egitim_Merkezi_Level(){
		// Follows the same sequence as the other Up_ handlers: deduct, refresh, raise the level,
		// re-read the money, run the hooks, redraw the tab.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_EgitimM;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<orduGelistirme> ().bolgenin_egitim_merkezi_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		// Army purchases call Ordu_Iki_Puan_Yukselt, while economy purchases call
		// Halk_Iki_Puan_Yukselt.
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_OrduG_Kontrol ();
		// Tab_Ordu rebuilds every army label and button, not only this one.
		Tab_Ordu ();
	}
	public void Up_Tatbikat_Merkezi_Level(){
		// The deduction comes before the level change, so the money label reflects the new balance
		// when the tab redraws.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_TatbikatM;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<orduGelistirme> ().bolgenin_tatbikat_merkezi_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_OrduG_Kontrol ();
		Tab_Ordu ();
	}
	public void Up_Savunma_Sanayi_Level(){
		// As with every Up_ handler, the level rises by exactly one per call.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_SavunmaS;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<orduGelistirme> ().bolgenin_savunma_sanayi_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_OrduG_Kontrol ();
		Tab_Ordu ();
	}
	public void Up_Arge_Level(){
		// The Arge level feeds the army total through its per-level effect.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Arge;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<orduGelistirme> ().bolgenin_arge_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_OrduG_Kontrol ();
		Tab_Ordu ();
	}
	public void Up_Uydu_Level(){
		// The Uydu level also feeds the army total, so the displayed percentage changes after the
		// redraw.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Uydu;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<orduGelistirme> ().bolgenin_uydu_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_OrduG_Kontrol ();
		Tab_Ordu ();
	}
	public void Up_Casus_Level(){
		// Raises a nation-wide level, so the change shows for every region that opens this tab.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Casus;
		panelMoney.Parayi_Guncelle ();
		Tercihler.Kendi_ulusum.ulusun_casus_level++;
		// Unlike the per-region handlers, this reads the money straight from
		// Tercihler.Kendi_ulusum.
		uluspara = Tercihler.Kendi_ulusum.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		// This handler calls Bolge_EkonomiG_Kontrol, not Bolge_OrduG_Kontrol, even though it
		// redraws the army tab.
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ordu ();
	}
	public void Up_AntiCasus_Level(){
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_AntiCasus;
		panelMoney.Parayi_Guncelle ();
		// Nation-wide like the casus level, and capped at maxLevelCasus by the button rule.
		Tercihler.Kendi_ulusum.ulusun_anticasus_level++;
		uluspara = Tercihler.Kendi_ulusum.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Ordu_Iki_Puan_Yukselt ();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ordu ();
	}


	#endregion
	#region Ekonomi
	public void Up_Ticaret_Merkezi_Level(){
		// Economy handlers change the region's ekonomiGelistirme levels and redraw through
		// Tab_Ekonomi.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_TicaretM;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_ticaret_merkezi_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Halk_Iki_Puan_Yukselt();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ekonomi ();
	}
	public void Up_Yeralti_Kaynagi_Level(){
		// Same sequence as the trade upgrade, applied to the yeralti level.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_YeraltiK;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_yeralti_kaynagi_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Halk_Iki_Puan_Yukselt();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ekonomi ();
	}
	public void Up_Enerji_Santrali_Level(){
		// The enerji level is counted in the economy total but gets no map sprite in
		// Binalari_Kontrol_Et.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_EnerjiS;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_enerji_santrali_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Halk_Iki_Puan_Yukselt();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ekonomi ();
	}
	public void Up_Tarim_Level(){
		// Same economy sequence; the new level feeds EkonomiTE after the redraw.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Tarim;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_tarim_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Halk_Iki_Puan_Yukselt();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ekonomi ();
	}
	public void Up_Saglik_Level(){
		// Same economy sequence, applied to the saglik level.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Saglik;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_saglik_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Halk_Iki_Puan_Yukselt();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ekonomi ();
	}
	public void Up_Gida_Level(){
		// Same economy sequence, applied to the gida level.
		Tercihler.Kendi_ulusum.ulus_money -= Maliyet_Gida;
		panelMoney.Parayi_Guncelle ();
		upBolge.GetComponent<ekonomiGelistirme> ().bolgenin_gida_level++;
		uluspara = upBolge.bolgenin_ulusu.ulus_money;
		MoneyText.text = "$ " + uluspara.ToString ().formatStringWithDot ();
		memnuniyet.instance.Halk_Iki_Puan_Yukselt();
		upBolge.Bolge_EkonomiG_Kontrol ();
		Tab_Ekonomi ();
	}
	#endregion
	#region BinaEklemeler


	void Egitim_Binası_Ekle(){
		// Uses the region stored in PlayerPrefs, while the Ekle2 variants take the region as an
		// argument.
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		List<City> bolgenin_sehirleri = new List<City>();
		Country bolgee =	map.GetCountry (sonBolgeId);
		map.GetCities (bolgee, false,255)
			.ForEach(city => {
				// Copies the country's cities into a list so a random one can be picked by index.
				bolgenin_sehirleri.Add(city);
			});		        
		// Random.Range with int arguments excludes the upper bound, giving an index from 0 to
		// Count-1. The country needs at least one city.
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		// The sprite is placed at the chosen city's 2D map position.
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Egitim_Sprite (konum);
	}
	private void AddTowerAtPosition (float x, float y) {
		// Loads the "Tower/Tower" prefab from Resources and keeps it under merkezler with the
		// other markers.
		GameObject t = Instantiate (Resources.Load<GameObject> ("Tower/Tower"));
		t.transform.parent = merkezler.transform;
		GameObjectAnimator ga = t.WMSK_MoveTo (x, y);
		// Disables the animator's automatic scaling so the tower keeps its prefab size.
		ga.autoScale = false;

	}
	void Egitim_Sprite(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		go.transform.parent = merkezler.transform;
		// Every star sprite is rotated 90 degrees about X and scaled to 0.3 before being moved
		// onto the map.
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		// This call passes .5f as the last argument, while the other star helpers pass .25f.
		go.WMSK_MoveTo (position, true, .5f);
	}

	void Tatbikat_Binası_Ekle(){
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		List<City> bolgenin_sehirleri = new List<City>();
		Country bolgee =	map.GetCountry (sonBolgeId);
		map.GetCities (bolgee, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Tatbikat_Sprite (konum);

	}
	void Tatbikat_Sprite(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		// The colour tells the building types apart: green here, blue, red and grey for the
		// others, and the prefab's own colour for the Egitim star.
		go.GetComponent<SpriteRenderer> ().color = Color.green;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}

	void Savunma_Binası_Ekle(){
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		List<City> bolgenin_sehirleri = new List<City>();
		Country bolgee =	map.GetCountry (sonBolgeId);
		map.GetCities (bolgee, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Savunma_Sprite (konum);

	}
	void Savunma_Sprite(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		// The Savunma star is blue.
		go.GetComponent<SpriteRenderer> ().color = Color.blue;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}

	void Ticaret_Binası_Ekle(){
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		List<City> bolgenin_sehirleri = new List<City>();
		Country bolgee =	map.GetCountry (sonBolgeId);
		map.GetCities (bolgee, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Ticaret_Sprite (konum);

	}
	void Ticaret_Sprite(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		// The Ticaret star is red.
		go.GetComponent<SpriteRenderer> ().color = Color.red;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}
	void Yeralti_Binası_Ekle(){
		sonBolgeId = PlayerPrefs.GetInt ("SonBolgem");
		List<City> bolgenin_sehirleri = new List<City>();
		Country bolgee =	map.GetCountry (sonBolgeId);
		map.GetCities (bolgee, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Yeralti_Sprite (konum);

	}
	void Yeralti_Sprite(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		// The Yeralti star is grey.
		go.GetComponent<SpriteRenderer> ().color = Color.grey;
		go.transform.parent = merkezler.transform;

		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}


	public void Binalari_Kontrol_Et(){
		// Returns early when the player's nation owns no regions.
		if (Tercihler.Kendi_ulusum.ulusun_bolgeleri.Count <= 0) {
			return;
		}
		// For each owned region, each of five building types with a level above 0 gets one new
		// star, whatever the level. Each call instantiates new sprites, and the remaining upgrade
		// types get no marker.
		foreach (bolge item in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			// asker binaları
			if (item.GetComponent<orduGelistirme> ().bolgenin_egitim_merkezi_level > 0) Egitim_Binası_Ekle2 (item);
			// The Savunma and Tatbikat stars follow the same level-above-0 rule.
			if (item.GetComponent<orduGelistirme> ().bolgenin_savunma_sanayi_level > 0)Savunma_Binası_Ekle2	(item);
			if (item.GetComponent<orduGelistirme> ().bolgenin_tatbikat_merkezi_level > 0)Tatbikat_Binası_Ekle2 (item);
			// ekonomik binalar
			if (item.GetComponent<ekonomiGelistirme> ().bolgenin_ticaret_merkezi_level > 0)Ticaret_Binası_Ekle2 (item);
			// Of the economy upgrades, only Ticaret and Yeralti produce markers.
			if (item.GetComponent<ekonomiGelistirme> ().bolgenin_yeralti_kaynagi_level > 0)Yeralti_Binası_Ekle2 (item);
		}


	}

	void Egitim_Binası_Ekle2(bolge bolgee){
		// Looks up the country by the region's own bolge_countryIndex instead of PlayerPrefs.
		List<City> bolgenin_sehirleri = new List<City>();
		Country ulka =	map.GetCountry (bolgee.bolge_countryIndex);
		map.GetCities (ulka, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		// Same random city pick as above; a country without cities leaves no valid index.
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Egitim_Sprite2 (konum);
	}
	void Egitim_Sprite2(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		// Unlike Egitim_Sprite, this uses .25f as the last argument.
		go.WMSK_MoveTo (position, true, .25f);
	}

	void Tatbikat_Binası_Ekle2(bolge bolgee){
		List<City> bolgenin_sehirleri = new List<City>();
		// Works on the given region's country, so it can mark regions other than the open one.
		Country ulka =	map.GetCountry (bolgee.bolge_countryIndex);
		map.GetCities (ulka, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Tatbikat_Sprite2 (konum);
	}
	void Tatbikat_Sprite2(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		go.GetComponent<SpriteRenderer> ().color = Color.green;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}

	void Savunma_Binası_Ekle2(bolge bolgee){
		// Same lookup and random city pick for the Savunma marker.
		List<City> bolgenin_sehirleri = new List<City>();
		Country ulka =	map.GetCountry (bolgee.bolge_countryIndex);
		map.GetCities (ulka, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Savunma_Sprite2 (konum);
	}
	void Savunma_Sprite2(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		go.GetComponent<SpriteRenderer> ().color = Color.blue;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}

	void Ticaret_Binası_Ekle2(bolge bolgee){
		// Same lookup and random city pick for the Ticaret marker.
		List<City> bolgenin_sehirleri = new List<City>();
		Country ulka =	map.GetCountry (bolgee.bolge_countryIndex);
		map.GetCities (ulka, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Ticaret_Sprite2 (konum);
	}
	void Ticaret_Sprite2(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		go.GetComponent<SpriteRenderer> ().color = Color.red;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}
	void Yeralti_Binası_Ekle2(bolge bolgee){
		List<City> bolgenin_sehirleri = new List<City>();
		// Same lookup and random city pick for the Yeralti marker.
		Country ulka =	map.GetCountry (bolgee.bolge_countryIndex);
		map.GetCities (ulka, false,255)
			.ForEach(city => {
				bolgenin_sehirleri.Add(city);
			});		        
		int rastgele_sehir = Random.Range(0,bolgenin_sehirleri.Count);
		Vector2 konum = bolgenin_sehirleri[rastgele_sehir].unity2DLocation;
		Yeralti_Sprite2 (konum);
	}
	void Yeralti_Sprite2(Vector2 position){
		GameObject go = Instantiate (Resources.Load<GameObject> ("Sprites/StarSprite"));
		go.GetComponent<SpriteRenderer> ().color = Color.grey;
		go.transform.parent = merkezler.transform;
		go.transform.localRotation = Quaternion.Euler (90, 0, 0);
		go.transform.localScale = Misc.Vector3one * 0.3f;
		go.WMSK_MoveTo (position, true, .25f);
	}
	#endregion
}
