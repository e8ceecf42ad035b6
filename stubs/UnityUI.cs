// Stand-in for Unity's UI components (UnityEngine.UI) that src/ uses. Not Unity's code.
namespace UnityEngine.UI
{
    public class Button : Component { }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Slider : Component
    {
        public float value;
    }
}
