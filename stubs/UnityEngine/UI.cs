// Stand-in for Unity's UI: the toggle, whose state the host's clicks flip.
namespace UnityEngine.UI
{
    public class Toggle : MonoBehaviour
    {
        public bool isOn { get; set; }
    }
}
