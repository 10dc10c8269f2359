using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// Per-region submarine count, starting at zero.
/// </summary>
public class denizalti : MonoBehaviour
{
    public int bolgenin_denizalti_sayisi;
    // Start is called before the first frame update
    void Start()
    {
        bolgenin_denizalti_sayisi = 0;
    }
}
