// Stand-in for the Unity engine's UI text: only the member the scripts use.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
