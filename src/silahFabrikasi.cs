using UnityEngine;

/// <summary>
/// The player's weapons factory: its level (0 = not built, up to 199), the stock waiting to be
/// delivered, and the units each level produces.
/// </summary>
public class silahFabrikasi : MonoBehaviour
{
    public static silahFabrikasi instance;
    public int sfSeviye;

    public int fabrika_mevcut_piyade;
    public int fabrika_mevcut_tank;
    public int fabrika_mevcut_fatar;
    public int fabrika_mevcut_helikopter;
    public int fabrika_mevcut_jet;
    public bool seviyede_asker_kaldimi;

    public int[] sf_sg_piyadeSayisi;
    public int[] sf_sg_tankSayis;
    public int[] sf_sg_fatarSayis;
    public int[] sf_sg_helikopterSayis;
    public int[] sf_sg_jetSayis;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void Asker_Kontrol()
    {
    }
}
