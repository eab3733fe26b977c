// A plain stand-in for the Unity engine: only the members that src/ and example/Game.cs call.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return a + -1f * b; }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion { public static Quaternion identity; }

	public enum KeyCode { W, A, S, D, R, I, O, P }

	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		/// <summary>
		/// Gives exactly -1, 0 or 1 from the keys at once, while Unity smooths keyboard axes over
		/// several frames.
		/// </summary>
		public static float GetAxis (string axisName) {
			return axisName == "Horizontal" ? Key (KeyCode.D) - Key (KeyCode.A) : Key (KeyCode.W) - Key (KeyCode.S);
		}
		static float Key (KeyCode key) { return GetKey (key) ? 1f : 0f; }
	}

	/// <summary>
	/// Fixed at 0.1 here, FixedUpdate included. In Unity, deltaTime is read-only, varies per frame
	/// and gives the fixed step inside FixedUpdate.
	/// </summary>
	public static class Time { public static float deltaTime = 0.1f; }

	public static class Random {
		static System.Random random = new System.Random ();
		public static float Range (float min, float max) { return min + (float) random.NextDouble () * (max - min); }
	}

	public class Object {
		/// <summary>
		/// Ignores the rotation, shallow-copies the components and sends Start to no copy, while
		/// Unity deep-copies objects and starts the new scripts.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Component {
			GameObject copy = new GameObject { tag = original.gameObject.tag };
			copy.transform.position = position;
			foreach (Component component in original.gameObject.components) {
				if (component is Transform) continue;
				Component clone = (Component) component.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			return copy.GetComponent<T> ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public void Rotate (Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class GameObject {
		public static List<GameObject> sceneObjects = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		public GameObject () {
			transform = AddComponent<Transform> ();
			sceneObjects.Add (this);
		}
		public void SetActive (bool value) { activeSelf = value; }
		public bool CompareTag (string otherTag) { return tag == otherTag; }
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T found) return found;
			}
			return default (T);
		}
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic);
				if (method != null) method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void AddForce (Vector3 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class Collider : Component { }

	public class AudioClip { public string name; }

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip, float volumeScale) { System.Console.WriteLine ("Playing " + clip.name + " at volume " + volumeScale); }
	}
}

namespace UnityEngine.UI {
	public class Text { public string text; }
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public int buildIndex; }

	public static class SceneManager {
		public static Dictionary<int, System.Action> builds = new Dictionary<int, System.Action> ();
		static Scene activeScene;
		public static Scene GetActiveScene () { return activeScene; }
		/// <summary>
		/// The scene is rebuilt at once here, while Unity finishes a LoadScene in the next frame.
		/// </summary>
		public static void LoadScene (int sceneBuildIndex) {
			GameObject.sceneObjects.Clear ();
			activeScene.buildIndex = sceneBuildIndex;
			builds[sceneBuildIndex] ();
			foreach (GameObject gameObject in GameObject.sceneObjects.ToArray ()) gameObject.SendMessage ("Start");
		}
	}
}
