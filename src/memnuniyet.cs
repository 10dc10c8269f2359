/*
 * Adjusts the player nation's public and army satisfaction scores held on Tercihler.Kendi_ulusum,
 * with one public method per fixed step. Each method changes the score, clamps it, asks every
 * region of the nation to re-run its check for that score, and writes the new value to its label.
 * Public changes trigger Bolge_EkonomiG_Kontrol and army changes trigger Bolge_OrduG_Kontrol.
 * Raises cap at 100, and cuts stop at a floor of 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class memnuniyet : MonoBehaviour {

	/// <summary>
	/// Holds the first instance to run Awake; a later copy does not replace it.
	/// </summary>
	public static memnuniyet instance;

	/// <summary>
	/// Labels showing the plain integer score after each change.
	/// </summary>
	public Text halk_memnuniyet_text;
	public Text ordu_memnuniyet_text;

	void Awake () {

		if (instance == null) {
			instance = this;
		}

	}

	void Start () {

	}

	/// <summary>
	/// Clamping happens before the region loop, so every region sees a value no higher than 100. At
	/// 100, a raise leaves the score unchanged but still refreshes the regions and the label.
	/// </summary>
	public void Halk_Bir_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde += 1;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde > 100) {
			
			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// From 99, adding 2 gives 101, which is cut back to 100 before the regions are rechecked.
	/// </summary>
	public void Halk_Iki_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde += 2;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde > 100) {

			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Same pattern with a step of 3. Only the upper cap is applied, so a score below 20 stays
	/// below it after the raise.
	/// </summary>
	public void Halk_Uc_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde += 3;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde > 100) {

			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 5: from 97 the sum 102 clamps to 100, then each region recomputes.
	/// </summary>
	public void Halk_Bes_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde += 5;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde > 100) {

			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 10; from 95 the result is 100, not 105.
	/// </summary>
	public void Halk_On_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde += 10;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde > 100) {

			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// The floor test uses &lt;=, so landing exactly on 20 also reassigns 20. A cut never leaves
	/// the score below 20, however low it was before.
	/// </summary>
	public void Halk_Bir_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde -=1;
		
		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde <= 20) {

			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 2: from 21 the result 19 is raised back to 20.
	/// </summary>
	public void Halk_Iki_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde -= 2;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 3. Regions are rechecked after the floor is applied, so they never see a public
	/// score under 20.
	/// </summary>
	public void Halk_Uc_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde -= 3;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 5: from 24 the difference 19 becomes 20.
	/// </summary>
	public void Halk_Bes_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde -= 5;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 10; from 25 the score lands on 20 rather than 15.
	/// </summary>
	public void Halk_On_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde -= 10;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// The largest cut, 15, and the only step with no matching raise. From 30 it gives 20; from 40
	/// it gives 25.
	/// </summary>
	public void Halk_Onbes_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde -= 15;

		if (Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_EkonomiG_Kontrol ();

		}

		halk_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_halk_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Army counterpart of the public raise, with the same cap at 100. Regions run
	/// Bolge_OrduG_Kontrol, so their economy checks are not re-run.
	/// </summary>
	public void Ordu_Bir_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde += 1;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde > 100) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 2; from 99 the army score clamps to 100.
	/// </summary>
	public void Ordu_Iki_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde += 2;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde > 100) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 3; from 98 the sum 101 clamps to 100.
	/// </summary>
	public void Ordu_Uc_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde += 3;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde > 100) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 5, with the same cap applied before each region's army check.
	/// </summary>
	public void Ordu_Bes_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde += 5;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde > 100) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 10; from 92 the score becomes 100.
	/// </summary>
	public void Ordu_On_Puan_Yukselt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde += 10;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde > 100) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 100;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {

			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Army cut of 1, with the same floor of 20 applied before the regions recheck their army
	/// state.
	/// </summary>
	public void Ordu_Bir_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde -= 1;
		
		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 2: from 21 the result 19 is raised to 20.
	/// </summary>
	public void Ordu_Iki_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde -= 2;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 3; from 50 the army score becomes 47.
	/// </summary>
	public void Ordu_Uc_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde -= 3;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 5; from 23 the army score is held at 20.
	/// </summary>
	public void Ordu_Bes_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde -= 5;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 10; from 28 the result would be 18, so 20 is stored.
	/// </summary>
	public void Ordu_On_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde -= 10;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}

	/// <summary>
	/// Step of 15, with no matching raise; from 35 the army score ends exactly at 20.
	/// </summary>
	public void Ordu_Onbes_Puan_Azalt() {

		Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde -= 15;

		if (Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde <= 20) {
			
			Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde = 20;

		}

		foreach (var bolgem in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
			
			bolgem.Bolge_OrduG_Kontrol ();

		}

		ordu_memnuniyet_text.text = Tercihler.Kendi_ulusum.ulusun_ordu_memnuniyet_yuzde.ToString ();

	}
	
}
