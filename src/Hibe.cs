/*
 * Holds a grant between two ulus values, which are set only through the constructor, and an
 * integer amount that HibeMiktari can read and overwrite later.
 */
using UnityEngine;

public class Hibe : MonoBehaviour
{
   private ulus kim_;
   private ulus nereye_;
   private int hibe_;
   public Hibe(ulus kim, ulus nereye, int hibe)
    {
        this.kim_ = kim;
        this.nereye_ = nereye;
        this.hibe_ = hibe;
    }
    public ulus Kim
    {
        get
        {
            return kim_;
        }
    }
    public ulus Nereye
    {
        get
        {
            return nereye_;
        }
    }
    /// <summary>
    /// The only writable property, so a grant's amount can change while its two sides stay as they
    /// were built.
    /// </summary>
    public int HibeMiktari
    {
        get
        {
            return hibe_;
        }
        set
        {
            hibe_ =value;
        }
    }

}
