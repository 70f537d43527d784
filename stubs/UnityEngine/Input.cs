// Stands in for the Unity engine: input, time, chance, the screen and the application, as the
// frames of Engine set them.
namespace UnityEngine {

	public enum KeyCode { W, A, S, D, Space, UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, RightShift, Escape }

	public static class Input {
		public static bool GetKey(KeyCode key) => Engine.held.Contains(key);

		/// <summary>Takes Unity's key names, such as "w" and "space".</summary>
		public static bool GetKey(string name) => GetKey(System.Enum.Parse<KeyCode>(name, true));

		/// <summary>True only in the frame the key goes down.</summary>
		public static bool GetKeyDown(KeyCode key) => GetKey(key) && !Engine.before.Contains(key);

		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.click != null;
	}

	public static class Time {
		public static float time;
		public static float timeScale = 1;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);

		/// <summary>From min up to max, both included.</summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / 0x1000000f;
	}

	public static class Screen {
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(string name) {
			Engine.pending = name;
		}

		public static void LoadLevel(int index) {
			Engine.pending = Engine.scenes[index].Key;
		}

		public static void Quit() {
			Engine.QuitRequested = true;
		}
	}
}
