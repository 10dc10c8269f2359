/*
 * Stores one region's transport ships: count, capacity, whether it can be attacked, power per ship
 * and total power, plus default unit numbers for each ship. Start sets the count to zero, so total
 * power starts at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class tasimaGemisi : MonoBehaviour
{
    public int bolgenin_tasimaGemisi_sayisi;
    public int bolgenin_gosterilecek_tasimaGemisi_sayisi;
    public int tasima_kapasitesi;
    public bool saldirilabilir;
    public int tasimaGemisiBasinaGuc;
    public int bolgenin_toplam_tasimaGemisi_gucu;
    /// <summary>
    /// Default units for each ship; nothing in this class changes them.
    /// </summary>
    public int tg_piyade_sayisi=8000;
    public int tg_tank_sayisi = 50;
    public int tg_fuzeAtar_sayisi = 50;
    public int tg_helikopter_sayisi = 10;

    // Start is called before the first frame update
    void Start()
    {
        saldirilabilir = true;
        tasima_kapasitesi = 10000; //bir tanesine denk gelen miktar.
        bolgenin_tasimaGemisi_sayisi = 0;
        // Power of one ship; the total is count times this value.
        tasimaGemisiBasinaGuc = 13700;
        bolgenin_toplam_tasimaGemisi_gucu = (tasimaGemisiBasinaGuc*bolgenin_tasimaGemisi_sayisi);
        bolgenin_gosterilecek_tasimaGemisi_sayisi = bolgenin_tasimaGemisi_sayisi;
    }
    /// <summary>
    /// Must be called after the count changes, since the total is not kept up to date otherwise;
    /// for example, 3 ships give 3 * 13700 = 41100.
    /// </summary>
    public void TasimaGemisi_Guc()
    {
        bolgenin_toplam_tasimaGemisi_gucu = bolgenin_tasimaGemisi_sayisi * tasimaGemisiBasinaGuc;
    }
}
