/*
 * Pairs a single bolge with an integer amount that is fixed after construction. Records compare by
 * that amount so that sorting puts the largest first.
 */
using UnityEngine;



public class AvantajDiger : System.IComparable{

    bolge _kim;
    int _avantaj_miktari;

    public AvantajDiger(bolge kim , int avantaj_miktari){
        this._kim = kim;
        this._avantaj_miktari = avantaj_miktari;
    }

    public bolge Kim{
        get {return _kim;}
    }
    public int Avantaj_Miktari{
        get {return _avantaj_miktari;}
    }

    
    /// <summary>
    /// Larger amounts come first: 5 against 2 returns -1. The argument must be an AvantajDiger, or
    /// the cast throws.
    /// </summary>
    public int CompareTo(System.Object obj){
        AvantajDiger tmp = (AvantajDiger)obj;
        if(this.Avantaj_Miktari > tmp.Avantaj_Miktari){ return -1; }
        if(this.Avantaj_Miktari < tmp.Avantaj_Miktari){ return 1; }
        
        // Equal amounts compare as equal.
        return 0;
    }

}
