// Stand-in for the Unity engine (UnityEngine), the host that loads these scripts; the engine itself
// is not rebuilt. It keeps state only (no rendering, physics or sound), so that a result can be read,
// and EngineHost does the host's part: it runs frames and clears the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>The object leaves the scene t seconds of frame time later.</summary>
		public static void Destroy (Object obj, float t = 0F)
		{
			EngineHost.destroyAt[(GameObject)obj] = EngineHost.time + t;
		}

		/// <summary>
		/// Unity's Instantiate copies every component and adds "(Clone)" to the name; this stub
		/// makes a bare object with the same name, tag and position.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public bool CompareTag (string tag) { return this.tag == tag; }
		public void SetActiveRecursively (bool state) { activeSelf = state; }

		public Component GetComponent (string type) { return components.Find(c => c.GetType().Name == type); }
		public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>Also runs the component's Main, the top-level code of a UnityScript original.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			EngineHost.Call(component, "Main");
			return component;
		}

		public static GameObject Find (string name)
		{
			return EngineHost.objects.Find(o => o.activeSelf && o.name == name);
		}

		/// <summary>Calls methodName, whatever its visibility, on each MonoBehaviour of the object.</summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) EngineHost.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>No rotation in the stand-in: adds to the position.</summary>
		public void Translate (Vector3 translation) { position = position + translation; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
	public class Material : Object { public Color color; }
	public struct Color { public float r, g, b, a; }

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class Camera : Behaviour
	{
		/// <summary>The active, enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject o = EngineHost.objects.Find(g => g.activeSelf && g.tag == "MainCamera" && g.GetComponent<Camera>() != null && g.GetComponent<Camera>().enabled);
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}
	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		float volumeKept = 1;
		/// <summary>Kept between 0 and 1, as the engine does.</summary>
		public float volume { get { return volumeKept; } set { volumeKept = Mathf.Clamp(value, 0, 1); } }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public string clipPlaying;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public void Play () { isPlaying = true; }
		public void Play (string animation) { isPlaying = true; clipPlaying = animation; }
		public bool IsPlaying (string name) { return isPlaying && clipPlaying == name; }
		/// <summary>
		/// For a clip name the Animation doesn't hold, Unity's indexer gives null; this stub makes
		/// and keeps a new state, so any name can be given a speed.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
	}
	public class AnimationState { public float speed = 1; }

	public class ParticleEmitter : Component { public bool emit = true; }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// Unity's normalized gives a zero vector when the length is near zero; this stub divides
		/// by the length, so a zero vector gets NaN components.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / magnitude); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}
	public struct Quaternion { public static Quaternion identity; }

	public static class Time { public static float deltaTime; }

	/// <summary>Buttons held and axis values, as the host sets them.</summary>
	public static class Input
	{
		public static HashSet<string> buttons = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetButton (string buttonName) { return buttons.Contains(buttonName); }
		/// <summary>
		/// An axis name that isn't set up makes Unity's GetAxis throw an ArgumentException; this
		/// stub gives 0 for any name not in axes.
		/// </summary>
		public static float GetAxis (string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	/// <summary>Kept in memory; a missing key gives 0.</summary>
	public static class PlayerPrefs
	{
		public static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// Unity's LoadLevel loads the scene; this stub only records the index, and the scene keeps
		/// running.
		/// </summary>
		public static void LoadLevel (int index) { loadedLevel = index; }
	}

	public static class Screen { public static bool showCursor = true; }

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs(f); }
		public static float Clamp (float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
		public static float SmoothStep (float from, float to, float t)
		{
			t = Clamp(t, 0, 1);
			t = -2 * t * t * t + 3 * t * t;
			return to * t + from * (1 - t);
		}
	}

	/// <summary>The host's part: the scene, one call that runs frames, one that clears everything.</summary>
	public static class EngineHost
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();
		public static float time;
		static HashSet<Component> started = new HashSet<Component>();

		/// <summary>
		/// Each frame: a component's first frame sends it Awake then Start; then Update goes to each
		/// enabled MonoBehaviour of each active object; then the objects whose Destroy time has come
		/// leave the scene.
		/// </summary>
		public static void Run (int frames, float deltaTime)
		{
			for (int f = 0; f < frames; f++)
			{
				Time.deltaTime = deltaTime;
				time += deltaTime;
				// Unity sends Awake when a component is added to an active object, and Start only
				// to enabled behaviours; this stub sends both on the next frame, enabled or not.
				foreach (Component c in Active())
					if (started.Add(c))
					{
						Call(c, "Awake");
						Call(c, "Start");
					}
				foreach (Component c in Active())
					if (((MonoBehaviour)c).enabled && started.Contains(c)) Call(c, "Update");
				foreach (GameObject o in new List<GameObject>(destroyAt.Keys))
					if (destroyAt[o] <= time)
					{
						objects.Remove(o);
						destroyAt.Remove(o);
					}
			}
		}

		static List<Component> Active ()
		{
			List<Component> list = new List<Component>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeSelf) list.AddRange(o.components.FindAll(c => c is MonoBehaviour));
			return list;
		}

		public static void Reset ()
		{
			objects.Clear();
			destroyAt.Clear();
			started.Clear();
			time = 0;
			Input.buttons.Clear();
			Input.axes.Clear();
			PlayerPrefs.ints.Clear();
			Application.loadedLevel = 0;
			Screen.showCursor = true;
		}

		public static void Call (object target, string method, params object[] args)
		{
			foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == method && m.GetParameters().Length == args.Length)
				{
					m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
		}
	}
}
