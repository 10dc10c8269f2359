/*
 * Stores this unit type's count and a total power of count times 30, computed in Start and again
 * by UcakSavar_Guc. The unit is never attackable.
 */
using UnityEngine;

public class ucaksavar : MonoBehaviour
{
    public int bolgenin_ucaksavar_sayisi;
    public bool saldirilabilir;
    public int ucaksavarBasinaGuc;
    public int bolgenin_toplam_ucaksavar_gucu;
    void Start()
    {
        saldirilabilir = false;
        ucaksavarBasinaGuc = 30;
        bolgenin_toplam_ucaksavar_gucu = bolgenin_ucaksavar_sayisi * ucaksavarBasinaGuc;
    }

    public void UcakSavar_Guc()
    {
        bolgenin_toplam_ucaksavar_gucu = bolgenin_ucaksavar_sayisi * ucaksavarBasinaGuc;
    }
    
}
