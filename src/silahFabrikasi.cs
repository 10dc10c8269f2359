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

    // Production of each level (index = level, 0 = not built); read up to level + 1, so 201
    // entries. Level n makes n times the level 1 amounts (1000, 10, 5, 2, 1).
    public int[] sf_sg_piyadeSayisi = Uretim(1000);
    public int[] sf_sg_tankSayis = Uretim(10);
    public int[] sf_sg_fatarSayis = Uretim(5);
    public int[] sf_sg_helikopterSayis = Uretim(2);
    public int[] sf_sg_jetSayis = Uretim(1);

    static int[] Uretim(int ilkSeviye)
    {
        int[] tablo = new int[201];
        for (int i = 0; i < tablo.Length; i++)
        {
            tablo[i] = ilkSeviye * i;
        }
        return tablo;
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    /// <summary>
    /// Once nothing is left at this level (the stock was sent or sold), the stock is emptied.
    /// </summary>
    public void Asker_Kontrol()
    {
        if (!seviyede_asker_kaldimi)
        {
            fabrika_mevcut_piyade = 0;
            fabrika_mevcut_tank = 0;
            fabrika_mevcut_fatar = 0;
            fabrika_mevcut_helikopter = 0;
            fabrika_mevcut_jet = 0;
        }
    }
}
