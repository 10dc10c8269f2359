// Stand-in for KetosGames Scene Transition (KetosGames.SceneTransition): loads the scene at once, no fade.
namespace KetosGames.SceneTransition
{
    public static class SceneLoader
    {
        public static void LoadScene(string name) => UnityEngine.SceneManagement.SceneManager.LoadScene(name);
    }
}
