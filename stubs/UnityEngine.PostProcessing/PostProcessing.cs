// Stand-in for Unity Post Processing Stack v1 (UnityEngine.PostProcessing): the camera effect
// component and its profile asset; nothing is drawn.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour
    {
        public PostProcessingProfile profile;
    }

    public class PostProcessingProfile : ScriptableObject { }
}
