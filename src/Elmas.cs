/*
 * Shows the player nation's diamond count, formatted by formatStringWithDot, in a UI text; Awake
 * keeps the first instance as a shared singleton.
 */
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;

public class Elmas : MonoBehaviour
{
    public static Elmas instance;
    public Text elmas_sayisi_text;

   
    
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	public void Elmas_Sayisi_Kontrol()
    {
        elmas_sayisi_text.text = Tercihler.Kendi_ulusum.ulusun_elmas_sayisi.ToString().formatStringWithDot();
    }
}
