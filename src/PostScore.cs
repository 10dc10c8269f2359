using UnityEngine;
using UnityEngine.UI;
using TalroDor.social;

// Simply posts to the leader board view.
// Link this to a button or some other action.
public class PostScore : MonoBehaviour {

    /// <summary>
    /// Inspector value overrides this default of 10.
    /// </summary>
    public int score = 10;

    /// <summary>
    /// Requires a Button on the same GameObject.
    /// </summary>
    void Awake()
    {
        // register for button events
        GetComponent<Button>().onClick.AddListener(OnClicked);
    }

    private void OnClicked()
    {
        // Posts the same fixed score on every click.
        LeaderboardManager.ReportScore(score);
    }
}
