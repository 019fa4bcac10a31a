// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, skins): nothing is drawn, each call is
// recorded so the host can print the screen. One OnGUI pass a frame with at most one click: a
// button takes the click when it lies in its rect; a repeat button is down every frame the mouse
// is held in it; text fields take focus, typed text and Backspace; a scroll view shows the rows in
// it and scrolls with the wheel.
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
        internal float? width, height;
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

        /// <summary>True from the frame of the press on, every frame the mouse is held inside.</summary>
        static bool Repeat(Rect rect, string text)
        {
            Record("RepeatButton", rect, text);
            return Engine.mouseHeld && rect.Contains(Engine.mouse) && (Engine.click == null || TakeClick(rect));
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
            if (Engine.focus is Rect f && f.Equals(rect))
            {
                if (Engine.keys.Contains("backspace") && !string.IsNullOrEmpty(text)) text = text.Substring(0, text.Length - 1);
                if (Engine.typed != null)
                {
                    text = (text ?? string.Empty) + Engine.typed;
                    Engine.typed = null;
                    if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
                }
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
        /// <summary>Pixels the list moves for one unit of the Mouse ScrollWheel axis (20 a notch of 0.1).</summary>
        const float WheelStep = 200f;
        /// <summary>The open scroll view, its scroll position, and the height of what each view held
        /// last frame (which bounds the scrolling).</summary>
        static Rect? view;
        static Vector2 scrolled;
        static float content;
        static readonly Dictionary<Rect, float> contents = new Dictionary<Rect, float>();

        public static GUILayoutOption Width(float width) => new GUILayoutOption { width = width };
        public static GUILayoutOption Height(float height) => new GUILayoutOption { height = height };

        static Rect Area => areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height);

        public static void BeginArea(Rect screenRect) => areas.Push(screenRect);
        public static void EndArea() => areas.Pop();

        /// <summary>A view at the area's corner, the size its options give; the wheel over it scrolls
        /// it, within what it held last frame.</summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
        {
            var rect = Area;
            foreach (var option in options)
            {
                rect.width = option.width ?? rect.width;
                rect.height = option.height ?? rect.height;
            }
            if (rect.Contains(Engine.mouse)) scrollPosition.y -= Input.GetAxis("Mouse ScrollWheel") * WheelStep;
            contents.TryGetValue(rect, out float held);
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, System.Math.Max(0f, held - rect.height));
            view = rect;
            scrolled = scrollPosition;
            content = 0f;
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            if (view is Rect rect) contents[rect] = content;
            view = null;
        }

        /// <summary>One entry a row inside the current area, or inside the scroll view, where only the
        /// rows in view are drawn (cut to it) and clickable; the clicked entry's index, else selected.</summary>
        public static int SelectionGrid(int selected, string[] texts, int xCount)
        {
            var area = view ?? Area;
            float top = view == null ? area.y : area.y - scrolled.y;
            for (int i = 0; i < texts.Length; i++)
            {
                var row = new Rect(area.x, top + i * RowHeight, area.width, RowHeight);
                if (view != null)
                {
                    float y0 = System.Math.Max(row.y, area.y), y1 = System.Math.Min(row.y + RowHeight, area.y + area.height);
                    if (y1 <= y0) continue;
                    row = new Rect(row.x, y0, row.width, y1 - y0);
                }
                GUI.Record("SelectionGrid", row, texts[i]);
                if (GUI.TakeClick(row)) selected = i;
            }
            content += texts.Length * RowHeight;
            return selected;
        }
    }
}
