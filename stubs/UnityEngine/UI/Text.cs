// Stand-in for the game engine (Unity): the engine's own UI text component (holds its text; nothing is drawn).
namespace UnityEngine.UI
{
    public partial class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public Material material { get; set; }
    }
}
