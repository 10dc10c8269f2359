/*
 * Keeps a scene-wide list of AteskesList records, each pairing two ulus values, Kim and Nereye,
 * with an integer count that can be changed later. The Ateskesler component exposes itself through
 * a static field and starts the list empty in Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class AteskesList{

    ulus kim_;
    ulus nereye_;
    int ateskes_;
    
    public AteskesList(ulus kim , ulus nereye , int ateskes){
        this.kim_ = kim;
        this.nereye_ = nereye;
        this.ateskes_ = ateskes;
    }

    public ulus Kim{
        get{return kim_;}
    }

    public ulus Nereye{
        get{return nereye_;}
    }

    public int AteskesSay{
        get{return ateskes_;}
        set{ateskes_ = value;}
    }

}


public class Ateskesler : MonoBehaviour{

    public static Ateskesler instance;

    /// <summary>
    /// Not created until Start runs, so code that reads this list before then does not see the list
    /// made here.
    /// </summary>
    public List<AteskesList> ateskes_listesi ;
 
    void Awake(){
        if (instance == null){
            instance = this;
        }

        
    }

    void Start(){
        ateskes_listesi = new List<AteskesList>();
    }
    
}
