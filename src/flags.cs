/*
 * Handles a one-time flag purchase and a single-choice flag picker, both stored in PlayerPrefs.
 * Start seeds missing keys and restores the chosen toggle, then Aktiflik_Kontrol sets the buy
 * button and the activation toggle from the stored gold and flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class flags : MonoBehaviour {

	public static flags instance;

	public Toggle[] toggles;
	public Toggle aktif_et_toggle;
	public Button buy_button;

	private int altin_miktari;
	private int bayrak_sayisi;

	private bool aktif_varmi;

	private int hangisi_aktif;

	/// <summary>
	/// Missing keys are written as 0, so a first run starts with toggle 0 selected and the flag
	/// neither bought nor active.
	/// </summary>
	void Start () {

		bayrak_sayisi = toggles.Length;

		if (PlayerPrefs.HasKey ("aktifToggle")) {

			PlayerPrefs.GetInt ("aktifToggle");

		}else{

			PlayerPrefs.SetInt ("aktifToggle", 0);

		}

		if (PlayerPrefs.HasKey ("flagAlindimi")) {

			PlayerPrefs.GetInt ("flagAlindimi");

		}else{

			PlayerPrefs.SetInt ("flagAlindimi", 0);

		}

		if (PlayerPrefs.HasKey ("flagAktifmi")) {

			PlayerPrefs.GetInt ("flagAktifmi");

		}else{

			PlayerPrefs.SetInt ("flagAktifmi", 0);

		}

		hangisi_aktif = PlayerPrefs.GetInt ("aktifToggle");

		aktif_varmi = true;

		Toggle_Kapat ();
		Aktiflik_Kontrol ();

	}

	/// <summary>
	/// The buy button is usable only while the flag is unbought and the gold key holds at least 50.
	/// The activation toggle stays off and locked until a purchase is recorded.
	/// </summary>
	void Aktiflik_Kontrol(){

		altin_miktari = PlayerPrefs.GetInt ("Kasam");

		if (PlayerPrefs.GetInt ("flagAlindimi") == 0) {

			if (altin_miktari >= 50) {
				buy_button.interactable = true;
			} else {
				buy_button.interactable = false;
			}

		} else {
			buy_button.interactable = false;
		}

		if (PlayerPrefs.GetInt ("flagAlindimi") == 0) {
			aktif_et_toggle.isOn = false;
			aktif_et_toggle.interactable = false;
		} else {

			if(PlayerPrefs.GetInt("flagAktifmi") == 0){
				aktif_et_toggle.isOn = false;
				aktif_et_toggle.interactable = true;
			}else{
				aktif_et_toggle.isOn = true;
				aktif_et_toggle.interactable = true;
			}

		}

	}

	/// <summary>
	/// Takes 50 from the stored gold and marks the purchase, then refreshes the controls so the buy
	/// button locks.
	/// </summary>
	public void Flaglari_Al(){

		int altin = PlayerPrefs.GetInt ("Kasam");

		altin = altin - 50;

		PlayerPrefs.SetInt ("Kasam", altin);

		PlayerPrefs.SetInt ("flagAlindimi", 1);

		Aktiflik_Kontrol ();

	}

	public void Flagi_Aktiflestir(){

		if (aktif_et_toggle.isOn) {
			PlayerPrefs.SetInt ("flagAktifmi", 1);
		}else{
			PlayerPrefs.SetInt ("flagAktifmi", 0);
		}

		Aktiflik_Kontrol ();

	}

	/// <summary>
	/// Leaves only the toggle at hangisi_aktif on and clickable, and turns every other one off and
	/// locks it.
	/// </summary>
	void Toggle_Kapat(){

		for (int i = 0; i < toggles.Length; i++) {
			if (i == hangisi_aktif) {
				toggles [i].interactable = true;
				toggles [i].isOn = true;
			} else {
				toggles [i].interactable = false;
				toggles [i].isOn = false;
			}
		}

	}

	void Toggle_Ac(){

		for (int i = 0; i < toggles.Length; i++) {
			toggles [i].interactable = true;
			toggles [i].isOn = false;
		}

	}

	/// <summary>
	/// Turning a toggle on stores its index and locks the rest; turning it off unlocks every toggle
	/// and clears them all.
	/// </summary>
	public void Toggle_Changed(int id){

		if (toggles [id].isOn) {
			PlayerPrefs.SetInt ("aktifToggle",id);

			hangisi_aktif = PlayerPrefs.GetInt ("aktifToggle");

			Toggle_Kapat ();

		}else{

			Toggle_Ac ();

		}

	}

}
