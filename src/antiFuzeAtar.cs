/*
 * Holds a count for this unit type and a total power equal to count times 15, set in Start. The
 * unit is never attackable. Call AntiFuzeAtar_Guc after changing the count, because the total is
 * not refreshed otherwise.
 */
using UnityEngine;

public class antiFuzeAtar : MonoBehaviour
{
    public int bolgenin_antiFuzeAtarsayisi;
    public bool saldirilabilir;
    public int antiFuzeAtarBasinaGuc;
    public int bolgenin_toplam_antiFuzeAtar_gucu;

    void Start()
    {
        saldirilabilir = false;
        antiFuzeAtarBasinaGuc = 15;
        bolgenin_toplam_antiFuzeAtar_gucu = bolgenin_antiFuzeAtarsayisi * antiFuzeAtarBasinaGuc;
    }

    public void AntiFuzeAtar_Guc()
    {
        bolgenin_toplam_antiFuzeAtar_gucu = bolgenin_antiFuzeAtarsayisi * antiFuzeAtarBasinaGuc;
    }
}
