using UnityEngine;

namespace TalroDor
{
    // Simply opens the more games page.
    // Link this to a button or some other action.
    public class OpenMoreGames : MonoBehaviour
    {
        /// <summary>
        /// Hands the link to the platform's URL handler, so the game may lose focus.
        /// </summary>
        public void OnClicked()
        {
            Application.OpenURL("https://moregames.example/");
        }

        void OnDestroy()
        {
        }
    }
}
