using UnityEngine;
using UnityEngine.UI;
using TalroDor.social;

// Simply opens the leader board view.
// Link this to a button or some other action.
public class OpenLeaderboard : MonoBehaviour
{

    /// <summary>
    /// Requires a Button on the same GameObject, or GetComponent returns null here.
    /// </summary>
    void Awake()
    {
        // register for button events
        GetComponent<Button>().onClick.AddListener(OnClicked);
    }

    private void OnClicked()
    {
        // Shows whichever leaderboard LeaderboardManager was initialized with.
        LeaderboardManager.ShowLeaderboardUI();
    }
}
