/*
 * Keeps a region's unit count and derives its total strength at 1 per unit, so the total equals
 * the count; Start also copies the count into bolgenin_gosterilecek_piyade_sayisi.
 */
using UnityEngine;

public class piyade : MonoBehaviour {

    [HideInInspector] public int bolgenin_piyade_sayisi;
    [HideInInspector] public int bolgenin_gosterilecek_piyade_sayisi;
    [HideInInspector] public bool saldirilabilir;
    [HideInInspector] public int piyadeBasinaGuc;
    [HideInInspector] public int bolgenin_toplam_piyade_gucu;

    // ilk basta degerleri belirleme
    void Start () {
        saldirilabilir = true; //piyadeler baska bolgeye saldiri yapabilir
        piyadeBasinaGuc = 1; //birim basina guc katsayisi
        bolgenin_toplam_piyade_gucu = bolgenin_piyade_sayisi * piyadeBasinaGuc;
        bolgenin_gosterilecek_piyade_sayisi = bolgenin_piyade_sayisi;
    }

    /// <summary>
    /// Call after the count changes, since Start computes the total only once.
    /// </summary>
    public void Piyade_Guc() {
        bolgenin_toplam_piyade_gucu = bolgenin_piyade_sayisi * piyadeBasinaGuc;
    }

}
