/*
 * Runs the same EasyAds rewarded-video flow as Reklam, but has no PlayerPrefs flag. Instead, each
 * completed video adds 200000 to the player's nation money, refreshes the money panel and flashes
 * basarili for two seconds.
 */
using UnityEngine;
using System.Collections;

public class Reklam2 : MonoBehaviour
{
    public GameObject basarili;

    // Use this for initialization
    void Start()
    {
        EasyAds.Instance.RewardedVideoCompleted += rewardedVideoCompleted;
    }

    void OnDestroy()
    {
        // Without this removal, the EasyAds singleton would keep invoking rewardedVideoCompleted
        // on a destroyed component.
        EasyAds.Instance.RewardedVideoCompleted -= rewardedVideoCompleted;
    }

    // Odul alindiginda otomatik tetiklenen fonksyion 
    public void rewardedVideoCompleted(string UnityAds)
    {
       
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

    IEnumerator Basarili_Reklam()
    {
        // The reward lands at the start of the coroutine, so the money is credited even if the
        // object is destroyed during the two-second wait.
        Tercihler.Kendi_ulusum.ulus_money += 200000;
        panelMoney.Parayi_Guncelle(); 
        basarili.SetActive(true);
        yield return new WaitForSeconds(2f);
        basarili.SetActive(false);
    }

}
