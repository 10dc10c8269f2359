/*
 * Holds game prices as static values that can be read without an instance. Twelve unit types have
 * three price tiers each, followed by two groups of seven single prices. Start is empty, so
 * attaching the component has no effect of its own. The fields are public and not readonly, so any
 * code can change a price while the game runs.
 */
using UnityEngine;

public class fiyatlar : MonoBehaviour
{
    void Start()
    {

    }

    /// <summary>
    /// Each array is indexed from 0 to 2, and in every array the price rises with the index; for
    /// example, fiyat_jet[1] is 42000.
    /// </summary>
    public static int[] fiyat_piyade = new int[] { 30000, 75000, 300000 };
    public static int[] fiyat_tank= new int[] { 15000, 37500, 150000 };
    public static int[] fiyat_fuzeAtar = new int[] { 12000, 30000, 120000 };
    public static int[] fiyat_antiTank= new int[] { 5000, 12500, 50000 };
    public static int[] fiyat_antiFuzeAtar= new int[] { 4000, 10000, 40000 };
    public static int[] fiyat_helikopter= new int[] { 20000, 40000, 200000 };
    public static int[] fiyat_jet= new int[] { 18000, 42000, 180000 };
    public static int[] fiyat_ucaksavar= new int[] { 9000, 18000, 90000 };
    public static int[] fiyat_tasimaGemisi= new int[] { 50000, 250000, 500000 };
    public static int[] fiyat_ucakGemisi= new int[] { 70000, 350000, 700000 };
    public static int[] fiyat_denizalti= new int[] { 3000000, 15000000, 30000000 };
    public static int[] fiyat_nakliyeUcagi= new int[] { 40000, 200000, 400000 };

    public static int fiyat_egitim_merkezi= 10000;
    public static int fiyat_tatbikat_merkezi=15000;
    public static int fiyat_savunma_sanayi= 20000;
    public static int fiyat_arge= 25000;
    public static int fiyat_uydu= 30000;
    public static int fiyat_casus= 20000;
    public static int fiyat_anticasus= 15000;


    public static int fiyat_sivil = 250000;
    public static int fiyat_yeralti_kaynagi= 20000;
    public static int fiyat_ticaret_merkezi = 10000;
    public static int fiyat_enerji_santrali = 20000;
    public static int fiyat_tarim = 10000;
    public static int fiyat_saglik = 20000;
    public static int fiyat_gida = 15000;
}
