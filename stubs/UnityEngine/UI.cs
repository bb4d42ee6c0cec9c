// Stand-in for the Unity engine's UI module, not Unity itself: the slider's value.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
