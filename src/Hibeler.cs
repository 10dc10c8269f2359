using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared store of grants, reached through instance.
/// </summary>
public class Hibeler : MonoBehaviour
{
    public static Hibeler instance;
    public List<Hibe> hibe_listesi;

    void Awake()
    {
        if (instance == null)
            instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Created in Start, so adding grants during Awake would hit a null list.
        hibe_listesi = new List<Hibe>();
    }

}
