using UnityEngine;
using UnityEngine.UI;
using TalroDor.social;
using UnityEngine.SceneManagement;

// Simply reloads the first scene.
// Link this to a button or some other action.
public class ReloadScene : MonoBehaviour
{
    void Awake()
    {
        // register for button events
        GetComponent<Button>().onClick.AddListener(OnClicked);
    }

    private void OnClicked()
    {
        // Index 0 is the first scene in the build settings, and loading it discards this scene's
        // state.
        SceneManager.LoadScene(0);
    }

}
