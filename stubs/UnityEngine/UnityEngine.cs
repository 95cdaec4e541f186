// Stand-in for the Unity engine, which is not rebuilt here: only the members this project calls,
// written from those calls. PNG decoding hands on to the StbImageSharp package.
using System;
using StbImageSharp;

namespace UnityEngine {
    public enum HideFlags { HideAndDontSave = 61 }
    public enum FontStyle { Bold = 1 }
    public enum TextAnchor { UpperCenter, MiddleCenter }
    public enum TextureFormat { ARGB32 }
    public enum FilterMode { Point }

    public class Object {
        public HideFlags hideFlags;
        internal bool destroyed;

        public static void Destroy(Object obj) {
            obj.destroyed = true;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component {
        internal bool started;
    }

    public class GameObject : Object {
        /// <summary>
        /// The name is ignored in this stub, unlike Unity, where it becomes the object's name.
        /// </summary>
        public GameObject(string name) {
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            Engine.Add(component);
            return component;
        }
    }

    public struct Vector2 {
        public float x, y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect {
        public float x, y, width, height;

        public Vector2 center {
            get { return new Vector2(x + width / 2, y + height / 2); }
            set { x = value.x - width / 2; y = value.y - height / 2; }
        }

        public override string ToString() {
            return string.Format("(x:{0}, y:{1}, width:{2}, height:{3})", x, y, width, height);
        }
    }

    public static class Screen {
        /// <summary>
        /// A fixed 1920 by 1080 in this stub, unlike Unity, where these give the current screen or
        /// window size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black => new Color(0, 0, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);
    }

    public class GUIStyleState {
        public Texture2D background;
        public Color textColor;

        internal GUIStyleState Copy() {
            return (GUIStyleState)MemberwiseClone();
        }
    }

    public class GUIStyle {
        public FontStyle fontStyle;
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState(), hover = new GUIStyleState();

        public GUIStyle() {
        }

        public GUIStyle(GUIStyle other) {
            fontStyle = other.fontStyle;
            fontSize = other.fontSize;
            alignment = other.alignment;
            normal = other.normal.Copy();
            active = other.active.Copy();
            hover = other.hover.Copy();
        }
    }

    public class GUISkin {
        public GUIStyle box = new GUIStyle(), label = new GUIStyle(), button = new GUIStyle();
    }

    public static class GUI {
        public delegate void WindowFunction(int id);

        public static GUISkin skin = new GUISkin();

        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) {
            Engine.DrawWindow(clientRect, text, () => func(id));
            return clientRect;
        }

        /// <summary>
        /// Label and Button ignore the style in this stub, unlike Unity, which draws the control
        /// with it.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) {
            Engine.Draw("Label", position, text);
        }

        public static bool Button(Rect position, string text, GUIStyle style) {
            return Engine.Clicked(Engine.Draw("Button", position, text));
        }
    }

    public class Texture2D : Object {
        public FilterMode filterMode;
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) {
            this.width = width;
            this.height = height;
        }

        /// <summary>Decodes PNG data, taking its real size; false on data that is not an image.</summary>
        public bool LoadImage(byte[] data) {
            try {
                var image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
                // Only the size is kept here: the decoded pixels are dropped, unlike Unity, which
                // loads them into the texture.
                width = image.Width;
                height = image.Height;
                return true;
            }
            catch(Exception) {
                return false;
            }
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogError(object message) {
            Console.Error.WriteLine(message);
        }
    }
}
