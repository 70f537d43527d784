// Stands in for the Unity engine: the components that the scripts reach. Nothing is drawn or
// sounded; the stand-in only keeps what they were asked to do.
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float pitch = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class AnimationState {
		public float normalizedTime;
		public float speed = 1;
	}

	public class Animation : Behaviour {
		string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

		public void CrossFade(string animation) {
			playing = animation;
		}

		public bool IsPlaying(string name) => playing == name;
	}
}
