// Stand-in for Unity UI Extensions (UnityEngine.UI.Extensions): src only imports the namespace
// (Tiklamaa.cs); the map's colour picker is WorldMapStrategyKit's own.
namespace UnityEngine.UI.Extensions
{
    public class ColorPickerControl : MonoBehaviour { }
}
