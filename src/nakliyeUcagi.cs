/*
 * Unit count reset to zero in Start, plus a piyade field that defaults to 10000.
 */
using UnityEngine;

public class nakliyeUcagi : MonoBehaviour
{
    public int bolgenin_nakliyeUcagi_sayisi;
    public int nu_piyade_sayisi = 10000;

    private void Start()
    {
        bolgenin_nakliyeUcagi_sayisi = 0;
    }
}
