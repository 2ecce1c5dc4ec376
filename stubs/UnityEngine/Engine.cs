// A plain stand-in for the Unity engine, not the engine: game objects, components, messages,
// coroutines and the frame loop, with only the members that the game's scripts call. There is no
// renderer, sound device or scene loader: each change a player would see or hear is one line on
// standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		public static void Destroy(Object o)
		{
			o.destroyed = true;
			Component component = o as Component;
			if (component != null) component.gameObject.components.Remove(component);
			GameObject go = o as GameObject;
			if (go == null) return;
			Engine.objects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			Engine.Log(go.name + " destroyed");
		}
	}

	/// <summary>What GameObject and Component share: the shortcuts find a component on the same object.</summary>
	public abstract class SceneObject : Object
	{
		public abstract GameObject gameObject { get; }
		public string tag { get { return gameObject.tagName; } set { gameObject.tagName = value; } }
		public Transform transform { get { return gameObject.GetComponent<Transform>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public Component GetComponent(string type)
		{
			return gameObject.components.Find(c => c.GetType().Name == type);
		}
	}

	public class GameObject : SceneObject
	{
		internal List<Component> components = new List<Component>();
		internal string tagName = "Untagged";
		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public override GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Activating an object wakes the scripts that were added while it was inactive.</summary>
		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			Engine.Log(name + (value ? " active" : " inactive"));
			if (value) Engine.AwakePending();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.owner = this;
			components.Add(component);
			if (activeInHierarchy) Engine.AwakePending();
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
	}

	public class Component : SceneObject
	{
		internal GameObject owner;
		public override GameObject gameObject { get { return owner; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }

		public static void print(object message) { Engine.Log(message.ToString()); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Quaternion localRotation
		{
			get { return parent == null ? rotation : Quaternion.Inverse(parent.rotation) * rotation; }
			set { rotation = parent == null ? value : parent.rotation * value; }
		}

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public static class Time
	{
		static float scale = 1;
		public static float deltaTime;

		public static float timeScale
		{
			get { return scale; }
			set { if (value != scale) Engine.Log("time scale: " + (scale = value).ToString(CultureInfo.InvariantCulture)); }
		}

		internal static void Reset() { scale = 1; deltaTime = 0; }
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static int width, height;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.Log("load scene: " + name); }
		public static void LoadLevel(int index) { Engine.Log("load scene: " + index); }
	}

	/// <summary>Kept in memory for as long as the program runs.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			Engine.Log("PlayerPrefs " + key + " = " + value);
		}

		public static void DeleteAll()
		{
			ints.Clear();
			Engine.Log("PlayerPrefs wiped");
		}
	}

	/// <summary>The host's side: the program that builds a scene sends it messages and steps its frames.</summary>
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; }

		public static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static double now;

		public static void Log(string line) { Console.WriteLine(line); }

		/// <summary>Forgets the scene: its objects, its coroutines and the game time.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			now = 0;
			Time.Reset();
		}

		/// <summary>Calls the message on each script of the object, found by name as the engine does.</summary>
		public static void Send(GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray()) Call(b, message, args);
		}

		static void Call(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.Instance);
			if (b.destroyed || method == null || method.GetParameters().Length != args.Length) return;
			IEnumerator routine = method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) Run(b, routine);
		}

		/// <summary>A coroutine runs to its first yield at once, then on from frame to frame.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Resume(r);
		}

		static void Resume(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.at = now + (wait == null ? 0 : wait.seconds);
		}

		static MonoBehaviour[] Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		internal static void AwakePending()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		/// <summary>Starts the scripts that have not started, as the engine does before their first Update.</summary>
		public static void StartPending()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
		}

		/// <summary>One frame of the given real step: Start, Update, due coroutines, LateUpdate.</summary>
		public static void Frame(float step)
		{
			StartPending();
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Live()) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed) routines.Remove(r);
				else if (r.at <= now + 1e-6) Resume(r);
			}
			foreach (MonoBehaviour b in Live()) Call(b, "LateUpdate");
		}
	}
}
