/*
 * Supplies the shared GUIStyles for the purchase dialog. Each style is built on first access from
 * the current GUI.skin and cached in its static field. That means the first access must happen
 * inside an OnGUI call, where GUI.skin is available. Backgrounds come from the embedded white
 * textures, whose first use triggers the loading in EmbededResources.
 */
using UnityEngine;

namespace RalneVan.Default {
    internal static class GuiHelper {
        private const string BackTexPath = "Assets/RalneVan/Editor/Resources/white.png";
        private const string BackInvertedTexPath = "Assets/RalneVan/Editor/Resources/white_inverted.png";

        private static GUIStyle _windowStyle;
        private static GUIStyle _titleStyle;
        private static GUIStyle _labelStyle;
        private static GUIStyle _buttonStyle;
        private static GUIStyle _textFieldStyle;
        
        public static GUIStyle WindowStyle {
            get { return _windowStyle ?? (_windowStyle = CreateWindowStyle()); }
        }

        public static GUIStyle TitleStyle {
            get { return _titleStyle ?? (_titleStyle = CreateTitleStyle()); }
        }

        public static GUIStyle LabelStyle {
            get { return _labelStyle ?? (_labelStyle = CreateLabelStyle()); }
        }

        public static GUIStyle ButtonStyle {
            get { return _buttonStyle ?? (_buttonStyle = CreateButtonStyle()); }
        }
        
        /// <summary>
        /// This is null if the embedded image failed to load.
        /// </summary>
        public static Texture2D Back {
            get { return EmbededResources.White; }
        }

        public static Texture2D BackInverted {
            get { return EmbededResources.WhiteInverted; }
        }

        private static GUIStyle CreateWindowStyle() {
            // Copying the skin's box style keeps its other settings and replaces only font and
            // background.
            var ret = new GUIStyle(GUI.skin.box);
            ret.fontStyle = FontStyle.Bold;
            ret.fontSize = 20;
            ret.normal.background = Back;
            return ret;
        }

        private static GUIStyle CreateTitleStyle() {
            // The title is anchored to the top center of a rect that covers the whole window.
            var title = new GUIStyle(GUI.skin.label);
            title.fontStyle = FontStyle.Bold;
            title.alignment = TextAnchor.UpperCenter;
            title.fontSize = 20;
            title.normal.textColor = Color.black;
            return title;
        }

        
        private static GUIStyle CreateLabelStyle() {
            var label = new GUIStyle(GUI.skin.label);
            label.fontStyle = FontStyle.Bold;
            label.alignment = TextAnchor.MiddleCenter;
            label.fontSize = 15;
            label.normal.textColor = Color.black;
            return label;
        }

        private static GUIStyle CreateButtonStyle() {
            // Pressing swaps in the inverted texture, while hover keeps the normal one, so only a
            // press changes the background; both states show blue text.
            var button = new GUIStyle(GUI.skin.button);
            button.fontSize = 30;
            button.normal.background = Back;
            button.normal.textColor = Color.black;
            button.active.background = BackInverted;
            button.active.textColor = Color.blue;
            button.hover.background = Back;
            button.hover.textColor = Color.blue;
            return button;
        }
    }
}
