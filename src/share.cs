/*
 * Opens outside pages and the Android share sheet from UI buttons. The share handler starts a
 * coroutine that builds a plain-text send intent from the two string fields and launches it
 * through a chooser on the current Unity activity. The other handlers each pass a fixed web
 * address to the system's URL opener.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Monetizasyon ve paylaşma butonu
/// </summary>
public class share : MonoBehaviour {

    /// <summary>
    /// subject fills the intent's subject extra and body fills its text extra; body holds the same
    /// store address that RateUs opens.
    /// </summary>
    string subject = "Time Of Conquest: Turn Based Strategy Game. Hello, i want to share this game with you .";
    string body = "https://play.google.com/store/apps/details?id=com.belvaria.timeofconquest";
    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
    }

    IEnumerator ShareAndroidText()
    {

        // The Java calls below wait until the current frame has finished.
        yield return new WaitForEndOfFrame();

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Wrapping the intent in a chooser titled "Share Via" lets the user pick the target app;
        // the Unity player's current activity then starts it.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.belvaria.timeofconquest");
    }
    public void FacebookPage()
    {
        Application.OpenURL("https://www.facebook.com/timeofconquest/");
    }
    public void TutorialVideo()
    {
        Application.OpenURL("https://youtu.be/2tjHJZvS84M/");
    }
}
