// Stand-in for the parts of the Unity engine that the scripts call, not the engine: objects, parents
// that hide their children, components, a frame loop (Awake, OnEnable, Start, Update, LateUpdate, Invoke,
// coroutines, level loads), PlayerPrefs in memory and the few UI types. Its state is static.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// This is only a null check; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object obj) => obj != null;
	}

	public class GameObject : Object
	{
		public GameObject(string name)
		{
			this.name = name;
			GameObject.all.Add(this);
			this.transform = this.AddComponent<Transform>();
		}

		public bool activeSelf => this.active;

		public bool activeInHierarchy => this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			this.active = value;
			Engine.Sync();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			Engine.Sync();
			return component;
		}

		public T GetComponent<T>() where T : Component => this.components.Find(c => c is T) as T;

		public Transform transform;

		internal List<Component> components = new List<Component>();

		internal static List<GameObject> all = new List<GameObject>();

		private bool active = true;
	}

	public class Component : Object
	{
		public override string name { get => this.gameObject.name; set => this.gameObject.name = value; }

		public Transform transform => this.gameObject.transform;

		public GameObject gameObject;
	}

	public class Transform : Component
	{
		/// <summary>
		/// localPosition is the same field as position here, and setting parent moves nothing,
		/// whereas in Unity localPosition is relative to the parent.
		/// </summary>
		public Vector3 localPosition { get => this.position; set => this.position = value; }

		public Vector3 position;

		public Quaternion rotation;

		public Vector3 localScale = Vector3.one;

		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

		/// <summary>
		/// This returns nothing instead of a Coroutine. A routine started during Update that yields
		/// anything but WaitForSeconds, null for example, resumes in that same frame, while Unity
		/// waits for the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);

		public static void print(object message) => Debug.Log(message);

		internal void Call(string methodName)
		{
			MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == 0)
			{
				method.Invoke(this, null);
			}
		}

		internal bool awoken, enabledNow, started;
	}

	/// <summary>The host's side of the engine: loads a scene, runs frames, presses keys.</summary>
	public static class Engine
	{
		/// <summary>Forgets every object, pending call, load and saved pref, and sets the clock to 0.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			Engine.invokes.Clear();
			Engine.coroutines.Clear();
			Engine.loads.Clear();
			PlayerPrefs.prefs.Clear();
			Time.time = 0f;
		}

		/// <summary>Builds a scene, then wakes its active objects, as the engine does once a scene file is read.</summary>
		public static void LoadScene(Action build)
		{
			Engine.building = true;
			build();
			Engine.building = false;
			Engine.Sync();
		}

		public static void Run(float seconds)
		{
			// Frames here are a fixed 0.1 s each, so Run(1f) is ten frames, unlike Unity's
			// variable frame time.
			for (int i = Mathf.RoundToInt(seconds / Time.deltaTime); i > 0; i--)
			{
				Engine.Frame();
			}
		}

		public static void Press(KeyCode key)
		{
			Input.down = key;
			Engine.Frame();
			Input.down = KeyCode.None;
		}

		internal static void Sync()
		{
			if (Engine.building)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in Engine.Behaviours())
			{
				if (!behaviour.gameObject.activeInHierarchy)
				{
					// Becoming inactive only clears the flag; OnDisable is never called, unlike in
					// Unity.
					behaviour.enabledNow = false;
				}
				else if (!behaviour.enabledNow)
				{
					behaviour.enabledNow = true;
					if (!behaviour.awoken)
					{
						behaviour.awoken = true;
						behaviour.Call("Awake");
					}
					if (behaviour.enabledNow)
					{
						behaviour.Call("OnEnable");
					}
				}
			}
		}

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Engine.coroutines.Add((routine, Time.time + (wait == null ? 0f : wait.seconds)));
			}
		}

		private static void Frame()
		{
			Time.time += Time.deltaTime;
			if (Engine.loads.Count > 0)
			{
				AsyncOperation load = Engine.loads[0];
				if (load.progress >= 1f)
				{
					Engine.loads.RemoveAt(0);
					Application.loadedLevelName = load.level;
					Engine.ForEach("OnLevelWasLoaded");
				}
				load.progress = Mathf.Min(load.progress + 0.25f, 1f);
			}
			foreach (MonoBehaviour behaviour in Engine.Behaviours().FindAll(b => b.enabledNow && !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			Engine.ForEach("Update");
			foreach (var due in Engine.invokes.FindAll(i => i.time <= Time.time + 0.001f))
			{
				Engine.invokes.Remove(due);
				due.owner.Call(due.method);
			}
			foreach (var due in Engine.coroutines.FindAll(c => c.time <= Time.time + 0.001f))
			{
				Engine.coroutines.Remove(due);
				Engine.Step(due.routine);
			}
			Engine.ForEach("LateUpdate");
		}

		private static void ForEach(string methodName)
		{
			foreach (MonoBehaviour behaviour in Engine.Behaviours().FindAll(b => b.started))
			{
				if (behaviour.enabledNow)
				{
					behaviour.Call(methodName);
				}
			}
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all.ToArray())
			{
				behaviours.AddRange(go.components.OfType<MonoBehaviour>());
			}
			return behaviours;
		}

		internal static List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		internal static List<(IEnumerator routine, float time)> coroutines = new List<(IEnumerator, float)>();

		internal static List<AsyncOperation> loads = new List<AsyncOperation>();

		private static bool building;
	}

	public struct Vector3
	{
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

		public override string ToString() => string.Format("({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public float x, y, z;
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() => string.Format("RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", this.r, this.g, this.b, this.a);

		public float r, g, b, a;
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);

		public static int Min(int a, int b) => Math.Min(a, b);

		public static float Min(float a, float b) => Math.Min(a, b);

		public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);

		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime = 0.1f;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Input.down == key;

		internal static KeyCode down;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;

		public Color color;
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// This only logs and nothing plays, unlike Unity.
		/// </summary>
		public void PlayDelayed(float delay) => Debug.Log("AudioSource plays " + this.clip.name + " after " + delay + " s");

		public AudioClip clip;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Camera : Component
	{
		public Camera()
		{
			// Each new Camera becomes main here, whereas Unity's Camera.main looks for an enabled
			// camera tagged MainCamera.
			Camera.main = this;
		}

		public static Camera main;
	}

	public class AsyncOperation
	{
		public float progress;

		internal string level;
	}

	public static class Application
	{
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation load = new AsyncOperation { level = name };
			Engine.loads.Add(load);
			return load;
		}

		public static string loadedLevelName = string.Empty;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live only in memory and are lost between runs, unlike Unity, which saves them to
		/// disk.
		/// </summary>
		public static int GetInt(string key, int defaultValue = 0) => PlayerPrefs.prefs.TryGetValue(key, out object value) ? (int)value : defaultValue;

		public static void SetInt(string key, int value) => PlayerPrefs.prefs[key] = value;

		public static string GetString(string key, string defaultValue = "") => PlayerPrefs.prefs.TryGetValue(key, out object value) ? (string)value : defaultValue;

		public static void SetString(string key, string value) => PlayerPrefs.prefs[key] = value;

		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}

		internal float seconds;
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
	}

	public class Image : Component
	{
		public Sprite overrideSprite;

		public float fillAmount = 1f;
	}

	public class Button : Component
	{
		public Image image;

		public bool interactable = true;
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}
