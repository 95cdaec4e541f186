// The engine's part of the Unity stand-in, not Unity's API: what the player loop does for this code,
// one frame at a time (Start once, then OnGUI, then what Destroy marked is removed), and a click.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        private static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static Vector2? _queuedClick, _click;
        private static Vector2 _windowPosition;

        /// <summary>What the last frame drew: Window, Label or Button, its screen rect and text.</summary>
        public static readonly List<(string Kind, Rect Rect, string Text)> Drawn = new List<(string, Rect, string)>();

        public static int LiveBehaviours => Behaviours.Count;

        /// <summary>Queues a click at a screen point for the next frame.</summary>
        public static void Click(Vector2 point) {
            _queuedClick = point;
        }

        public static void RunFrame() {
            Drawn.Clear();
            _click = _queuedClick;
            _queuedClick = null;
            foreach(var behaviour in Behaviours.ToArray()) {
                if(!behaviour.started) {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach(var behaviour in Behaviours.ToArray())
                Send(behaviour, "OnGUI");
            _click = null;
            Behaviours.RemoveAll(b => b.destroyed || b.gameObject.destroyed);
        }

        internal static void Add(Component component) {
            if(component is MonoBehaviour behaviour)
                Behaviours.Add(behaviour);
        }

        private static void Send(MonoBehaviour behaviour, string message) {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, null);
        }

        internal static void DrawWindow(Rect rect, string text, System.Action contents) {
            Drawn.Add(("Window", rect, text));
            _windowPosition = new Vector2(rect.x, rect.y);
            contents();
            _windowPosition = default(Vector2);
        }

        /// <summary>Records a control at its screen rect, which it returns.</summary>
        internal static Rect Draw(string kind, Rect rect, string text) {
            rect.x += _windowPosition.x;
            rect.y += _windowPosition.y;
            Drawn.Add((kind, rect, text));
            return rect;
        }

        /// <summary>True, once a frame, when the frame's click falls inside the screen rect.</summary>
        internal static bool Clicked(Rect rect) {
            var click = _click.GetValueOrDefault();
            if(_click == null || click.x < rect.x || click.y < rect.y || click.x >= rect.x + rect.width || click.y >= rect.y + rect.height)
                return false;
            _click = null;
            return true;
        }
    }
}
