/*
 * Punishes unpaid bank installments. Ceza_Ana_Sayfa copies banka.instance.kac_taksit_odemedi, and
 * Cezalar picks one tier by that count, shows only that tier's panel and cuts the player's stocks.
 * The tiers are 1–2 (grain and oil -15%), 3–5 (money -20%, and tanks, helicopters and jets -15%
 * per region), 6–8 (those units -20%, and money, grain and oil -25%) and above 8 (infantry, all
 * those units, money, grain and oil -40%). A count of zero or less changes nothing and shows no
 * panel. Close hides everything and resumes through Siralama.instance.Devam.
 */
using UnityEngine;

public class bankaceza : MonoBehaviour {

	public static bankaceza instance;
	/// <summary>
	/// A snapshot taken in Ceza_Ana_Sayfa. Cezalar reads only this copy, not the bank field.
	/// </summary>
	int odenmemis_kredi_sayisi;

	public GameObject kimyasal;
	public GameObject teknolojik ;
	public GameObject iliskiBozma ;
	public GameObject haarp ;
	public GameObject darbe ;

	void Awake(){
		if (instance == null) {
			instance = this;
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	#region ceza ana sayfa
	public void Ceza_Ana_Sayfa(){
		odenmemis_kredi_sayisi = banka.instance.kac_taksit_odemedi;
		Cezalar ();
	}


	#endregion

	#region cezalar

	void Cezalar(){
		if (odenmemis_kredi_sayisi > 0 && odenmemis_kredi_sayisi <= 2) {
			hepsi_pasif ();
			kimyasal.SetActive (true);
			// Each stock loses the given percentage of its current value: 200 grain at 15% loses
			// 30, leaving 170.
			Tercihler.Kendi_ulusum.ulusun_tahil_miktari -= (Tercihler.Kendi_ulusum.ulusun_tahil_miktari * 15) / 100;
			Tercihler.Kendi_ulusum.ulusun_petrol_miktari -= (Tercihler.Kendi_ulusum.ulusun_petrol_miktari * 15) / 100;
			// Refresh the grain and oil displays so they show the reduced amounts.
			tahil.instance.Tahil_Miktari_Guncelle ();
			petrol.instance.Petrol_Miktari_Guncelle ();
		} else if (odenmemis_kredi_sayisi > 2 && odenmemis_kredi_sayisi <= 5) {
			hepsi_pasif ();
			teknolojik.SetActive (true);
			Tercihler.Kendi_ulusum.ulus_money -= (Tercihler.Kendi_ulusum.ulus_money * 20) / 100;
			// A balance that was already negative ends up as 0 here.
			if (Tercihler.Kendi_ulusum.ulus_money < 0) {
				Tercihler.Kendi_ulusum.ulus_money = 0;
			}
			panelMoney.Parayi_Guncelle ();
			foreach (bolge bo in Tercihler.Kendi_ulusum.ulusun_bolgeleri){
				// Every region must carry tank, helikopter and jet components, or the access to
				// the missing one throws.
				bo.GetComponent<tank> ().bolgenin_tank_sayisi -= ((bo.GetComponent<tank> ().bolgenin_tank_sayisi * 15 ) / 100);
				// The displayed count loses a share of the real count after the line above has
				// already reduced it, not a share of its own value.
				bo.GetComponent<tank> ().bolgenin_gosterilecek_tank_sayisi -= ((bo.GetComponent<tank> ().bolgenin_tank_sayisi * 15) / 100);
				bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi -= ((bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi * 15) / 100);
				bo.GetComponent<helikopter> ().bolgenin_gosterilecek_helikopter_sayisi -= ((bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi * 15) / 100);
				bo.GetComponent<jet> ().bolgenin_jet_sayisi -= ((bo.GetComponent<jet> ().bolgenin_jet_sayisi * 15) / 100);
				bo.GetComponent<jet> ().bolgenin_gosterilecek_jet_sayisi -= ((bo.GetComponent<jet> ().bolgenin_jet_sayisi * 15) / 100);
			}
		} else if (odenmemis_kredi_sayisi > 5 && odenmemis_kredi_sayisi <= 8) {
			hepsi_pasif ();
			haarp.SetActive (true);
			foreach (bolge bo in Tercihler.Kendi_ulusum.ulusun_bolgeleri){
				bo.GetComponent<tank> ().bolgenin_tank_sayisi -= ((bo.GetComponent<tank> ().bolgenin_tank_sayisi * 20) / 100);
				// For example, 100 real tanks drop to 80. A displayed count of 100 then loses 20%
				// of 80, which is 16, leaving 84.
				bo.GetComponent<tank> ().bolgenin_gosterilecek_tank_sayisi -= ((bo.GetComponent<tank> ().bolgenin_tank_sayisi * 20) / 100);
				bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi -= ((bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi * 20) / 100);
				bo.GetComponent<helikopter> ().bolgenin_gosterilecek_helikopter_sayisi -= ((bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi * 20) / 100);
				bo.GetComponent<jet> ().bolgenin_jet_sayisi -= ((bo.GetComponent<jet> ().bolgenin_jet_sayisi * 20) / 100);
				bo.GetComponent<jet> ().bolgenin_gosterilecek_jet_sayisi -= ((bo.GetComponent<jet> ().bolgenin_jet_sayisi * 20) / 100);
			}
			Tercihler.Kendi_ulusum.ulus_money -= (Tercihler.Kendi_ulusum.ulus_money * 25) / 100;
			if (Tercihler.Kendi_ulusum.ulus_money < 0) {
				Tercihler.Kendi_ulusum.ulus_money = 0;
			}
			panelMoney.Parayi_Guncelle ();
			Tercihler.Kendi_ulusum.ulusun_tahil_miktari -= (Tercihler.Kendi_ulusum.ulusun_tahil_miktari * 25) / 100;
			Tercihler.Kendi_ulusum.ulusun_petrol_miktari -= (Tercihler.Kendi_ulusum.ulusun_petrol_miktari * 25) / 100;
			tahil.instance.Tahil_Miktari_Guncelle ();
			petrol.instance.Petrol_Miktari_Guncelle ();
		} else if (odenmemis_kredi_sayisi > 8) {
			hepsi_pasif ();
			darbe.SetActive (true);
			foreach(bolge bo in Tercihler.Kendi_ulusum.ulusun_bolgeleri){
				// Only this top tier also cuts infantry, and it needs a piyade component on every
				// region.
				bo.GetComponent<piyade> ().bolgenin_piyade_sayisi -= ((bo.GetComponent<piyade> ().bolgenin_piyade_sayisi * 40) / 100);
				bo.GetComponent<piyade> ().bolgenin_gosterilecek_piyade_sayisi -= ((bo.GetComponent<piyade> ().bolgenin_piyade_sayisi * 40) / 100);
				bo.GetComponent<tank> ().bolgenin_tank_sayisi -= ((bo.GetComponent<tank> ().bolgenin_tank_sayisi * 40) / 100);
				bo.GetComponent<tank> ().bolgenin_gosterilecek_tank_sayisi -= ((bo.GetComponent<tank> ().bolgenin_tank_sayisi * 40) / 100);
				bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi -= ((bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi * 40) / 100);
				bo.GetComponent<helikopter> ().bolgenin_gosterilecek_helikopter_sayisi -= ((bo.GetComponent<helikopter> ().bolgenin_helikopter_sayisi * 40) / 100);
				bo.GetComponent<jet> ().bolgenin_jet_sayisi -= ((bo.GetComponent<jet> ().bolgenin_jet_sayisi * 40) / 100);
				bo.GetComponent<jet> ().bolgenin_gosterilecek_jet_sayisi -= ((bo.GetComponent<jet> ().bolgenin_jet_sayisi * 40) / 100);
			}
			Tercihler.Kendi_ulusum.ulus_money -= (Tercihler.Kendi_ulusum.ulus_money * 40) / 100;
			if (Tercihler.Kendi_ulusum.ulus_money < 0) {
				Tercihler.Kendi_ulusum.ulus_money = 0;
			}
			panelMoney.Parayi_Guncelle ();
			Tercihler.Kendi_ulusum.ulusun_tahil_miktari -= (Tercihler.Kendi_ulusum.ulusun_tahil_miktari * 40) / 100;
			Tercihler.Kendi_ulusum.ulusun_petrol_miktari -= (Tercihler.Kendi_ulusum.ulusun_petrol_miktari * 40) / 100;
			tahil.instance.Tahil_Miktari_Guncelle ();
			petrol.instance.Petrol_Miktari_Guncelle ();

		}
	}
	/// <summary>
	/// Hides all five panels so that at most the chosen tier's panel is visible.
	/// </summary>
	void hepsi_pasif(){
		kimyasal.SetActive (false);
		teknolojik.SetActive (false);
		iliskiBozma.SetActive (false);
		haarp.SetActive (false);
		darbe.SetActive (false);
	}

	/// <summary>
	/// Hides the penalty panels and this object before handing control back through
	/// Siralama.instance.Devam.
	/// </summary>
	public void Close(){
		hepsi_pasif ();
		gameObject.SetActive (false);
		Siralama.instance.Devam ();
	}

	#endregion
}
