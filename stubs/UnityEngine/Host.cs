// A plain stand-in for the game engine's API, not the engine: the settings, clock, input and
// on-screen controls that the engine keeps. The host (the example, or a test) sets the clock and
// the input before each frame and clears the input after it.

namespace UnityEngine
{
    public static class RenderSettings
    {
        public static bool fog;
        public static float fogDensity;
        public static Color fogColor;
        public static Color ambientLight;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public enum KeyCode
    {
        None,
        F12
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>
        /// The key the host pressed in this frame, or None.
        /// </summary>
        public static KeyCode pressedKey;
        public static Touch[] touches = new Touch[0];

        public static bool GetKeyDown(KeyCode key)
        {
            return key == pressedKey;
        }
    }

    public static class GUI
    {
        /// <summary>
        /// What the host does in this pass: where it drags the slider to, what it types into the
        /// text field and the text of the button it clicks. Null where it does nothing.
        /// </summary>
        public static float? draggedSliderTo;
        public static string typedText;
        public static string clickedButton;

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            return draggedSliderTo.HasValue ? System.Math.Clamp(draggedSliderTo.Value, leftValue, rightValue) : value;
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            if (typedText == null)
                return text;

            return typedText.Length > maxLength ? typedText.Substring(0, maxLength) : typedText;
        }

        public static bool Button(Rect position, string text)
        {
            return text == clickedButton;
        }
    }
}
