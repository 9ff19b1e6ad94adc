// Stand-in for the Unity engine's UI components (UnityEngine.UI), written from the scripts' calls:
// they keep what is set on them and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color;
    }
}
