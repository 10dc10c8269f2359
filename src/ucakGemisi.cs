using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// Per-region aircraft carriers; each carries 100 jets.
/// </summary>
public class ucakGemisi : MonoBehaviour
{
    public int bolgenin_ucakGemisi_sayisi;
    public int bolgenin_toplam_ucakGemisi_gucu;
    public int ug_jet_sayisi = 100;
    // Start is called before the first frame update
    void Start()
    {
        bolgenin_ucakGemisi_sayisi = 0;
    }
}
