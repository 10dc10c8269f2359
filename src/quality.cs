using UnityEngine;

public class quality : MonoBehaviour {

    public int qualityLevel; 
	// Use this for initialization
	void Awake () {
        qualityLevel = QualitySettings.GetQualityLevel();
        // The base quality level is read first, so the shadow changes below apply only to levels 0
        // and 5.
        Debug.Log(" ? : " + qualityLevel); 

        // Uygulama hedef kare yenileme hizini default 30 a ayarla 
        Application.targetFrameRate = 30;

        // Dikey senkronizasyonu Default olarak kapat
        QualitySettings.vSyncCount = 0;

        // Anti Aliasing i default kapat 
        QualitySettings.antiAliasing = 0;

        // 0 = Very Low ise Gölgelerin Cozunurlugunu dusur
        if (qualityLevel == 0)
        {
            // Quality Settings dan Shadow Resolution alanindaki Low i aktif ettince gercek bir sey yapmıyor
            // Bunu iki parametre ile kontrol ediyoruz 

            QualitySettings.shadowCascades = 0;
            QualitySettings.shadowDistance = 15;
        }
        else if (qualityLevel == 5)
        {
            // At the highest level, shadows use two cascades and reach 70 units.
            QualitySettings.shadowCascades = 2;
            QualitySettings.shadowDistance = 70; 
        }

        // Cihazin uyumasini engelle
        Screen.sleepTimeout = SleepTimeout.NeverSleep; 
	}
	
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
