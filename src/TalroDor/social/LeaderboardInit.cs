using UnityEngine;
using System.Collections;
using TalroDor.social;

namespace TalroDor.social
{
    // This class is just for referencing the 
    // leaderboard ids that can be configured 
    // in the scene editor.
    public class LeaderboardInit : MonoBehaviour
    {

        // PUT THE LEADERBOARD IDS THAT YOU COPIED FROM ITUNES CONNECT HERE:
        //
        //
        // This is initialized by the editor.
        public LEADERBOARDIDS leaderboardIds;
        public void SetLEADERBORDIDS(LEADERBOARDIDS t) { leaderboardIds = t; }
        //
        //
        // PUT THE LEADERBOARD IDS THAT YOU COPIED FROM ITUNES CONNECT ABOVE:

        // Use this for initialization
        IEnumerator Start()
        {
            // Waits one frame so other objects finish Awake and Start before the ids are handed
            // over.
            yield return 0;
            LeaderboardManager.LEADERBOARDID = leaderboardIds.LEADERBOARDID;
            PlayerPrefs.Save();
            // Waits another frame after saving before initializing.
            yield return 0;
            // The flag keeps a second LeaderboardInit, such as one from a scene reload, from
            // calling Init again.
            if (!LeaderboardManager.LEADERBOARD_INIT_IS_INITIALIZED)
            {
                LeaderboardManager.Init();
            }

            LeaderboardManager.LEADERBOARD_INIT_IS_INITIALIZED = true;
            // Only needed once, so the object removes itself after handing over the ids.
            Destroy(gameObject);
        }
    }
}
