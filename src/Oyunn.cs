using System;

/// <summary>
/// Game modes; the current one decides which panels show and how the map is painted.
/// </summary>
public enum Oyun_Modları
{
    Baslangic, Sınır, Nufus, Diplomasi, DiplomacyPuan, Saldırı, Sis, Sira, Puanlama, Destek,
    Editor, Tutorial, Casus, Bilgi, OyunBilgi, Haber, Ayarlar, Uretim, Banka, Bankaceza,
    Upgrade, Bonus, Fabrika, Finish
}

/// <summary>
/// Holds the current game mode and tells every listener when it is set.
/// </summary>
public static class Oyunn
{
    public class EventArgss : EventArgs
    {
    }

    public static event EventHandler<EventArgss> mode_degisti;

    static Oyun_Modları mod;

    /// <summary>
    /// The mode is stored before the event is raised, and the event is raised on every
    /// assignment, even when the mode does not change.
    /// </summary>
    public static Oyun_Modları Oyun_Modu
    {
        get { return mod; }
        set
        {
            mod = value;
            if (mode_degisti != null)
            {
                mode_degisti(null, new EventArgss());
            }
        }
    }
}
