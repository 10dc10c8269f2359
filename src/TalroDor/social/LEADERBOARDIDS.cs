namespace TalroDor.social
{
    /// <summary>
    /// The leaderboard id set in the scene editor and handed over by LeaderboardInit.
    /// </summary>
    [System.Serializable]
    public class LEADERBOARDIDS
    {
        public string LEADERBOARDID = GPGSIds.leaderboard_best_players;
    }
}
