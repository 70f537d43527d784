// Stands in for the Unity engine: what Unity does outside its API. It holds the scenes, runs the
// frames and sends the scripts their messages, takes keys, clicks and contacts from the host, and
// keeps what the GUI drew. There is no collision detection: colliders touch when the host says so.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
		internal static Vector3? click;
		internal static string pending;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Contact> contacts = new List<Contact>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Contact {
			public GameObject a, b;
			public bool entered, ending;
		}

		/// <summary>What the GUI drew in the last frame: each texture's name and each box's text.</summary>
		public static List<string> Drawn { get; } = new List<string>();
		public static bool QuitRequested { get; internal set; }

		/// <summary>Registers a scene in build order with the code that builds its objects; a name registered again keeps its code anew.</summary>
		public static void AddScene(string name, Action build) {
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Starts the game anew, at the named scene or else the first.</summary>
		public static void Start(string scene = null) {
			Time.time = 0;
			Time.timeScale = 1;
			QuitRequested = false;
			held = new HashSet<KeyCode>();
			Load(scene ?? scenes[0].Key);
		}

		/// <summary>Runs frames, 50 a second, with these keys held.</summary>
		public static void Play(int frames, params KeyCode[] keys) {
			for (int i = 0; i < frames; i++)
				Frame(keys, null);
		}

		/// <summary>One frame with a left click at a point given in fractions of the screen's width and height from its top left.</summary>
		public static void Click(float x, float y) {
			Frame(new KeyCode[0], new Vector3(x * Screen.width, y * Screen.height, 0));
		}

		/// <summary>The two objects' colliders start touching: from the next physics step on, each side gets the trigger messages.</summary>
		public static void Touch(GameObject a, GameObject b) {
			contacts.Add(new Contact { a = a, b = b });
		}

		public static void Release(GameObject a, GameObject b) {
			foreach (Contact c in contacts.Where(c => c.a == a && c.b == b || c.a == b && c.b == a))
				c.ending = true;
		}

		static void Frame(KeyCode[] keys, Vector3? point) {
			before = held;
			held = new HashSet<KeyCode>(keys);
			click = point;
			Time.time += 0.02f * Time.timeScale;
			Send("Start");
			if (Time.timeScale > 0) {
				Send("FixedUpdate");
				foreach (Rigidbody r in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null))
					r.transform.position = Transform.Sum(r.transform.position, r.velocity, 0.02f);
				foreach (Contact c in contacts.ToArray()) {
					string message = c.ending ? "OnTriggerExit" : c.entered ? "OnTriggerStay" : "OnTriggerEnter";
					Send(c.a, message, c.b.GetComponent<Collider>());
					Send(c.b, message, c.a.GetComponent<Collider>());
					c.entered = true;
					if (c.ending)
						contacts.Remove(c);
				}
			}
			Send("Update");
			Drawn.Clear();
			Send("OnGUI");
			if (pending != null)
				Load(pending);
		}

		static void Load(string name) {
			pending = null;
			objects.Clear();
			contacts.Clear();
			started.Clear();
			Application.loadedLevel = scenes.FindIndex(s => s.Key == name);
			Application.loadedLevelName = name;
			scenes[Application.loadedLevel].Value();
		}

		static void Send(string message) {
			foreach (GameObject o in objects.ToArray())
				Send(o, message);
		}

		/// <summary>Calls the message's method, private or not, on each enabled script of an active object; Start once for each script, and the rest only after it.</summary>
		static void Send(GameObject o, string message, params object[] args) {
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray()) {
				if (!o.activeInHierarchy || !script.enabled || !(message == "Start" ? started.Add(script) : started.Contains(script)))
					continue;
				(Type, string) key = (script.GetType(), message);
				if (!methods.TryGetValue(key, out MethodInfo method))
					methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
