/*
 * Shows the player's rank panel. Banner_Tiklandi reads the stored xp, and Xp_Id_Bul turns it into
 * a level index, xp_id. That index then picks the one active banner object and the entry of each
 * per-level bonus array written to the labels. xp_id is shared state, so it must be set before any
 * display method reads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class banner : MonoBehaviour {

	/// <summary>
	/// Set by the first instance to run Awake; a later copy leaves it unchanged.
	/// </summary>
	public static banner instance;

	public GameObject[] banners;
	public int[] limitBanner;
	public GameObject[] bannerss;

	/// <summary>
	/// Per-level values indexed by xp_id. Because xp_id can reach 11, each of these arrays and
	/// bannerss needs at least twelve entries.
	/// </summary>
	public int[] baslamaParaYuzde;
	public int[] atombombasi;
	public int[] orduyaEtkiYuzdesi;
	public int[] gelireEtkiYuzdesi;
	public int[] tahilArti;
	public int[] petrolArti;

	private int xp;

	public int xp_id;

	public Text text_xp;

	public Text text_baslamaparasiText;
	public Text text_atombombasiText;
	public Text text_orduyaEtkiText;
	public Text text_gelireEtkiText;
	public Text text_tahilArtiText;
	public Text text_petrolArtiText;

	void Awake(){

		if (instance == null) {
			instance = this;
		}

	}

	void Start () {

	}

	public void Banner_Tiklandi(){

		xp = PlayerPrefs.GetInt ("xp");

		text_xp.text = xp.ToString ().formatStringWithDot ();

		// The lookup must run before the banner and label calls, since every one of them indexes
		// arrays with xp_id.
		Xp_Id_Bul ();
		Xpye_Gore_Banner_Cek ();

		Baslangic_Para_Yuzde ();
		Atom_Bombasi ();
		Orduya_Etki ();
		Gelire_Etki ();
		Tahil_Arti ();
		Petrol_Arti ();

	}

	void Baslangic_Para_Yuzde(){
		text_baslamaparasiText.text = "% "+baslamaParaYuzde [xp_id].ToString ();
	}

	void Atom_Bombasi(){
		text_atombombasiText.text = atombombasi [xp_id].ToString ();
	}

	void Orduya_Etki(){
		text_orduyaEtkiText.text = "% "+orduyaEtkiYuzdesi [xp_id].ToString ();
	}

	void Gelire_Etki(){
		text_gelireEtkiText.text = "% "+gelireEtkiYuzdesi [xp_id].ToString ();
	}

	void Tahil_Arti(){
		text_tahilArtiText.text = tahilArti [xp_id].ToString ().formatStringWithDot ();
	}

	void Petrol_Arti(){
		text_petrolArtiText.text = petrolArti [xp_id].ToString ().formatStringWithDot ();
	}

	public void Xpye_Gore_Banner_Cek(){

		Diger_Bannerlari_Kapat ();

		bannerss[xp_id].SetActive (true);

	}

	/// <summary>
	/// Deactivates every banner first, so that only the one enabled afterwards stays visible.
	/// </summary>
	void Diger_Bannerlari_Kapat(){

		for (int i = 0; i < bannerss.Length; i++) {
			bannerss [i].SetActive (false);
		}

	}

	/// <summary>
	/// Walks the ascending limits in limitBanner: xp above limit k-1 and up to limit k gives level
	/// k, and xp above limitBanner[10] gives 11. With limits 100 and 250, xp 180 yields level 1.
	/// With non-negative limits, negative xp reaches the final branch and gets level 0.
	/// </summary>
	public void Xp_Id_Bul(){

		xp = PlayerPrefs.GetInt ("xp");

		if (xp >= 0 && xp <= limitBanner [0]) {
			xp_id = 0;
		} else if (xp > limitBanner [0] && xp <= limitBanner [1]) {
			xp_id = 1;
		} else if (xp > limitBanner [1] && xp <= limitBanner [2]) {
			xp_id = 2;
		} else if (xp > limitBanner [2] && xp <= limitBanner [3]) {
			xp_id = 3;
		} else if (xp > limitBanner [3] && xp <= limitBanner [4]) {
			xp_id = 4;
		} else if (xp > limitBanner [4] && xp <= limitBanner [5]) {
			xp_id = 5;
		}else if (xp > limitBanner [5] && xp <= limitBanner [6]) {
			xp_id = 6;
		}else if (xp > limitBanner [6] && xp <= limitBanner [7]) {
			xp_id = 7;
		}else if (xp > limitBanner [7] && xp <= limitBanner [8]) {
			xp_id = 8;
		}else if (xp > limitBanner [8] && xp <= limitBanner [9]) {
			xp_id = 9;
		}else if (xp > limitBanner [9] && xp <= limitBanner [10]) {
			xp_id = 10;
		}else if (xp > limitBanner [10]) {
			xp_id = 11;
		} else if(xp < 0){
			xp = 0;
			xp_id = 0;
		}


	}



}
