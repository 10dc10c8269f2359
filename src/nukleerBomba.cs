/*
 * Derives a region's total strength as count times nukleerBasinaGuc; Start sets nothing, so the
 * factor is 0 until assigned.
 */
using UnityEngine;

public class nukleerBomba : MonoBehaviour
{
    [HideInInspector] public int bolgenin_nukleer_sayisi;
    [HideInInspector] public int nukleerBasinaGuc;
    [HideInInspector] public int bolgenin_toplam_nukleer_gucu;

    void Start () {       
	}

    public void Nukleer_Guc() {
        bolgenin_toplam_nukleer_gucu = bolgenin_nukleer_sayisi * nukleerBasinaGuc;
    }
}
