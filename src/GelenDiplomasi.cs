/*
 * Holds one incoming diplomatic offer: sender, target and a type code, which diplomasiCevapla
 * treats as friendship when 0 and ceasefire otherwise.
 */
using UnityEngine;

public class GelenDiplomasi : MonoBehaviour
{

    private ulus kim_;
    private ulus nereye_;
    private int tip_;


    public GelenDiplomasi(ulus kim, ulus nereye, int tip)
    {

        kim_ = kim;
        nereye_ = nereye;
        tip_ = tip;
    }

    public ulus Kim
    {
        get { return kim_; }

    }

    public ulus Nereye
    {
        get { return nereye_; }

    }

    public int DiplomasiTipi
    {
        get { return tip_; }
        set { tip_ = value; }
    }

}
