// Stand-in for Unity's UI controls that the Fungus commands set: Slider and Toggle.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }
}
