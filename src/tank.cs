using UnityEngine;

/// <summary>
/// Tanks in a region, with 50 strength per tank.
/// </summary>
public class tank : MonoBehaviour
{
    public int bolgenin_tank_sayisi;
    public int bolgenin_gosterilecek_tank_sayisi;
    public int tankBasinaGuc;
    public int bolgenin_toplam_tank_gucu;

    void Start()
    {
        tankBasinaGuc = 50;
        bolgenin_toplam_tank_gucu = bolgenin_tank_sayisi * tankBasinaGuc;
        bolgenin_gosterilecek_tank_sayisi = bolgenin_tank_sayisi;
    }

    /// <summary>
    /// Recomputes the total strength after the tank count changes.
    /// </summary>
    public void Tank_Guc()
    {
        bolgenin_toplam_tank_gucu = bolgenin_tank_sayisi * tankBasinaGuc;
    }
}
