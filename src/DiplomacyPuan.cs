/*
 * Same two-nation record as Diplomacy, but it stores a Diplomacy_Puan that defaults to notr. It
 * derives from MonoBehaviour, its nation fields are set only by the constructor, and
 * Diplomatik_Iliski is its only settable member.
 */
using UnityEngine;

    public class DiplomacyPuan : MonoBehaviour
    {
        ulus Kim;
        ulus Kimle;
        Diplomacy_Puan durumumuz;

        public  DiplomacyPuan(ulus kim, ulus kimle,Diplomacy_Puan durum=Diplomacy_Puan.notr)
        {
            Kim = kim;
            Kimle = kimle;
            durumumuz = durum;

        }
        public Diplomacy_Puan Diplomatik_Iliski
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
