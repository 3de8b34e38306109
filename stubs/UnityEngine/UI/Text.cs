// Stand-in for the Unity engine's UI text label: it keeps its text; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
