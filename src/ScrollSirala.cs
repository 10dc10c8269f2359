using UnityEngine;

/// <summary>
/// Skor sıralamada kullanılacak sınıf nesnesi.
/// </summary>
public class ScrollSirala : System.IComparable
{
    /// <summary>
    /// ulus ve o ulusun avantaj miktarları bu nesnelerde tutulup ScrollSırala dizisine eklenip sıralanacak.
    /// </summary>
    private ulus _kim;
    /// <summary>
    /// ulus ve o ulusun avantaj miktarları bu nesnelerde tutulup ScrollSırala dizisine eklenip sıralanacak.
    /// </summary>
    private long _avantaj_miktari;
    /// <summary>
    /// ScrollSirala nesnesinin oluşturulması.(Constructor(yapıcı))
    /// </summary>
    public ScrollSirala(ulus kim, long avantaj_miktari)
    {
        _kim = kim;
        _avantaj_miktari = avantaj_miktari;
    }
    /// <summary>
    /// ulus bilgisi getter.
    /// </summary>
    public ulus Kim
    {
        get
        {
            return _kim;
        }
    }
    /// <summary>
    /// hesaplanmış avantaj değeri setter-getter
    /// </summary>
    public long Avantaj_miktari
    {
        get
        {
            return _avantaj_miktari;
        }
        set
        {
            _avantaj_miktari = value;
        }
    }
    /// <summary>
    /// ScrollSırala dizisini sıralarken gerekli metot
    /// </summary>
    /// <param name="obj">parametre olarak o anki object sınıfını alıyor</param>
    public int CompareTo(object obj)
    {
        // A non-ScrollSirala argument throws InvalidCastException here.
        ScrollSirala objectToCompareTo = (ScrollSirala)obj;
        // A larger amount returns -1, so List.Sort places it earlier and the ranking is
        // descending.
        if (this.Avantaj_miktari > objectToCompareTo.Avantaj_miktari)
        {
            return -1;
        }
        else if (this.Avantaj_miktari < objectToCompareTo.Avantaj_miktari)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

}
