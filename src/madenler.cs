/*
 * Runs a three-panel resource screen as a MonoBehaviour singleton. The first panel shows the
 * player nation's demir, bakir and elmas totals and per-step income. The second sells level-ups
 * for tank, fatar, helikopter and jet. The third spends the balance kept in PlayerPrefs under
 * "Kasam". Each Tab_ method shows one panel, hides the other two and refreshes it. Upgrade_Acildi
 * caches next-level costs in fields that the Upgrade_ methods later subtract, so it must run
 * before any of them, and every purchase ends by refreshing its panel again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

public class madenler : MonoBehaviour {


	/// <summary>
	/// Set by the first instance whose Awake runs; later instances leave it unchanged, so
	/// madenler.instance keeps pointing at that first one.
	/// </summary>
	public static madenler instance;

	public Button tab_main, tab_upgrade, tab_altin;

	public GameObject p_main, p_upgrade, p_altin;

	public Text t_toplam_demir, t_toplam_bakir, t_toplam_elmas;
	public Text t_adimbasi_demir, t_adimbasi_bakir, t_adimbasi_elmas;

	/// <summary>
	/// Per-step sums rebuilt from zero on each Madenler_Acildi call; they are only shown on screen,
	/// never spent.
	/// </summary>
	private int adimBasiDemir = 0, adimBasiBakir = 0, adimBasiElmas = 0;

	/// <summary>
	/// Copies of the nation's levels taken in Upgrade_Acildi; the Upgrade_ methods raise the levels
	/// on Tercihler.Kendi_ulusum, not these fields.
	/// </summary>
	private int mevcut_level_tank = 0, mevcut_level_fatar = 0, mevcut_level_helikopter = 0, mevcut_level_jet = 0;

	/// <summary>
	/// Per-level unit prices: the next level costs (current level + 1) times the price. A tank at
	/// level 2 therefore needs 3 × 800 = 2400 demir, 3 × 1200 = 3600 bakir and 3 × 500 = 1500
	/// elmas, or 3 × 5 = 15 from "Kasam".
	/// </summary>
	int s_fiyat_demir_tank = 800;
	int s_fiyat_bakir_tank = 1200;
	int s_fiyat_elmas_tank = 500;
	int s_fiyat_altin_tank = 5;

	int s_fiyat_demir_fatar = 700;
	int s_fiyat_bakir_fatar = 1100;
	int s_fiyat_elmas_fatar = 450;
	int s_fiyat_altin_fatar = 4;

	int s_fiyat_demir_helikopter = 1200;
	int s_fiyat_bakir_helikopter = 1600;
	int s_fiyat_elmas_helikopter = 700;
	int s_fiyat_altin_helikopter = 6;

	int s_fiyat_demir_jet = 1500;
	int s_fiyat_bakir_jet = 2000;
	int s_fiyat_elmas_jet = 900;
	int s_fiyat_altin_jet = 7;

	/// <summary>
	/// Levels below this can still be bought, and at 10 both upgrade buttons of that unit are
	/// switched off. The dearest tank step is therefore 9 to 10, costing 10 × 800 = 8000 demir.
	/// </summary>
	int maxLevel = 10;

	/// <summary>
	/// Costs cached by Upgrade_Acildi and subtracted later by Upgrade_Tank and its siblings. They
	/// keep their last computed values until the next Upgrade_Acildi call, and are zero until the
	/// upgrade panel has been opened once.
	/// </summary>
	int next_level_gereken_demir_tank, next_level_gereken_bakir_tank, next_level_gereken_elmas_tank;
	int next_level_gereken_demir_fatar, next_level_gereken_bakir_fatar, next_level_gereken_elmas_fatar;
	int next_level_gereken_demir_helikopter, next_level_gereken_bakir_helikopter, next_level_gereken_elmas_helikopter;
	int next_level_gereken_demir_jet, next_level_gereken_bakir_jet, next_level_gereken_elmas_jet;

	/// <summary>
	/// Snapshot of the nation's resources, used only for the affordability tests inside
	/// Upgrade_Acildi.
	/// </summary>
	int bakir_miktarim = 0, demir_miktarim = 0, elmas_miktarim = 0;

	public Text t_level_tank, t_gerekli_demir_tank, t_gerekli_bakir_tank, t_gerekli_elmas_tank;
	public Button b_upgrade_tank;

	public Text t_level_fatar, t_gerekli_demir_fatar, t_gerekli_bakir_fatar, t_gerekli_elmas_fatar;
	public Button b_upgrade_fatar;

	public Text t_level_helikopter, t_gerekli_demir_helikopter, t_gerekli_bakir_helikopter, t_gerekli_elmas_helikopter;
	public Button b_upgrade_helikopter;

	public Text t_level_jet, t_gerekli_demir_jet, t_gerekli_bakir_jet, t_gerekli_elmas_jet;
	public Button b_upgrade_jet;

	public Button b_yildiz, b_atomBombasi, b_rusya, b_cin, b_usa, b_festival;
	public Text t_altin;

	/// <summary>
	/// Per-unit "Kasam" costs for the next level, cached next to the resource costs and subtracted
	/// by the _Altin upgrade methods.
	/// </summary>
	int tank_g_altin, fatar_g_altin, hel_g_altin, jet_g_altin;

	public Text t_tank_altin, t_fatar_altin, t_hel_altin, t_jet_altin;
	public Button b_tank_altin, b_fatar_altin, b_hel_altin, b_jet_altin;

	int altin_miktari = 0;



	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}

	
	void AltinTexti()
	{
		// Reads "Kasam" straight from PlayerPrefs on each call, getting 0 when the key is absent,
		// and shows the formatted number inside parentheses.
		t_altin.text ="( "+ ExtensionMethod.formatStringWithDot(PlayerPrefs.GetInt("Kasam").ToString()) + " )";
	}


	/// <summary>
	/// Each Tab_ method sets all three panels, so exactly one is active afterwards whatever the
	/// previous state.
	/// </summary>
	public void Tab_Madenler()
	{
		AltinTexti();
		p_main.SetActive(true);
		p_upgrade.SetActive(false);
		p_altin.SetActive(false);
		Madenler_Acildi();
	}


	public void Tab_Upgrade()
	{
		p_main.SetActive(false);
		p_upgrade.SetActive(true);
		p_altin.SetActive(false);
		Upgrade_Acildi();
		AltinTexti();

	}

	public void Tab_Altin()
	{
		p_main.SetActive(false);
		p_upgrade.SetActive(false);
		p_altin.SetActive(true);
		Altin_Acildi();
		AltinTexti();
	}

	public void Madenler_Acildi()
	{
		t_toplam_bakir.text = ExtensionMethod.formatStringWithDot(Tercihler.Kendi_ulusum.ulus_bakir_miktari.ToString());
		t_toplam_demir.text = ExtensionMethod.formatStringWithDot(Tercihler.Kendi_ulusum.ulus_demir_miktari.ToString());
		t_toplam_elmas.text = ExtensionMethod.formatStringWithDot(Tercihler.Kendi_ulusum.ulus_elmas_miktari.ToString());
		// Reset before summing; otherwise reopening the panel would add the same regions' income
		// on top of the previous totals.
		adimBasiBakir = 0;
		adimBasiDemir = 0;
		adimBasiElmas = 0;

		foreach (bolge b1 in Tercihler.Kendi_ulusum.ulusun_bolgeleri)
		{
			// The branches exclude each other. A region flagged for several resources adds only to
			// the first match in the order bakir, demir, elmas, and a region with none of the
			// flags adds nothing.
			if (b1.isBakir)
			{
				adimBasiBakir += b1.adimBasi_bakir;
			}
			else if (b1.isDemir)
			{
				adimBasiDemir += b1.adimBasi_demir;
			}
			else if (b1.isElmas)
			{
				adimBasiElmas += b1.adimBasi_elmas;
			}
			
		}

		t_adimbasi_demir.text = ExtensionMethod.formatStringWithDot(adimBasiDemir.ToString());
		t_adimbasi_bakir.text = ExtensionMethod.formatStringWithDot(adimBasiBakir.ToString());
		t_adimbasi_elmas.text = ExtensionMethod.formatStringWithDot(adimBasiElmas.ToString());
	}

	/// <summary>
	/// Recomputes every next-level cost from the nation's current levels, takes fresh resource and
	/// "Kasam" snapshots, sets both buttons of each unit, then writes levels and costs to the
	/// labels. Every purchase calls it again, so buttons and cached costs always follow the latest
	/// level.
	/// </summary>
	public void Upgrade_Acildi()
	{
		mevcut_level_tank = Tercihler.Kendi_ulusum.ulus_tank_level;
		mevcut_level_fatar = Tercihler.Kendi_ulusum.ulus_fatar_level;
		mevcut_level_helikopter = Tercihler.Kendi_ulusum.ulus_helikopter_level;
		mevcut_level_jet = Tercihler.Kendi_ulusum.ulus_jet_level;

		next_level_gereken_bakir_tank = (mevcut_level_tank + 1) * s_fiyat_bakir_tank;
		next_level_gereken_demir_tank = (mevcut_level_tank + 1) * s_fiyat_demir_tank;
		next_level_gereken_elmas_tank = (mevcut_level_tank + 1) * s_fiyat_elmas_tank;
		tank_g_altin = (mevcut_level_tank + 1) * s_fiyat_altin_tank;

		next_level_gereken_bakir_fatar = (mevcut_level_fatar + 1) * s_fiyat_bakir_fatar;
		next_level_gereken_demir_fatar = (mevcut_level_fatar + 1) * s_fiyat_demir_fatar;
		next_level_gereken_elmas_fatar = (mevcut_level_fatar + 1) * s_fiyat_elmas_fatar;
		fatar_g_altin = (mevcut_level_fatar + 1) * s_fiyat_altin_fatar;

		next_level_gereken_bakir_helikopter = (mevcut_level_helikopter + 1) * s_fiyat_bakir_helikopter;
		next_level_gereken_demir_helikopter = (mevcut_level_helikopter + 1) * s_fiyat_demir_helikopter;
		next_level_gereken_elmas_helikopter = (mevcut_level_helikopter + 1) * s_fiyat_elmas_helikopter;
		hel_g_altin = (mevcut_level_helikopter + 1) * s_fiyat_altin_helikopter;

		next_level_gereken_bakir_jet = (mevcut_level_jet + 1) * s_fiyat_bakir_jet;
		next_level_gereken_demir_jet = (mevcut_level_jet + 1) * s_fiyat_demir_jet;
		next_level_gereken_elmas_jet = (mevcut_level_jet + 1) * s_fiyat_elmas_jet;
		jet_g_altin = (mevcut_level_jet + 1) * s_fiyat_altin_jet;

		bakir_miktarim = Tercihler.Kendi_ulusum.ulus_bakir_miktari;
		demir_miktarim = Tercihler.Kendi_ulusum.ulus_demir_miktari;
		elmas_miktarim = Tercihler.Kendi_ulusum.ulus_elmas_miktari;

		// Re-read here rather than kept from earlier, because the _Altin purchases write
		// PlayerPrefs directly before calling this method.
		altin_miktari = PlayerPrefs.GetInt("Kasam");

		// The resource and "Kasam" buttons are gated separately: the first needs all three
		// resources at once, the second only the "Kasam" amount. For example, at tank level 2 with
		// 3000 bakir, 5000 demir and 2000 elmas, bakir falls short of 3600, so only the "Kasam"
		// button can be active.
		if (mevcut_level_tank < maxLevel)
		{
			if (bakir_miktarim >= next_level_gereken_bakir_tank &&
				demir_miktarim >= next_level_gereken_demir_tank &&
				elmas_miktarim >= next_level_gereken_elmas_tank)
			{
				b_upgrade_tank.interactable = true;
			}
			else
			{
				b_upgrade_tank.interactable = false;
			}

			if(altin_miktari >= tank_g_altin)
			{
				b_tank_altin.interactable = true;
			}
			else
			{
				b_tank_altin.interactable = false;
			}
		}
		else
		{
			// At maxLevel or above, both buttons are forced off whatever the balances are.
			b_upgrade_tank.interactable = false;
			b_tank_altin.interactable = false;
		}
		if (mevcut_level_fatar < maxLevel)
		{
			if (bakir_miktarim >= next_level_gereken_bakir_fatar &&
				demir_miktarim >= next_level_gereken_demir_fatar &&
				elmas_miktarim >= next_level_gereken_elmas_fatar)
			{
				b_upgrade_fatar.interactable = true;
			}
			else
			{
				b_upgrade_fatar.interactable = false;

			}

			if(altin_miktari >= fatar_g_altin)
			{
				b_fatar_altin.interactable = true;
			}
			else
			{
				b_fatar_altin.interactable = false;
			}
		}
		else
		{
			b_upgrade_fatar.interactable = false;
			b_fatar_altin.interactable = false;
		}

		if (mevcut_level_helikopter < maxLevel)
		{
			if (bakir_miktarim >= next_level_gereken_bakir_helikopter &&
				demir_miktarim >= next_level_gereken_demir_helikopter &&
				elmas_miktarim >= next_level_gereken_elmas_helikopter)
			{
				b_upgrade_helikopter.interactable = true;
			}
			else
			{
				b_upgrade_helikopter.interactable = false;
			}
			
			if(altin_miktari >= hel_g_altin)
			{
				b_hel_altin.interactable = true;
			}
			else
			{
				b_hel_altin.interactable = false;
			}
		}
		else
		{
			b_upgrade_helikopter.interactable = false;
			b_hel_altin.interactable = false;
		}

		if (mevcut_level_jet < maxLevel)
		{
			if (bakir_miktarim >= next_level_gereken_bakir_jet &&
				demir_miktarim >= next_level_gereken_demir_jet &&
				elmas_miktarim >= next_level_gereken_elmas_jet)
			{
				b_upgrade_jet.interactable = true;
			}
			else
			{
				b_upgrade_jet.interactable = false;
			}
	
			if(altin_miktari >= jet_g_altin)
			{
				b_jet_altin.interactable = true;
			}
			else
			{
				b_jet_altin.interactable = false;
			}
		}
		else
		{
			b_upgrade_jet.interactable = false;
			b_jet_altin.interactable = false;
		}


		

		// Levels are shown as plain numbers, while the costs below go through the same dot
		// formatter as the other amounts.
		t_level_tank.text 					= mevcut_level_tank.ToString();
		t_level_fatar.text 					= mevcut_level_fatar.ToString();
		t_level_helikopter.text 			= mevcut_level_helikopter.ToString();
		t_level_jet.text 					= mevcut_level_jet.ToString();

		t_gerekli_demir_tank.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_demir_tank.ToString());
		t_gerekli_bakir_tank.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_bakir_tank.ToString());
		t_gerekli_elmas_tank.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_elmas_tank.ToString());
		t_tank_altin.text					= ExtensionMethod.formatStringWithDot(tank_g_altin.ToString());

		t_gerekli_demir_fatar.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_demir_fatar.ToString());
		t_gerekli_bakir_fatar.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_bakir_fatar.ToString());
		t_gerekli_elmas_fatar.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_elmas_fatar.ToString());
		t_fatar_altin.text					= ExtensionMethod.formatStringWithDot(fatar_g_altin.ToString());

		t_gerekli_demir_helikopter.text		= ExtensionMethod.formatStringWithDot(next_level_gereken_demir_helikopter.ToString());
		t_gerekli_bakir_helikopter.text		= ExtensionMethod.formatStringWithDot(next_level_gereken_bakir_helikopter.ToString());
		t_gerekli_elmas_helikopter.text		= ExtensionMethod.formatStringWithDot(next_level_gereken_elmas_helikopter.ToString());
		t_hel_altin.text					= ExtensionMethod.formatStringWithDot(hel_g_altin.ToString());

		t_gerekli_demir_jet.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_demir_jet.ToString());
		t_gerekli_bakir_jet.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_bakir_jet.ToString());
		t_gerekli_elmas_jet.text			= ExtensionMethod.formatStringWithDot(next_level_gereken_elmas_jet.ToString());
		t_jet_altin.text					= ExtensionMethod.formatStringWithDot(jet_g_altin.ToString());
	}

	/// <summary>
	/// Raises the tank level and subtracts the costs cached by the last Upgrade_Acildi call without
	/// testing them again. It therefore depends on b_upgrade_tank being enabled only when those
	/// costs were affordable and the level was below maxLevel. The closing Upgrade_Acildi call
	/// prices the new level and sets the buttons again.
	/// </summary>
	public void Upgrade_Tank()
	{
		Tercihler.Kendi_ulusum.ulus_tank_level++;
		Tercihler.Kendi_ulusum.ulus_demir_miktari -= next_level_gereken_demir_tank;
		Tercihler.Kendi_ulusum.ulus_bakir_miktari -= next_level_gereken_bakir_tank;
		Tercihler.Kendi_ulusum.ulus_elmas_miktari -= next_level_gereken_elmas_tank;
		Upgrade_Acildi();
	}
	/// <summary>
	/// Reads the current "Kasam" balance, subtracts the cached tank_g_altin, and writes the result
	/// back. The label is updated before Upgrade_Acildi re-reads the same key to set the buttons.
	/// </summary>
	public void Upgrade_Tank_Altin()
	{
		Tercihler.Kendi_ulusum.ulus_tank_level++;
		int altinMiktari = PlayerPrefs.GetInt("Kasam");
		altinMiktari -= tank_g_altin;
		PlayerPrefs.SetInt("Kasam", altinMiktari);
		AltinTexti();
		Upgrade_Acildi();
	}
	/// <summary>
	/// Same steps as Upgrade_Tank, using the fatar level and its cached costs.
	/// </summary>
	public void Upgrade_Fatar()
	{
		Tercihler.Kendi_ulusum.ulus_fatar_level++;
		Tercihler.Kendi_ulusum.ulus_demir_miktari -= next_level_gereken_demir_fatar;
		Tercihler.Kendi_ulusum.ulus_bakir_miktari -= next_level_gereken_bakir_fatar;
		Tercihler.Kendi_ulusum.ulus_elmas_miktari -= next_level_gereken_elmas_fatar;
		Upgrade_Acildi();
	}
	public void Upgrade_Fatar_Altin()
	{
		Tercihler.Kendi_ulusum.ulus_fatar_level++;
		int altinMiktari = PlayerPrefs.GetInt("Kasam");
		altinMiktari -= fatar_g_altin;
		PlayerPrefs.SetInt("Kasam", altinMiktari);
		AltinTexti();
		Upgrade_Acildi();
	}

	/// <summary>
	/// Same steps as Upgrade_Tank, using the helikopter level and its cached costs.
	/// </summary>
	public void Upgrade_Helikopter()
	{
		Tercihler.Kendi_ulusum.ulus_helikopter_level++;
		Tercihler.Kendi_ulusum.ulus_demir_miktari -= next_level_gereken_demir_helikopter;
		Tercihler.Kendi_ulusum.ulus_bakir_miktari -= next_level_gereken_bakir_helikopter;
		Tercihler.Kendi_ulusum.ulus_elmas_miktari -= next_level_gereken_elmas_helikopter;
		Upgrade_Acildi();
	}
	public void Upgrade_Helikopter_Altin()
	{
		Tercihler.Kendi_ulusum.ulus_helikopter_level++;
		int altinMiktari = PlayerPrefs.GetInt("Kasam");
		altinMiktari -= hel_g_altin;
		PlayerPrefs.SetInt("Kasam", altinMiktari);
		AltinTexti();
		Upgrade_Acildi();
	}
	/// <summary>
	/// Same steps as Upgrade_Tank, using the jet level and its cached costs.
	/// </summary>
	public void Upgrade_Jet()
	{
		Tercihler.Kendi_ulusum.ulus_jet_level++;
		Tercihler.Kendi_ulusum.ulus_demir_miktari -= next_level_gereken_demir_jet;
		Tercihler.Kendi_ulusum.ulus_bakir_miktari -= next_level_gereken_bakir_jet;
		Tercihler.Kendi_ulusum.ulus_elmas_miktari -= next_level_gereken_elmas_jet;
		Upgrade_Acildi();
	}
	public void Upgrade_Jet_Altin()
	{
		Tercihler.Kendi_ulusum.ulus_jet_level++;
		int altinMiktari = PlayerPrefs.GetInt("Kasam");
		altinMiktari -= jet_g_altin;
		PlayerPrefs.SetInt("Kasam", altinMiktari);
		AltinTexti();
		Upgrade_Acildi();
	}
	/// <summary>
	/// Switches Oyunn.Oyun_Modu to Sınır before hiding this object, so the mode change happens on
	/// every close.
	/// </summary>
	public void Close_Madenler()
	{
		Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Enables each button on the third panel from the current "Kasam" and "Senaryo" values. The
	/// thresholds used here (4, 3, 12 and 1) equal the amounts the purchase methods below check and
	/// subtract.
	/// </summary>
	void Altin_Acildi()
    {
		int altin = PlayerPrefs.GetInt("Kasam"), senaryo = PlayerPrefs.GetInt("Senaryo");
		int yildiz = Tercihler.Kendi_ulusum.ulus_baskent_yildiz_sayisi;

        // For example, at 2 stars and 4 "Kasam" the button is on; after one purchase the count is
        // 3, and this test keeps the button off from then on.
        if (yildiz < 3 && altin >= 4)
        {
			b_yildiz.interactable = true;
        }
        else
        {
			b_yildiz.interactable = false;
		}

        if (altin >= 3)
        {
			b_atomBombasi.interactable = true;
        }
        else
        {
			b_atomBombasi.interactable = false;
        }
		

        // Russia and China are offered only when "Senaryo" is 1 or 4, and the United States only
        // when it is 3 or 4. In other scenarios Find is never called, so those objects need not
        // exist. Otherwise the button needs a nation other than the player's own, at least 12
        // "Kasam", a nation that still holds regions, and one not already in dostlar.
        if (senaryo == 1 || senaryo == 4)
        {
			// GameObject.Find returns null when no active object has this exact name, and
			// GetComponent would then throw. These scenarios therefore need an active object named
			// "ulusRussia".
			ulus rus = GameObject.Find("ulusRussia").GetComponent<ulus>();
            if (Tercihler.Kendi_ulusum.Isim != "Russia" && altin >= 12 && rus.ulusun_bolgeleri.Count > 0
				&& !Tercihler.Kendi_ulusum.dostlar.Contains(rus))
            {
				b_rusya.interactable = true;
            }
            else
            {
				b_rusya.interactable = false;
			}
		}
		else
		{
			b_rusya.interactable = false;
		}

        if (senaryo == 1 || senaryo == 4)
        {
			ulus cin = GameObject.Find("ulusChina").GetComponent<ulus>();
			if (Tercihler.Kendi_ulusum.Isim != "China" && altin >= 12 && cin.ulusun_bolgeleri.Count > 0
				&& !Tercihler.Kendi_ulusum.dostlar.Contains(cin))
			{
				b_cin.interactable = true;
			}
			else
			{
				b_cin.interactable = false;
			}
		}
		else
		{
			b_cin.interactable = false;
		}

		
        if (senaryo == 3 || senaryo == 4)
        {
			ulus usa = GameObject.Find("ulusUnited States of America").GetComponent<ulus>();
            if (Tercihler.Kendi_ulusum.Isim != "United States of America" && altin >= 12 && usa.ulusun_bolgeleri.Count > 0
				&& !Tercihler.Kendi_ulusum.dostlar.Contains(usa))
            {
				b_usa.interactable = true;
            }
            else
            {
				b_usa.interactable = false;
			}
		}
		else
		{
			b_usa.interactable = false;
		}

		
        if (altin >= 1)
        {
			b_festival.interactable = true;
        }
        else
        {
			b_festival.interactable = false;
        }

	}

	/// <summary>
	/// Repeats the limits used by Altin_Acildi before spending. Whether or not the purchase
	/// happens, Tab_Altin reopens the panel so labels and buttons follow the new balance.
	/// </summary>
	public void Yildiz_Yukselt()
    {
		int yildiz = Tercihler.Kendi_ulusum.ulus_baskent_yildiz_sayisi;
		int altin = PlayerPrefs.GetInt("Kasam");

        if(yildiz< 3 && altin >=4)
        {
			Tercihler.Kendi_ulusum.ulus_baskent_yildiz_sayisi++;
			altin -= 4;

			PlayerPrefs.SetInt("Kasam", altin);
		}
		Tab_Altin();

	}

	/// <summary>
	/// Costs 3 "Kasam" per unit, with no upper limit on the nuclear count. The refresh runs even
	/// when the balance was too low.
	/// </summary>
	public void Nukleer_Al()
    {
		int altin = PlayerPrefs.GetInt("Kasam");
        if (altin >= 3)
        {
			Tercihler.Kendi_ulusum.ulusun_nukleer_sayisi++;
			altin -= 3;

			PlayerPrefs.SetInt("Kasam", altin);
		}
		Tab_Altin();
	}

	/// <summary>
	/// Makes the alliance symmetric: both nations get Baris and an arti3 score toward each other,
	/// drop each other from ulusun_dusmanlari, and add each other to dostlar. The Contains checks
	/// stop repeated calls from adding duplicates. This condition leaves out the dostlar test used
	/// for the button, so the method relies on b_rusya being off once the nations are allied.
	/// </summary>
	public void Rusyayla_Ittifak()
    {
		int altin = PlayerPrefs.GetInt("Kasam"), senaryo = PlayerPrefs.GetInt("Senaryo");

        if (senaryo == 1 || senaryo == 4)
        {
			ulus rus = GameObject.Find("ulusRussia").GetComponent<ulus>();
            if (Tercihler.Kendi_ulusum.Isim != "Russia" && altin >= 12 && rus.ulusun_bolgeleri.Count > 0)
            {

				Tercihler.Kendi_ulusum.Iliski_Duzeltme(rus, Diplomacy_Durum.Baris);
				rus.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

				Tercihler.Kendi_ulusum.Iliski_Duzeltme_Puan(rus, Diplomacy_Puan.arti3);
				rus.Iliski_Duzeltme_Puan(Tercihler.Kendi_ulusum, Diplomacy_Puan.arti3);

				if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(rus))
				{
					Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(rus);
				}

				if (rus.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
				{
					rus.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
				}

				if (!Tercihler.Kendi_ulusum.dostlar.Contains(rus))
				{
					Tercihler.Kendi_ulusum.dostlar.Add(rus);
				}

				if (!rus.dostlar.Contains(Tercihler.Kendi_ulusum))
				{
					rus.dostlar.Add(Tercihler.Kendi_ulusum);
				}

				
				// The 12 "Kasam" are taken only after every relationship change, and are saved to
				// PlayerPrefs at once.
				altin -= 12;
				PlayerPrefs.SetInt("Kasam", altin);
			}
		}
		Tab_Altin();
	}

	/// <summary>
	/// Same steps as Rusyayla_Ittifak for the object named "ulusChina", under the same "Senaryo"
	/// values 1 or 4.
	/// </summary>
	public void Cinle_Ittifak()
    {
		int altin = PlayerPrefs.GetInt("Kasam"), senaryo = PlayerPrefs.GetInt("Senaryo");

        if (senaryo == 1 || senaryo == 4)
        {
			ulus cin = GameObject.Find("ulusChina").GetComponent<ulus>();
			if (Tercihler.Kendi_ulusum.Isim != "China" && altin >= 12 && cin.ulusun_bolgeleri.Count > 0)
			{
				Tercihler.Kendi_ulusum.Iliski_Duzeltme(cin, Diplomacy_Durum.Baris);
				cin.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

				Tercihler.Kendi_ulusum.Iliski_Duzeltme_Puan(cin, Diplomacy_Puan.arti3);
				cin.Iliski_Duzeltme_Puan(Tercihler.Kendi_ulusum, Diplomacy_Puan.arti3);

				if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(cin))
				{
					Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(cin);
				}

				if (cin.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
				{
					cin.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
				}

				if (!Tercihler.Kendi_ulusum.dostlar.Contains(cin))
				{
					Tercihler.Kendi_ulusum.dostlar.Add(cin);
				}

				if (!cin.dostlar.Contains(Tercihler.Kendi_ulusum))
				{
					cin.dostlar.Add(Tercihler.Kendi_ulusum);
				}


				altin -= 12;
				PlayerPrefs.SetInt("Kasam", altin);
			}
		}
		Tab_Altin();
	}

	/// <summary>
	/// Same steps as Rusyayla_Ittifak for "ulusUnited States of America", but offered only when
	/// "Senaryo" is 3 or 4.
	/// </summary>
	public void Abdle_Ittifak()
    {
		int altin = PlayerPrefs.GetInt("Kasam"), senaryo = PlayerPrefs.GetInt("Senaryo");

        if (senaryo == 3 || senaryo == 4)
        {
			ulus usa = GameObject.Find("ulusUnited States of America").GetComponent<ulus>();
			if (Tercihler.Kendi_ulusum.Isim != "United States of America" && altin >= 12 && usa.ulusun_bolgeleri.Count > 0)
			{
				Tercihler.Kendi_ulusum.Iliski_Duzeltme(usa, Diplomacy_Durum.Baris);
				usa.Iliski_Duzeltme(Tercihler.Kendi_ulusum, Diplomacy_Durum.Baris);

				Tercihler.Kendi_ulusum.Iliski_Duzeltme_Puan(usa, Diplomacy_Puan.arti3);
				usa.Iliski_Duzeltme_Puan(Tercihler.Kendi_ulusum, Diplomacy_Puan.arti3);

				if (Tercihler.Kendi_ulusum.ulusun_dusmanlari.Contains(usa))
				{
					Tercihler.Kendi_ulusum.ulusun_dusmanlari.Remove(usa);
				}

				if (usa.ulusun_dusmanlari.Contains(Tercihler.Kendi_ulusum))
				{
					usa.ulusun_dusmanlari.Remove(Tercihler.Kendi_ulusum);
				}

				if (!Tercihler.Kendi_ulusum.dostlar.Contains(usa))
				{
					Tercihler.Kendi_ulusum.dostlar.Add(usa);
				}

				if (!usa.dostlar.Contains(Tercihler.Kendi_ulusum))
				{
					usa.dostlar.Add(Tercihler.Kendi_ulusum);
				}


				altin -= 12;
				PlayerPrefs.SetInt("Kasam", altin);
			}
		}
		Tab_Altin();
	}

	public void Festival_Duzenle()
    {
		int altin = PlayerPrefs.GetInt("Kasam");
        // A festival costs one "Kasam" unit. With a balance of 0 or less, nothing happens apart
        // from the panel refresh.
        if (altin >= 1)
        {
			// Each festival raises satisfaction by 10 points, clamped to 100, and the regions'
			// income follows. At 95 it becomes 100, and a festival at 100 still costs 1 gold.
			memnuniyet.instance.Halk_On_Puan_Yukselt();

			// The balance is decremented only after the satisfaction call above returns, so the
			// call runs before the cost is written back to PlayerPrefs.
			altin--;
			PlayerPrefs.SetInt("Kasam", altin);
		}
		Tab_Altin();
	}
}
