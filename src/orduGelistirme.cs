using UnityEngine;

/// <summary>
/// Per-region army development levels, each starting at 0, raised one at a time in panelUpgrade up
/// to its cap of 10. The army twin of ekonomiGelistirme.
/// </summary>
public class orduGelistirme : MonoBehaviour
{
    public int bolgenin_egitim_merkezi_level;
    public int bolgenin_tatbikat_merkezi_level;
    public int bolgenin_savunma_sanayi_level;
    public int bolgenin_arge_level;
    public int bolgenin_uydu_level;
    // Civil recruitment level; each level is worth 5000 recruits (panelUpgrade) and adds no effect.
    public int bolgenin_sivil_level;

    /// <summary>
    /// Effect per level for each building, in the same order as the levels above, growing with the
    /// price as in ekonomiGelistirme: training centre 1, exercise centre 2, defence industry 3,
    /// research 4, satellite 5. bolge.Bolge_OrduG_Kontrol divides the sum by 3, so ten levels of all
    /// five give 50%.
    /// </summary>
    public int bolgenin_em_lb_etki = 1;
    public int bolgenin_tm_lb_etki = 2;
    public int bolgenin_ss_lb_etki = 3;
    public int bolgenin_a_lb_etki = 4;
    public int bolgenin_u_lb_etki = 5;
}
