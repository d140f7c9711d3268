// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout). Nothing is rendered: each
// frame's controls are recorded as text, and Button, SelectionGrid and TextField answer the input
// the host queued. It is not Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class GUI
    {
        private static List<string> drawing = new List<string>();
        private static string queuedClick;
        private static string queuedText;

        public static Color color { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;

        /// <summary>
        /// What the last frame drew, one control a line.
        /// </summary>
        public static IReadOnlyList<string> LastFrame { get; private set; } = new List<string>();

        /// <summary>
        /// The next Button or SelectionGrid entry with this label is pressed, if enabled (not part
        /// of Unity's API: the host stands for the user).
        /// </summary>
        public static void QueueClick(string label)
        {
            queuedClick = label;
        }

        /// <summary>
        /// The next TextField answers this text (not part of Unity's API).
        /// </summary>
        public static void QueueText(string text)
        {
            queuedText = text;
        }

        internal static void Clear()
        {
            drawing = new List<string>();
            LastFrame = drawing;
            queuedClick = null;
            queuedText = null;
        }

        internal static void BeginFrame()
        {
            drawing = new List<string>();
            color = Color.white;
            enabled = true;
        }

        internal static void EndFrame()
        {
            if (drawing.Count > 0)
            {
                LastFrame = drawing;
            }
        }

        internal static void Draw(string control)
        {
            drawing.Add(enabled ? control : control + " (disabled)");
        }

        internal static bool TakeClick(string label)
        {
            if (enabled && queuedClick == label)
            {
                queuedClick = null;
                return true;
            }
            return false;
        }

        internal static string TakeText(string text)
        {
            if (enabled && queuedText != null)
            {
                text = queuedText;
                queuedText = null;
            }
            return text;
        }
    }

    public static class GUILayout
    {
        public static void Label(string text)
        {
            GUI.Draw("Label: " + text);
        }

        public static bool Button(string text)
        {
            GUI.Draw("Button: " + text);
            return GUI.TakeClick(text);
        }

        public static int SelectionGrid(int selected, string[] texts, int xCount)
        {
            GUI.Draw("SelectionGrid: " + string.Join(" | ", texts.Select((t, i) => i == selected ? "[" + t + "]" : t)));
            for (int i = 0; i < texts.Length; i++)
            {
                if (GUI.TakeClick(texts[i]))
                {
                    return i;
                }
            }
            return selected;
        }

        public static string TextField(string text)
        {
            text = GUI.TakeText(text);
            GUI.Draw("TextField: " + text);
            return text;
        }

        public static void BeginHorizontal()
        {
        }

        public static void EndHorizontal()
        {
        }

        public static Vector2 BeginScrollView(Vector2 scrollPosition)
        {
            return scrollPosition;
        }

        public static void EndScrollView()
        {
        }
    }
}
