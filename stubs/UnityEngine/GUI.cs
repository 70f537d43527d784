// Stands in for the Unity engine: the immediate GUI. Nothing is drawn: each texture's name and
// each box's text go to Engine.Drawn, and a button answers the click of its frame.
namespace UnityEngine {

	public enum ScaleMode { StretchToFill }

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
		}
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle box = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image) {
			Engine.Drawn.Add(image.name);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) {
			DrawTexture(position, image);
		}

		public static void Box(Rect position, string text) {
			Engine.Drawn.Add(text);
		}

		public static bool Button(Rect position, string text) {
			Vector3? c = Engine.click;
			return c != null && c.Value.x >= position.x && c.Value.x <= position.x + position.width
				&& c.Value.y >= position.y && c.Value.y <= position.y + position.height;
		}
	}
}
