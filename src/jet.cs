/*
 * Tracks a real count and a displayed count, which Start makes equal, plus a total power of count
 * times 100. Jet_Guc recomputes it from the real count.
 */
using UnityEngine;

public class jet : MonoBehaviour
{
    public int bolgenin_jet_sayisi;
    public int bolgenin_gosterilecek_jet_sayisi;
    public bool saldirilabilir;
    public int jetBasinaGuc;
    public int bolgenin_toplam_jet_gucu;

    void Start()
    {
        saldirilabilir = true;
        jetBasinaGuc = 100;
        bolgenin_toplam_jet_gucu = bolgenin_jet_sayisi * jetBasinaGuc;
        bolgenin_gosterilecek_jet_sayisi = bolgenin_jet_sayisi;
    }

    public void Jet_Guc()
    {
        bolgenin_toplam_jet_gucu = bolgenin_jet_sayisi * jetBasinaGuc;
    }
}
