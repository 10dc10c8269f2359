/*
 * Colours one UI image by whether GelenDiplomasiler's incoming list is empty. Nothing runs on its
 * own each frame, so the colour changes only when Guncelle is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class mydiplomasiRenk : MonoBehaviour
{
    public static mydiplomasiRenk instance;
    public Image resim;
    void Awake()
    {
        if (instance == null)
            instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void Guncelle()
    {
        // A non-empty list gives an opaque light cyan; an empty one gives a half-transparent light
        // red.
        if (GelenDiplomasiler.instance.gelendiplomasi_listesi.Count > 0)
        {
            resim.color = new Color(0.5f, 1, 1, 1);
        }
        else
        {
            resim.color = new Color(1, 0.5f, 0.5f, 0.5f);
        }
    }
}
