using UnityEngine;

namespace TalroDor.social
{
    /// <summary>
    /// Signs in to the platform's game service and posts to or shows the one leaderboard. Without
    /// a signed-in user nothing is posted or shown.
    /// </summary>
    public static class LeaderboardManager
    {
        public static string LEADERBOARDID;
        public static bool LEADERBOARD_INIT_IS_INITIALIZED;

        public static void Init()
        {
            Social.localUser.Authenticate(ok => Debug.Log(ok ? "Leaderboard: signed in" : "Leaderboard: sign-in failed"));
        }

        public static void ReportScore(long score)
        {
            if (!Social.localUser.authenticated)
            {
                Debug.Log("Leaderboard: not signed in, score " + score + " not posted");
                return;
            }
            Social.ReportScore(score, LEADERBOARDID, ok => Debug.Log(ok ? "Leaderboard: score posted" : "Leaderboard: score not posted"));
        }

        public static void ShowLeaderboardUI()
        {
            if (!Social.localUser.authenticated)
            {
                Debug.Log("Leaderboard: not signed in");
                return;
            }
            Social.ShowLeaderboardUI();
        }
    }
}
