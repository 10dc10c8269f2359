/*
 * Holds the shared list of pending incoming offers; Awake keeps the first instance, and the list
 * stays null until Start creates it.
 */
using System.Collections.Generic;
using UnityEngine;

public class GelenDiplomasiler : MonoBehaviour
{

    public static GelenDiplomasiler instance;
    public List<GelenDiplomasi> gelendiplomasi_listesi;



    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start()
    {
        gelendiplomasi_listesi = new List<GelenDiplomasi>();
    }



}
