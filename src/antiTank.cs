using UnityEngine;

/// <summary>
/// Holds one region's anti-tank count and per-unit power, and derives the region's total anti-tank
/// power.
/// </summary>
public class antiTank : MonoBehaviour {

    [HideInInspector] public int bolgenin_antiTanksayisi;
    [HideInInspector] public bool saldirilabilir;
   [HideInInspector] public int antiTankBasinaGuc;
    [HideInInspector] public int bolgenin_toplam_antiTank_gucu;

    // ilk basta degerleri belirleme
    void Start () {
        saldirilabilir = false; //anti tanklar baska bolgeye saldiri yapamaz
        antiTankBasinaGuc = 20; //birim basina guc katsayisi
        bolgenin_toplam_antiTank_gucu = bolgenin_antiTanksayisi * antiTankBasinaGuc;
	}

    /// <summary>
    /// Call after the count changes, since the total is not recomputed on its own. For example, 3
    /// units give 60.
    /// </summary>
    public void AntiTank_Guc() {
        bolgenin_toplam_antiTank_gucu = bolgenin_antiTanksayisi * antiTankBasinaGuc;
    }

}
