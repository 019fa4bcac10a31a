// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, skins): nothing is drawn, each call is
// recorded so the host can print the screen. One OnGUI pass a frame with at most one click: a
// button takes the click when it lies in its rect; text fields take focus and typed text.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public sealed class GUIStyle
    {
        public int fontSize;
        public float fixedWidth;
        public string name = string.Empty;
        public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
    }

    public sealed class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle(), textArea = new GUIStyle(), label = new GUIStyle(),
            verticalScrollbar = new GUIStyle(), verticalScrollbarThumb = new GUIStyle();
        internal static readonly GUISkin builtin = new GUISkin { name = "default" };
    }

    public sealed class GUIContent
    {
        public string text, tooltip;
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
    }

    public sealed class GUILayoutOption
    {
    }

    /// <summary>One thing the GUI drew: its kind, rect, text or texture name, colour and skin.</summary>
    public sealed class GUIRecord
    {
        public string kind, text, skin;
        public Rect rect;
        public Color color;
        public override string ToString() => $"{kind} {rect} \"{text}\" {color}";
    }

    public static class GUI
    {
        static GUISkin current;
        public static Color color = Color.white;
        public static string tooltip = string.Empty;

        /// <summary>Null means the default skin.</summary>
        public static GUISkin skin
        {
            get => current ?? GUISkin.builtin;
            set => current = value;
        }

        internal static void BeginBehaviour()
        {
            current = null;
            color = Color.white;
            tooltip = string.Empty;
        }

        internal static void Record(string kind, Rect rect, string text) =>
            Engine.gui.Add(new GUIRecord { kind = kind, rect = rect, text = text ?? string.Empty, color = color, skin = skin.name });

        static string Name(Texture texture) => texture ? texture.name : "none";

        internal static bool TakeClick(Rect rect)
        {
            if (Engine.click is Vector2 p && !Engine.clickTaken && rect.Contains(p))
            {
                Engine.clickTaken = true;
                return true;
            }
            return false;
        }

        static bool Press(Rect rect, string text, string tip)
        {
            Record("Button", rect, text);
            if (!string.IsNullOrEmpty(tip) && rect.Contains(Engine.mouse)) tooltip = tip;
            return TakeClick(rect);
        }

        public static bool Button(Rect position, string text) => Press(position, text, null);
        public static bool Button(Rect position, Texture image) => Press(position, "[" + Name(image) + "]", null);
        public static bool Button(Rect position, GUIContent content) => Press(position, content.text, content.tooltip);

        static bool Repeat(Rect rect, string text)
        {
            Record("RepeatButton", rect, text);
            return Engine.mouseHeld && Engine.click == null && rect.Contains(Engine.mouse);
        }

        public static bool RepeatButton(Rect position, string text) => Repeat(position, text);
        public static bool RepeatButton(Rect position, Texture image) => Repeat(position, "[" + Name(image) + "]");

        public static void Label(Rect position, string text) => Record("Label", position, text);
        public static void Label(Rect position, Texture image) => Record("Label", position, "[" + Name(image) + "]");
        public static void Label(Rect position, string text, GUIStyle style) => Record("Label:" + style.name, position, text);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            Record("DrawTexture", position, "[" + Name(image) + "]");

        static string Field(string kind, Rect rect, string text, int maxLength)
        {
            if (TakeClick(rect)) Engine.focus = rect;
            if (Engine.focus is Rect f && f.Equals(rect) && Engine.typed != null)
            {
                text = (text ?? string.Empty) + Engine.typed;
                Engine.typed = null;
                if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
            }
            Record(kind, rect, text);
            return text;
        }

        public static string TextField(Rect position, string text) => Field("TextField", position, text, -1);
        public static string TextArea(Rect position, string text) => Field("TextArea", position, text, -1);
        public static string TextArea(Rect position, string text, int maxLength) => Field("TextArea", position, text, maxLength);
    }

    public static class GUILayout
    {
        static readonly Stack<Rect> areas = new Stack<Rect>();
        public const float RowHeight = 25f;

        public static GUILayoutOption Width(float width) => new GUILayoutOption();
        public static GUILayoutOption Height(float height) => new GUILayoutOption();

        public static void BeginArea(Rect screenRect) => areas.Push(screenRect);
        public static void EndArea() => areas.Pop();
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
        public static void EndScrollView() { }

        /// <summary>One entry a row inside the current area; the clicked entry's index, else selected.</summary>
        public static int SelectionGrid(int selected, string[] texts, int xCount)
        {
            var area = areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height);
            for (int i = 0; i < texts.Length; i++)
            {
                var row = new Rect(area.x, area.y + i * RowHeight, area.width, RowHeight);
                GUI.Record("SelectionGrid", row, texts[i]);
                if (GUI.TakeClick(row)) selected = i;
            }
            return selected;
        }
    }
}
