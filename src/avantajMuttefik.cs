/*
 * Pairs one bolge with a long amount and compares records by it. Unlike the other advantage
 * classes, sorting here is ascending.
 */
using UnityEngine;


public class avantajMuttefik : System.IComparable{

    bolge _kim;
    long _avantaj_miktari;

    public avantajMuttefik(bolge kim , long avantaj_miktari){
        this._kim = kim;
        this._avantaj_miktari = avantaj_miktari;
    }

    public bolge Kim{
        get {return _kim;}
    }
    public long Avantaj_Miktari{
        get {return _avantaj_miktari;}
    }

    public int CompareTo(System.Object obj){
        avantajMuttefik tmp = (avantajMuttefik)obj;
        
        // Smaller amounts sort first: 3 against 7 returns -1. The long type holds amounts beyond
        // int range.
        if(this.Avantaj_Miktari > tmp.Avantaj_Miktari){ return  1; }
        if(this.Avantaj_Miktari < tmp.Avantaj_Miktari){ return -1; }
        
        
        // Equal values compare as 0.
        return 0;
    }


}
