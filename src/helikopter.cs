/*
 * Tracks this unit type's real count and a separate displayed count, which Start makes equal, plus
 * a total power of count times 70. Helikopter_Guc recomputes the total from the real count only.
 */
using UnityEngine;

public class helikopter : MonoBehaviour
{
    public int bolgenin_helikopter_sayisi;
    public int bolgenin_gosterilecek_helikopter_sayisi;
    public bool saldirilabilir;
    public int helikopterBasinaGuc;
    public int bolgenin_toplam_helikopter_gucu;

    void Start()
    {
        saldirilabilir = true;
        helikopterBasinaGuc = 70;
        bolgenin_toplam_helikopter_gucu = bolgenin_helikopter_sayisi * helikopterBasinaGuc;
        bolgenin_gosterilecek_helikopter_sayisi = bolgenin_helikopter_sayisi;
    }

    public void Helikopter_Guc()
    {
        bolgenin_toplam_helikopter_gucu = bolgenin_helikopter_sayisi * helikopterBasinaGuc;
    }
}
