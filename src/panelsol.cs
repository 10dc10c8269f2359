/*
 * Fills the left panel with the player's own nation name and its flag, both taken from
 * Tercihler.Kendi_ulusum.
 */
using UnityEngine;
using UnityEngine.UI;


public class panelsol : MonoBehaviour {

    public static panelsol instance;
    public Text ulus_adi;
    public Image ulus_bayrak;
    // Use this for initialization
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start () {
		
	}
	
    public void Sol_Panel_Kontrol() {

        string isim;
        isim = Tercihler.Kendi_ulusum.Isim;
        // The flag sprite is looked up by nation name; Resources.Load returns null when nothing
        // matches, which clears the image.
        Sprite bayrak_bild = Resources.Load<Sprite>("Flags/sprit/" + isim);

        ulus_adi.text = Tercihler.Kendi_ulusum.Isim;
        ulus_bayrak.sprite= bayrak_bild;
       

    }
   
   
}
