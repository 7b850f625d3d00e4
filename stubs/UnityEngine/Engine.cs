// A plain stand-in for the Unity engine: the scene, its objects and behaviours, the frame step, input,
// time, levels and saved preferences. It holds only what the scripts call, plus Engine for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The host's side of the engine: a frame step and a reset. Not a Unity class.
	/// </summary>
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();

		static IEnumerable<MonoBehaviour> Behaviours() {
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Call(MonoBehaviour behaviour, string method, object value = null) {
			MethodInfo m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(behaviour, m.GetParameters().Length == 0 ? null : new[] { value });
		}

		/// <summary>
		/// One frame: Start for behaviours new since the last step, then FixedUpdate, rigidbody motion,
		/// Update and OnGUI; then the input that lasts one frame is cleared.
		/// </summary>
		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			GUI.draws.Clear();
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			List<MonoBehaviour> running = Behaviours().Where(b => b.started).ToList();
			running.ForEach(b => Call(b, "FixedUpdate"));
			foreach (GameObject o in objects.ToList())
				if (o.GetComponent(typeof(Rigidbody)) is Rigidbody body)
					o.transform.position += body.velocity * deltaTime;
			running.ForEach(b => Call(b, "Update"));
			running.ForEach(b => Call(b, "OnGUI"));
			Input.fire1 = false;
			Input.keyDown = null;
		}

		/// <summary>
		/// Empties the scene, PlayerPrefs, the input and what was recorded.
		/// </summary>
		public static void Reset() {
			objects.Clear();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = null;
			Application.openedURLs.Clear();
			Application.quitAsked = false;
			GUI.draws.Clear();
			Input.mousePosition = new Vector3(0, 0, 0);
			Input.fire1 = false;
			Input.keyDown = null;
			Input.axes.Clear();
		}
	}

	public class Object {
		public string name;

		public static implicit operator bool(Object o) {
			return o != null;
		}

		public static void Destroy(Object o) {
			if (o is Component c)
				c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type) {
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name);
		}

		/// <summary>
		/// Calls the method of that name, whatever its visibility, on each of this object's behaviours.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent(typeof(Renderer)) as Renderer; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent(typeof(Rigidbody)) as Rigidbody; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition;
		/// <summary>Host: Fire1 goes down in the next frame.</summary>
		public static bool fire1;
		/// <summary>Host: this key goes down in the next frame.</summary>
		public static KeyCode? keyDown;
		/// <summary>Host: the axes held, by name.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButtonDown(string buttonName) {
			return buttonName == "Fire1" && fire1;
		}

		public static bool GetKeyDown(KeyCode key) {
			return keyDown == key;
		}

		public static float GetAxis(string axisName) {
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		/// <summary>Host: the URLs opened, in order.</summary>
		public static readonly List<string> openedURLs = new List<string>();
		/// <summary>Host: whether quitting was asked.</summary>
		public static bool quitAsked { get; internal set; }

		public static void LoadLevel(string name) {
			loadedLevelName = name;
		}

		public static void OpenURL(string url) {
			openedURLs.Add(url);
		}

		public static void Quit() {
			quitAsked = true;
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}
}
