/*
 * Lets the player choose which nations take part in a custom scenario on the WMSK map.
 * Editor_Acildi loads the slot count from the PlayerPrefs key CustomSenaryoMillet and empties the
 * selection. Each pick, whether made by Ulus_Secildi or Random_Sec, marks a nation non-natural,
 * paints it translucent white and uses up one slot. The start button is enabled once no slots
 * remain, and StartGame then makes every nation that is still natural and owns regions transparent
 * before switching the mode to Sınır.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;

public class gameEditor : MonoBehaviour {
    public static gameEditor instance;
    private WMSK map;
    /// <summary>
    /// Slots still free; it goes down with each pick and up with each unpick.
    /// </summary>
    private int ulus_sayisi;
    public Text t_ulus_sayisi;
    public Button b_startGame;

    public List<ulus> secilen_uluslar;

    
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

	// Use this for initialization
	void Start () {
        // The map must be set here before any painting call.
        map = WMSK.instance;
	}
	
	
	public void Editor_Acildi()
    {
        secilen_uluslar = new List<ulus>();
        ulus_sayisi = PlayerPrefs.GetInt("CustomSenaryoMillet");
        t_ulus_sayisi.text = ulus_sayisi.ToString();
        b_startGame.interactable = false;
    }

    public void Ulus_Secildi(ulus secilen_ulus)
    {
       
      
        // Clicking a picked nation again unpicks it, restores its colour and gives the slot back.
        if (secilen_uluslar.Contains(secilen_ulus))
        {
            Ulusu_Rengine_Boya(secilen_ulus);
            ulus_sayisi++;
            b_startGame.interactable = false;
            t_ulus_sayisi.text = ulus_sayisi.ToString();
            secilen_ulus.ulus_naturalmi = true;
            secilen_uluslar.Remove(secilen_ulus);
        }
        else {
            // A pick needs a free slot and a nation with at least one region, because painting
            // uses ulusun_bolgeleri[0]; the player's own nation is refused.
            if (ulus_sayisi > 0 && secilen_ulus != Tercihler.Kendi_ulusum && !secilen_uluslar.Contains(secilen_ulus)&& secilen_ulus.ulusun_bolgeleri.Count > 0)
            {
                secilen_uluslar.Add(secilen_ulus);
                secilen_ulus.ulus_naturalmi = false;
                Ulusu_Beyaza_Boya(secilen_ulus);
                ulus_sayisi--;
                t_ulus_sayisi.text = ulus_sayisi.ToString();
                if (ulus_sayisi <= 0)
                {
                    b_startGame.interactable = true;
                }
            }
        }

       
    }

    void Ulusu_Beyaza_Boya(ulus ulus_)
    {
        // The colour is white at 0.65 alpha, so the map still shows through.
        Color beyaz = new Color(1, 1, 1, 0.65f);
        // The country is looked up by the name of the nation's first region.
        map.ToggleCountrySurface(ulus_.ulusun_bolgeleri[0].name, true, beyaz);
    }

    void Ulusu_Rengine_Boya(ulus ulus_)
    {
        map.ToggleCountrySurface(ulus_.ulusun_bolgeleri[0].name, true, ulus_.Renk);
    }

    /// <summary>
    /// The slot count and button are restored inside the loop, so with nothing selected they stay
    /// as they were.
    /// </summary>
    public void Reset() {
        foreach (ulus ulus_ in secilen_uluslar)
        {
            ulus_.ulus_naturalmi = true;
            ulus_sayisi = PlayerPrefs.GetInt("CustomSenaryoMillet");
            t_ulus_sayisi.text = ulus_sayisi.ToString();
            b_startGame.interactable = false;
            Ulusu_Rengine_Boya(ulus_);
        }
        secilen_uluslar.Clear();
    }

    public void StartGame()
    {

        foreach (ulus ulus_ in Tercihler.butun_uluslar)
        {
            if (ulus_.ulus_naturalmi && ulus_.ulusun_bolgeleri.Count > 0)
            {
                Color transparan = new Color(1, 1, 1, 0);
                ulus_.Renk = transparan;
                Ulusu_Rengine_Boya(ulus_);
                
            }
        }
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;

        

    }

    public void Random_Sec()
    {

        // Rejected random draws are simply drawn again until every slot is filled.
        while (ulus_sayisi > 0)
        {
            int adet = Tercihler.butun_uluslar.Count;
            int rastgele_sayi = Random.Range(0, adet);
            ulus ulus_ = Tercihler.butun_uluslar[rastgele_sayi];
            if (ulus_sayisi > 0 && ulus_ != Tercihler.Kendi_ulusum && !secilen_uluslar.Contains(ulus_)&& ulus_.ulusun_bolgeleri.Count > 0)
            {
                secilen_uluslar.Add(ulus_);
                ulus_.ulus_naturalmi = false;
                Ulusu_Beyaza_Boya(ulus_);
                ulus_sayisi--;
            }
            
        }
        t_ulus_sayisi.text = ulus_sayisi.ToString();
        if (ulus_sayisi <= 0)
        {
            b_startGame.interactable = true;
        }
    }

}
