using UnityEngine;
using UnityEngine.UI;
using TalroDor.social;

// This class sets a UI text on awake.
// It always uses the Android text.
public class SetText : MonoBehaviour
{
    public string iOSText = "Open Leaderboard";
    public string AndroidText = "Open Leaderboard";
    /// <summary>
    /// Needs a Text component on this GameObject.
    /// </summary>
    void Awake()
    {
        // Android Text
        GetComponent<Text>().text = AndroidText;
    }
}
