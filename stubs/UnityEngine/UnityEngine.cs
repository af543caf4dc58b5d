// A stand-in for the Unity engine: only the members that the game's scripts call and that the
// engine's player in example/ needs, each doing its plain work. It renders nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin; this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}
	}

	public class Component {
		public GameObject gameObject;

		public string name {
			get { return gameObject.name; }
		}

		public Animation animation {
			get { return gameObject.GetComponent<Animation> (); }
		}

		public AudioSource audio {
			get { return gameObject.GetComponent<AudioSource> (); }
		}
	}

	public class MonoBehaviour : Component {
	}

	/// <summary>
	/// An axis-aligned box in the scene that a ray can hit. Physics.Raycast looks through the
	/// colliders of the scene, which whoever loads the scene puts in Physics.colliders.
	/// </summary>
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Animation : Component {
		public readonly List<string> played = new List<string> ();

		public bool Play (string clip) {
			played.Add (clip);
			Console.WriteLine ("Animation: " + clip);
			return true;
		}
	}

	public class AudioSource : Component {
		public int timesPlayed;

		public void Play () {
			timesPlayed++;
			Console.WriteLine ("Audio: " + name);
		}
	}

	/// <summary>
	/// The main camera stands at the origin and looks along +z; a screen point (x, y) is the
	/// world point (x, y) in front of it.
	/// </summary>
	public class Camera : Component {
		public static Camera main = new Camera ();

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, position.y, 0), new Vector3 (0, 0, 1));
		}
	}

	public static class Physics {
		public static readonly List<Collider> colliders = new List<Collider> ();

		/// <summary>
		/// Finds the nearest collider of an active GameObject that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			hitInfo.distance = float.PositiveInfinity;
			foreach (Collider collider in colliders) {
				float distance = Entry (ray, collider);
				if (collider.gameObject.active && distance <= maxDistance && distance < hitInfo.distance) {
					hitInfo.collider = collider;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}

		// The distance along the ray at which it enters the box, or infinity when it misses it.
		static float Entry (Ray ray, Collider box) {
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] center = { box.center.x, box.center.y, box.center.z };
			float[] size = { box.size.x, box.size.y, box.size.z };
			float near = 0, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++) {
				float low = center[axis] - size[axis] / 2 - origin[axis];
				float high = center[axis] + size[axis] / 2 - origin[axis];
				if (direction[axis] == 0) {
					if (low > 0 || high < 0) return float.PositiveInfinity;
					continue;
				}
				float t1 = low / direction[axis], t2 = high / direction[axis];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public static class Input {
		public static bool mouseButton0Down;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseButton0Down;
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool levelRequested;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			levelRequested = true;
			Console.WriteLine ("LoadLevel: " + name);
		}

		public static void Quit () {
			quitRequested = true;
			Console.WriteLine ("Quit");
		}

		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine ("OpenURL: " + url);
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
