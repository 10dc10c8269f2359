/*
 * Holds an integer amount from one bolge, Kim, toward another, Nereye, and compares records by
 * that amount in descending order, in the same shape as Avantaj.
 */
using UnityEngine;

public class Avantaj2 : System.IComparable{

    bolge _kim;
    bolge _nereye;
    int _avantaj_miktari;

    public Avantaj2(bolge kim , bolge nereye , int avantaj_miktari){
        this._kim = kim;
        this._nereye = nereye;
        this._avantaj_miktari = avantaj_miktari;
    }

    public bolge Kim{
        get {return _kim;}
    }

    public bolge Nereye{
        get {return _nereye;}
    }

    public int Avantaj_miktari{
        get {return _avantaj_miktari;}
        set{_avantaj_miktari = value;}
    }

    /// <summary>
    /// Returns -1 when this amount is larger, so amounts 9 and 4 sort as 9 then 4. The cast
    /// requires another Avantaj2, and a null argument throws when its amount is read.
    /// </summary>
    public int CompareTo(System.Object obj){
        Avantaj2 tmp = (Avantaj2)obj;
        if(this.Avantaj_miktari > tmp.Avantaj_miktari){ return -1; }
        if(this.Avantaj_miktari < tmp.Avantaj_miktari){ return 1; }

        // Equal amounts compare as equal, so the comparison stays consistent.
        return 0;
    }

}
