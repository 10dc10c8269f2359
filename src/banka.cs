/*
 * Runs the player's bank. A one-time payment of 10000 builds it. After that the player can borrow
 * a slider-chosen amount, owe it with 10% added, and repay it in installments. Panel methods
 * switch which of four panels is active and refresh texts and button states from the shared
 * fields. Borrowing and paying change Tercihler.Kendi_ulusum.ulus_money and then call
 * panelMoney.Parayi_Guncelle. bankaceza reads kac_taksit_odemedi from the shared instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class banka : MonoBehaviour {

	public static banka instance;

	public bool bankaya_borcum_varmi;
	public float bankaya_borc_miktari;
	public int taksit_sayisi;
	public int odemeye_kalan_adim; //zaten alınınca 3 adım açılmadan ödenemiyor.
	float taksit_miktari;
	public int kacinci_taksitteyim;
	public bool banka_kuruldumu;
	public int borcu_aldigim_adim;
	public int kac_taksit_odemedi;
	public bool bu_el_taksit_odendimi;
	public int taksit_bitmesine_kalan_adim;
	public int kredi_notu;
	public bool kredi_bittimi;


	//panel veriables
	public Text ulusun_para_miktari;
	public Text t_kredi_notu;
	public GameObject p_tab;
	public GameObject p_borclar;
	public GameObject p_borcAl;
	public GameObject p_genel;
	public Button b_build;
	public Button b_borclar;
	public Button b_borcAl;
	public Button b_genel;
	int ulusun_parasi;
	int max_alinabilecek_borc_miktari;
    public Text max_text;
    public Text alinacak_text;
	public Slider slider_borc_miktari_belirle;
	//borclar penceresi için
	public Text t_borc_miktari ;
	public Text t_taksit_tutari;
	public Text t_taksit_odeme_tarihi;
	public Text t_kalan_taksit_sayisi;
	public GameObject t_odenmeyen_taksit_var;
	public Button b_taksit_ode;


	public string tarih_;


	void Awake(){
		if (instance == null) {
			instance = this;
		}
	}

	// Use this for initialization
	void Start () {
		bankaya_borcum_varmi = false;
		kredi_bittimi = false;
		bankaya_borc_miktari = 0;
		taksit_sayisi = 10;
		odemeye_kalan_adim = 3;
		kacinci_taksitteyim = 0;
		kac_taksit_odemedi = 0;
		banka_kuruldumu = false;
		bu_el_taksit_odendimi = false;
		// Installments are counted down from ten. Taksit_Tutari_Kontrol divides the remaining debt
		// by this count, and Taksit_Tarihi_Kontrol uses it to find how many have elapsed.
		taksit_bitmesine_kalan_adim = 10;
		// Borrowing requires at least 500, and each fully repaid loan adds 200.
		kredi_notu = 1000;
	}
	

	#region ANA PENCERE 
	public void Tab_Paneli_Ac(){
		p_tab.SetActive (true);
		p_borcAl.SetActive (false);
		p_borclar.SetActive (false);
		p_genel.SetActive (false);
		ulusun_para_miktari.text = "$ " + Tercihler.Kendi_ulusum.ulus_money.ToString().formatStringWithDot();
		t_kredi_notu.text = kredi_notu.ToString ().formatStringWithDot ();
		Tab_Butonlar_Kontrol ();

	}

	/// <summary>
	/// Before the bank exists, only the build button can be enabled, and only with at least 10000
	/// money. After it exists, borrowing is enabled when there is no debt and kredi_notu is at
	/// least 500. The debts panel is enabled only while a debt exists. The general button stays
	/// disabled in both states.
	/// </summary>
	void Tab_Butonlar_Kontrol(){

		if (!banka_kuruldumu) {
			if (Tercihler.Kendi_ulusum.ulus_money >= 10000) {
				b_build.interactable = true;
			} else {
				b_build.interactable = false;
			}
			b_borcAl.interactable = false;
			b_borclar.interactable = false;
			b_genel.interactable = false;
		} else {
			b_build.interactable = false;
			b_genel.interactable = false;
			if (!bankaya_borcum_varmi) {
				if (kredi_notu >= 500) {
					b_borclar.interactable = false;
					b_borcAl.interactable = true;
				} else {
					b_borclar.interactable = false;
					b_borcAl.interactable = false;
				}
			} else {
				b_borclar.interactable = true;
				b_borcAl.interactable = false;
			}
		}


	}

	public void Back_To_Tab(){
		Tab_Paneli_Ac ();
	}
	public void Close(){
		Back_To_Tab ();
		Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
	}
	#endregion
	//muhasebe binasını kurma kodları
	public void Banka_Kur(){
		// The cost is checked again here. With less than 10000, nothing is deducted and the panel
		// is not refreshed.
		if (Tercihler.Kendi_ulusum.ulus_money >= 10000) {
			Tercihler.Kendi_ulusum.ulus_money -= 10000;
			panelMoney.Parayi_Guncelle ();
			banka_kuruldumu = true;
			Back_To_Tab ();
		}
	}
	#region BORÇ ALMA PENCERESI
	public void Banka_Borc_Al(){
		p_tab.SetActive (false);
		p_borcAl.SetActive (true);
		p_borclar.SetActive (false);
		p_genel.SetActive (false);

		ulusun_parasi = Tercihler.Kendi_ulusum.ulus_money;
        // The limit is three times the summed bolge_geliri of the player's regions. For example,
        // incomes of 2000 and 3000 give a maximum of 15000 and a slider minimum and starting value
        // of 1500. With no regions, all three are 0.
        int g = 0;
        foreach (bolge bo in Tercihler.Kendi_ulusum.ulusun_bolgeleri) {
            g += bo.bolge_geliri;
        }

        max_alinabilecek_borc_miktari = g * 3;
        max_text.text = max_alinabilecek_borc_miktari.ToString().formatStringWithDot();
		slider_borc_miktari_belirle.maxValue = max_alinabilecek_borc_miktari;
		slider_borc_miktari_belirle.minValue = max_alinabilecek_borc_miktari / 10f;
		slider_borc_miktari_belirle.value = slider_borc_miktari_belirle.minValue;


        
        // Shows the starting amount using integer division, so any fraction of the tenth is
        // dropped from the text.
        alinacak_text.text = ((max_alinabilecek_borc_miktari / 10).ToString()).formatStringWithDot();
        

    }

    public void slider_borc_miktari_change(){
        alinacak_text.text = slider_borc_miktari_belirle.value.ToString().formatStringWithDot();

    }

	public void Banka_Borc_Parayi_Al(){
		// Convert.ToInt32 rounds the float slider value to the nearest integer, with halves going
		// to the even neighbour.
		Tercihler.Kendi_ulusum.ulus_money += Convert.ToInt32 (slider_borc_miktari_belirle.value);
		panelMoney.Parayi_Guncelle ();
		bankaya_borcum_varmi = true;
		// Adds 10% interest. Borrowing 10000 gives a debt of 11000 and an installment of 1100.
		float faizli_borc = slider_borc_miktari_belirle.value + ((slider_borc_miktari_belirle.value * 10) / 100);
		bankaya_borc_miktari = faizli_borc;
		taksit_miktari = bankaya_borc_miktari / 10;
		kacinci_taksitteyim = 1;
		// Taksit_Tarihi_Kontrol counts due steps from this step.
		borcu_aldigim_adim = Siralama.instance.step;
		Back_To_Tab ();
	}

	#endregion

	#region borçlar penceresi

	public void Banka_Borclar_Ac(){
		p_tab.SetActive (false);
		p_borcAl.SetActive (false);
		p_borclar.SetActive (true);
		p_genel.SetActive (false);

		//byladigi borc miktarı
		t_borc_miktari.text = Math.Round(bankaya_borc_miktari , 0).ToString().formatStringWithDot ();

		//taksit tutarı

		Taksit_Tutari_Kontrol ();

		t_taksit_tutari.text = Math.Round (taksit_miktari , 0).ToString().formatStringWithDot ();


		//taksit ödeme tarihi
		Taksit_Tarihi_Kontrol ();
		t_taksit_odeme_tarihi.text = tarih_;


		//kalan taksit sayısı
		t_kalan_taksit_sayisi.text = taksit_bitmesine_kalan_adim.ToString ();

		// While odemeye_kalan_adim is above zero, no installment is due and paying stays disabled.
		// After that, paying needs money covering the rounded installment and no payment yet this
		// turn. The unpaid notice shows only while kac_taksit_odemedi is positive.
		if (odemeye_kalan_adim > 0) {
			b_taksit_ode.interactable = false;
			t_odenmeyen_taksit_var.SetActive (false);
		} else {
			t_odenmeyen_taksit_var.SetActive (kac_taksit_odemedi > 0);
			if(Tercihler.Kendi_ulusum.ulus_money < Convert.ToInt32 (taksit_miktari)){
				b_taksit_ode.interactable = false;
			}else {
				if(bu_el_taksit_odendimi == false){
					b_taksit_ode.interactable = true;
				}else{
					b_taksit_ode.interactable = false;
				}
			}
		}


	}

	/// <summary>
	/// Before payments start, the installment is a tenth of the debt. After that, the remaining
	/// debt is spread over the remaining installments, leaving out this turn's installment if it is
	/// already paid. For example, a debt of 8800 with 8 remaining gives 1100, and after paying,
	/// 7700/(8-1) is again 1100. At ten or more unpaid installments, the previous amount is kept.
	/// </summary>
	public void Taksit_Tutari_Kontrol(){
		if (odemeye_kalan_adim > 0) {
			taksit_miktari = bankaya_borc_miktari / 10;
		} else {
			if (kac_taksit_odemedi < 10) {
				if (bu_el_taksit_odendimi == false) {
					taksit_miktari = bankaya_borc_miktari / taksit_bitmesine_kalan_adim;
				} else {
					taksit_miktari = bankaya_borc_miktari / (taksit_bitmesine_kalan_adim - 1);
				}
			}
		}
	}

	public void Taksit_Tarihi_Kontrol(){
		// The due step is the loan step, plus the installments elapsed (10 minus remaining), plus
		// three steps of grace. A loan at step 5 with 8 remaining gives 5+2+3=10. Banka_Borclar_Ac
		// displays tarih_ right after this call.
		var odeme_adimi = borcu_aldigim_adim + (10 - taksit_bitmesine_kalan_adim) + 3;
		year.instance.Taksit_Tarihi_Kontrol (odeme_adimi);

	}


	/// <summary>
	/// Pays only when money covers the rounded installment. A payment marks this turn as paid and
	/// clears the unpaid count.
	/// </summary>
	public void Taksit_Ode(){
		if (Tercihler.Kendi_ulusum.ulus_money >= Convert.ToInt32(taksit_miktari)) {
			Tercihler.Kendi_ulusum.ulus_money -= Convert.ToInt32 (taksit_miktari);
			panelMoney.Parayi_Guncelle ();
			bankaya_borc_miktari -= taksit_miktari;
			bu_el_taksit_odendimi = true;
			kacinci_taksitteyim++;
			kac_taksit_odemedi = 0;
		}
		// Runs whether or not a payment was made. A debt at or below zero closes the loan, adds
		// 200 to the credit note, resets the counters for the next loan and sets kredi_bittimi.
		if (bankaya_borc_miktari <= 0) {
			kredi_notu += 200;
			bankaya_borcum_varmi = false;
            kacinci_taksitteyim = 1;
            bankaya_borc_miktari = 0;
			kac_taksit_odemedi = 0;
			odemeye_kalan_adim = 3;
            taksit_bitmesine_kalan_adim = 10;
			kredi_bittimi = true;

        }
		Back_To_Tab ();
	}

	#endregion





}
