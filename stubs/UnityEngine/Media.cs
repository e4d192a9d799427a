// Stand-in for the Unity engine (UnityEngine): audio, animation, legacy particles, GUI textures, immediate-mode GUI and gizmos.
// They hold their state (which clip plays, whether a source plays) and sound or draw nothing; a named clip that
// starts playing is written to the log ("Sound: <name>"), what the player would hear.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		AudioClip mClip;
		// Another clip stops the one playing.
		public AudioClip clip { get => mClip; set { if (value != mClip) isPlaying = false; mClip = value; } }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Heard (clip); }
		public void Stop () => isPlaying = false;
		public void PlayOneShot (AudioClip clip) => Heard (clip);
		/// <summary>
		/// The volumeScale argument is ignored here; in Unity it scales this one-shot's loudness
		/// relative to the source volume.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale) => Heard (clip);
		static void Heard (AudioClip clip) { if (!string.IsNullOrEmpty (clip?.name)) Debug.Log ("Sound: " + clip.name); }
		/// <summary>
		/// This is empty here, so nothing is logged; Unity instead creates a temporary object with
		/// an audio source at the position and plays the clip there.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {}
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	// A state plays from Play/CrossFade until Stop, or for `length` seconds (at its speed) unless it loops.
	[System.Serializable]
	public class AnimationState
	{
		internal Animation owner;
		internal bool enabled;
		internal float started;
		public string name { get; internal set; }
		public float speed { get; set; } = 1;
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get; set; } = 1;
		internal bool playing {
			get {
				WrapMode mode = wrapMode != WrapMode.Default ? wrapMode : owner.wrapMode;
				return enabled && (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever || (Time.time - started) * Mathf.Abs (speed) < length);
			}
		}
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState> ();
		public WrapMode wrapMode { get; set; }
		public AnimationState this [string name] {
			get {
				AnimationState s = states.Find (x => x.name == name);
				if (s == null) states.Add (s = new AnimationState { owner = this, name = name });
				return s;
			}
		}
		public bool IsPlaying (string name) => states.Exists (s => s.name == name && s.playing);
		public bool Play (string name)
		{
			AnimationState s = this [name];
			foreach (AnimationState other in states) if (other.layer == s.layer) other.enabled = false;
			s.enabled = true;
			s.started = Time.time;
			return true;
		}
		/// <summary>
		/// The fade length is ignored and Play switches at once, unlike Unity, which blends the
		/// state in over fadeLength seconds.
		/// </summary>
		public void CrossFade (string name, float fadeLength = 0.3f) => Play (name);
		public void Stop () { foreach (AnimationState s in states) s.enabled = false; }
		public IEnumerator GetEnumerator () => states.ToArray ().GetEnumerator ();
	}

	public class ParticleEmitter : Component
	{
		public bool enabled { get; set; } = true;
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public Vector3 worldVelocity { get; set; }
		public int particleCount => enabled ? (int) maxEmission : 0;
	}

	// The engine's concrete emitters, looked up by name (GetComponent ("EllipsoidParticleEmitter")).
	public class EllipsoidParticleEmitter : ParticleEmitter {}
	public class MeshParticleEmitter : ParticleEmitter {}

	// Placed by its transform: position in viewport units (0..1), size localScale times the screen.
	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public bool HitTest (Vector2 screenPosition)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect ((p.x - s.x / 2) * Screen.width, (p.y - s.y / 2) * Screen.height, s.x * Screen.width, s.y * Screen.height).Contains (screenPosition);
		}
	}

	public enum EventType { MouseDown = 0, MouseUp = 1, Layout = 8 }
	public enum FocusType { Passive = 2 }

	public class Event
	{
		public static Event current { get; set; } = new Event ();
		public Vector2 mousePosition { get; }
		/// <summary>
		/// This is always Layout here, unlike Unity, which reports the current event's type, such
		/// as MouseDown.
		/// </summary>
		public EventType GetTypeForControl (int controlID) => EventType.Layout;
	}

	public class GUIContent {}

	public class GUIStyle
	{
		public static implicit operator GUIStyle (string name) => new GUIStyle ();
		public float CalcHeight (GUIContent content, float width) => 20;
	}

	public static class GUI
	{
		public static void Box (Rect position, string text, GUIStyle style) {}
		public static void Label (Rect position, GUIContent content, GUIStyle style) {}
		public static int SelectionGrid (Rect position, int selected, GUIContent [] contents, int xCount, GUIStyle style) => selected;
	}

	public static class GUIUtility
	{
		static int lastControl;
		public static int hotControl { get; set; }
		public static string systemCopyBuffer { get; set; } = "";
		public static int GetControlID (int hint, FocusType focus) => ++lastControl;
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawIcon (Vector3 center, string name) {}
		public static void DrawSphere (Vector3 center, float radius) {}
		public static void DrawWireCube (Vector3 center, Vector3 size) {}
	}
}
