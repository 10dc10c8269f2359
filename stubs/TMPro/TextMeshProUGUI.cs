// Stand-in for TextMesh Pro (TMPro): src only imports the namespace; a UI text like the engine's Text.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Text { }
}
