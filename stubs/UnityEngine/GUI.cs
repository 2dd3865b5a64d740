// Stand-in for the Unity engine: the immediate-mode GUI, which records what it draws.
namespace UnityEngine
{
    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current = defaultSkin;

        public static GUISkin skin
        {
            get => current;
            set => current = value ?? defaultSkin;
        }

        /// <summary>True in the frame in which the host's click falls inside the button.</summary>
        public static bool Button(Rect position, string text)
        {
            Engine.drawn.Add(new Drawn { rect = position, text = text, button = true });
            if (!(Engine.click is (float x, float y)) || x < position.x || x >= position.x + position.width
                || y < position.y || y >= position.y + position.height)
                return false;
            Engine.click = null;
            return true;
        }

        public static bool Button(Rect position, Texture image) => Button(position, image.name);

        public static void Label(Rect position, string text) =>
            Engine.drawn.Add(new Drawn { rect = position, text = text });

        public static void Label(Rect position, Texture image) => Label(position, image.name);
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    /// <summary>A blank placeholder with a name and no pixels.</summary>
    public class Texture : Object
    {
    }
}
