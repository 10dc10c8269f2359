/*
 * Runs a rewarded-video ad flow through the EasyAds singleton. Start subscribes to its completion
 * event and makes sure the "Odul" PlayerPrefs key exists, starting at 0; OnDestroy removes the
 * handler. The button handler shows a Unity Ads rewarded video only when one is available. On
 * completion the key is set to 1 and basarili is shown for two seconds.
 */
using UnityEngine;
using System.Collections;

public class Reklam : MonoBehaviour
{
    public GameObject basarili;
    public GameObject basarisiz;

    // Use this for initialization
    void Start()
    {
        // Paired with the removal in OnDestroy, so the singleton never calls back into this
        // component after it is destroyed.
        EasyAds.Instance.RewardedVideoCompleted += rewardedVideoCompleted;
        if (PlayerPrefs.HasKey("Odul"))
        {
             PlayerPrefs.GetInt("Odul"); 
        }
        else
        {
            PlayerPrefs.SetInt("Odul", 0); 
        }
    }

    void OnDestroy()
    {
        EasyAds.Instance.RewardedVideoCompleted -= rewardedVideoCompleted;
    }

    // Odul alindiginda otomatik tetiklenen fonksyion 
    public void rewardedVideoCompleted(string UnityAds)
    {
        // Odulu veriyoruz
        PlayerPrefs.SetInt("Odul", 1);


        StartCoroutine(Basarili_Reklam());
    }

    public void Odullu_Videoya_Tiklandi()
    {
        // Unity ADS erişilebilirse
        if (EasyAds.Instance._isUnityAdsAvailable())
        {
            Reklam_Goster();
        }
    }

    private void Reklam_Goster()
    {
        // Odullu videoyu goster 
        EasyAds.Instance._showUnityAdsRewardedVideo();
    }

    /// <summary>
    /// Hides basarili again after two seconds; if the component is destroyed first, the coroutine
    /// stops and basarili stays active.
    /// </summary>
    IEnumerator Basarili_Reklam()
    {
        basarili.SetActive(true);
        yield return new WaitForSeconds(2f);
        basarili.SetActive(false);
    }

}
