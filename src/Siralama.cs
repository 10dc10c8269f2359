using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The turn order, on "Main Camera": the step counter, the tourism period and the once-per-turn
/// union offer flags.
/// </summary>
public class Siralama : MonoBehaviour
{
    public static Siralama instance;
    public int step;
    public Text text_step;

    public bool TurizmZamani;
    public int TurizmAdimSay;

    public bool birlik_bu_el_savas_teklifi_yapildimi;
    public bool birlik_bu_el_beraber_savas_teklifi_yapildimi;
    public bool birlik_bu_el_fiyat_teklifi_yapildimi;
    public bool birlik_bu_el_gelen_teklifi_yapildimi;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void Ilk_Sira()
    {
    }

    public void Devam()
    {
    }
}
