// Stand-in for UnityEngine's immediate-mode GUI (Unity itself cannot be had here). Nothing is
// rendered: each OnGUI pass records what it drew (see EngineHost.Drawn), and a tap that the host
// queued makes the first GUI.Button whose rect holds it return true. Textures and styles are blank
// placeholders with a name.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUIStyle {
		public string name { get; set; }
	}

	public class GUISkin : Object {
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		/// <summary>The skin's style of that name: a blank one, named so, the first time it is asked for.</summary>
		public GUIStyle GetStyle (string styleName) {
			GUIStyle style;
			if (!styles.TryGetValue(styleName, out style)) {
				style = new GUIStyle { name = styleName };
				styles[styleName] = style;
			}
			return style;
		}
	}

	/// <summary>One thing that an OnGUI pass drew: Window, Button, Box, Label or DrawTexture.</summary>
	public record DrawnItem (string Kind, Rect Rect, string Text, string Name);

	public static class GUI {
		public delegate void WindowFunction (int id);

		public static int depth { get; set; }
		public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) {
			Draw("Window", clientRect, text, style);
			func(id);
			return clientRect;
		}

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text) {
			return Window(id, clientRect, func, text, null);
		}

		/// <summary>True for the first button of the pass that holds the frame's tap.</summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			Draw("Button", position, text, style);
			return EngineHost.TakeTap(position);
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Draw("Box", position, text, style);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw("Label", position, text, style);
		}

		public static void DrawTexture (Rect position, Texture image) {
			EngineHost.drawing.Add(new DrawnItem("DrawTexture", position, null, image == null ? null : image.name));
		}

		static void Draw (string kind, Rect position, string text, GUIStyle style) {
			EngineHost.drawing.Add(new DrawnItem(kind, position, text, style == null ? null : style.name));
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}
}
