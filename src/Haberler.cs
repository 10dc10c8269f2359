/*
 * Keeps the first instance to wake in a static field and gives it two news lists, which Start
 * replaces with new empty lists.
 */
using System.Collections.Generic;
using UnityEngine;
public class Haberler : MonoBehaviour
{
    public static Haberler instance;

    public List<Haber> haberler;

    public List<Haber_Diplomasi> haberler_diplomasi;
    void Awake()
    {
        if (instance == null)
            instance = this;
    }
    void Start()
    {
        haberler = new List<Haber>();
        haberler_diplomasi = new List<Haber_Diplomasi>();
    }
}
