/*
 * Holds one region's development levels for six kinds of economic building, a fixed per-kind
 * effect value for each, and a shared maximum level. Start writes every field, so the region
 * begins with all levels at zero whatever the Inspector held. The level fields are public, so
 * other scripts raise them and read the effect values.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ekonomiGelistirme : MonoBehaviour
{
    public int bolgenin_yeralti_kaynagi_level;
    public int bolgenin_ticaret_merkezi_level;
    public int bolgenin_enerji_santrali_level;
    public int bolgenin_tarim_level;
    public int bolgenin_gida_level;
    public int bolgenin_saglik_level;

    /// <summary>
    /// Per-kind constants assigned in Start: 3 for yak, es and s, 2 for g, and 1 for tm and t.
    /// </summary>
    public int bolgenin_yak_lb_etki;
    public int bolgenin_tm_lb_etki;
    public int bolgenin_es_lb_etki;
    public int bolgenin_t_lb_etki;
    public int bolgenin_g_lb_etki;
    public int bolgenin_s_lb_etki;

    /// <summary>
    /// Set to 10 in Start; nothing in this class compares a level against it.
    /// </summary>
    public int bolgenin_ekonomiG_max_level;
    // Start is called before the first frame update
    void Start()
    {
        bolgenin_tm_lb_etki = 1;
        bolgenin_yak_lb_etki = 3;
        bolgenin_es_lb_etki = 3;
        bolgenin_t_lb_etki = 1;
        bolgenin_g_lb_etki = 2;
        bolgenin_s_lb_etki = 3;
        bolgenin_ekonomiG_max_level = 10;
        bolgenin_ticaret_merkezi_level = 0;
        bolgenin_yeralti_kaynagi_level = 0;
        bolgenin_enerji_santrali_level = 0;
        bolgenin_tarim_level = 0;
        bolgenin_gida_level = 0;
        bolgenin_saglik_level = 0;
    }
}
