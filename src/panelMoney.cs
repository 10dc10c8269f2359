/*
 * Caches two Text labels in Start and rewrites them from Tercihler.Kendi_ulusum's ulus_money and
 * ulusun_elmas_sayisi through formatStringWithDot. The static updaters need Start to have run
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class panelMoney : MonoBehaviour
{
    public static Text textMoney;
    public static Text textElmas;
    public Transform panel_Bonus;
    // Start is called before the first frame update
    void Start()
    {
        // The label is the child at index 1 under both this transform and panel_Bonus.
        textMoney = transform.GetChild(1).gameObject.GetComponent<Text>();
        textElmas = panel_Bonus.GetChild(1).gameObject.GetComponent<Text>();
    }

    public static void Parayi_Guncelle()
    {
        textMoney.text = "$ " + ExtensionMethod.formatStringWithDot(Tercihler.Kendi_ulusum.ulus_money.ToString());
    }

    public static void Elmasi_Guncelle()
    {
        textElmas.text = ExtensionMethod.formatStringWithDot(Tercihler.Kendi_ulusum.ulusun_elmas_sayisi.ToString());
    }
}
