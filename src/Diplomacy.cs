/*
 * Holds one relation record between two nations: Kim, exposed as Kim_saldiriyor, and Kimle,
 * exposed as Hangi_ulusla, plus a Diplomacy_Durum that defaults to Yok. Only the relation value
 * can change after construction.
 */
using UnityEngine;

    public class Diplomacy 
    {
       ulus Kim;
        ulus Kimle;
        Diplomacy_Durum durumumuz;
       public Diplomacy(ulus kim, ulus kimle, Diplomacy_Durum durum = Diplomacy_Durum.Yok)
        {
            Kim = kim;
            Kimle = kimle;
            durumumuz = durum;
        }
        public Diplomacy_Durum Diplomatik_Iliski
        {
            get
            {
                return durumumuz;

            }
            set
            {
                durumumuz = value;

            }
        }
        public ulus Hangi_ulusla
        {
            get
            {
                return Kimle;
            }
        }
        public ulus Kim_saldiriyor
        {
            get
            {
                return Kim;
            }
        }
    }
