/*
 * Keeps a region's unit count and derives its total strength at 40 per unit; Start also copies the
 * count into bolgenin_gosterilecek_fuzeAtar_sayisi and sets saldirilabilir true.
 */
using UnityEngine;

public class fuzeAtar : MonoBehaviour {

    [HideInInspector] public int bolgenin_fuzeAtar_sayisi;
    [HideInInspector] public int bolgenin_gosterilecek_fuzeAtar_sayisi;
    [HideInInspector] public bool saldirilabilir;
    [HideInInspector] public int fuzeAtarBasinaGuc;
    [HideInInspector] public int bolgenin_toplam_fuzeAtar_gucu;

    // ilk basta degerleri belirleme
    void Start () {
        saldirilabilir = true; //fuze atarlar baska bolgeye saldiri yapabilir
        fuzeAtarBasinaGuc = 40; //birim basina guc katsayisi
        bolgenin_toplam_fuzeAtar_gucu = bolgenin_fuzeAtar_sayisi * fuzeAtarBasinaGuc;
        bolgenin_gosterilecek_fuzeAtar_sayisi = bolgenin_fuzeAtar_sayisi;
    }

    /// <summary>
    /// Recomputes the total from the current count after it changes, since Start does so only once;
    /// 3 units give 120.
    /// </summary>
    public void FuzeAtar_Guc() {
        bolgenin_toplam_fuzeAtar_gucu = bolgenin_fuzeAtar_sayisi * fuzeAtarBasinaGuc;
    }

}
