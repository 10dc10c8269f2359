using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the game date on the year panel. Each step is one month, step 1 being January 2020, so a
/// date is known from the step alone and needs no saving.
/// </summary>
public class year : MonoBehaviour
{
    public static year instance;
    public Text t_year;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void Year_Guncelle()
    {
        t_year.text = Tarih(Siralama.instance.step);
    }

    /// <summary>
    /// Writes the date of the given due step into banka.tarih_, which the debts window shows. A
    /// missed instalment is found and punished by the turn, not here.
    /// </summary>
    public void Taksit_Tarihi_Kontrol(int adim)
    {
        banka.instance.tarih_ = Tarih(adim);
    }

    // For example step 14 is "02.2021".
    static string Tarih(int adim)
    {
        DateTime t = new DateTime(2020, 1, 1).AddMonths(adim - 1);
        return t.Month.ToString("00") + "." + t.Year;
    }
}
