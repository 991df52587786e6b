// Stand-in for the Unity engine's player loop: scenes, Awake/Start/Update/FixedUpdate, Invoke,
// coroutines, delayed Destroy, Instantiate and input. The host program and the tests drive it in
// place of the engine: they register scenes and prefabs, run frames, tap and read the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60;
		const double FixedStep = 0.02;

		class Timed
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public GameObject doomed;
			public double due;
			public float repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly List<Timed> timers = new List<Timed>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static double time, fixedTime;
		static bool building;
		internal static string pendingLevel;

		/// <summary>Set once Application.Quit is called.</summary>
		public static bool Quitted { get; internal set; }

		/// <summary>Registers a scene builder; its build index is the order of registration.</summary>
		public static void Scene(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Takes the object (and its children) out of the scene, to be used as a prefab.</summary>
		public static GameObject Prefab(GameObject prefab)
		{
			objects.Remove(prefab);
			prefab.inScene = false;
			foreach (Transform child in prefab.transform.children)
				Prefab(child.gameObject);
			return prefab;
		}

		/// <summary>Makes a prefab loadable by Resources.Load under exactly this name.</summary>
		public static void Resource(string name, GameObject prefab) { resources[name] = Prefab(prefab); }

		internal static Object Load(string name) { Object found; return resources.TryGetValue(name, out found) ? found : null; }

		/// <summary>Destroys every object and pending call, and resets time: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToList())
				DestroyNow(o);
			timers.Clear();
			time = fixedTime = 0;
			Time.timeScale = 1;
			pendingLevel = null;
			Quitted = false;
		}

		/// <summary>Loads a scene at once: what is not kept is destroyed, the builder runs, the new objects wake.</summary>
		public static void LoadLevel(string name)
		{
			pendingLevel = null;
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Console.WriteLine("[engine] no scene " + name);
				return;
			}
			Console.WriteLine("[scene] " + name);
			foreach (GameObject o in objects.ToList())
				if (!Root(o).kept)
					DestroyNow(o);
			List<GameObject> kept = objects.ToList();
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject o in objects.Except(kept).ToList())
				Wake(o, false);
			foreach (GameObject o in kept)
				foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
					Call(behaviour, "OnLevelWasLoaded", index);
		}

		/// <summary>Runs one frame of 1/60 s.</summary>
		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			fixedTime += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour behaviour in live)
				if (Runs(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			for (; fixedTime >= FixedStep - 1e-9; fixedTime -= FixedStep)
				foreach (MonoBehaviour behaviour in Behaviours())
					if (Runs(behaviour) && behaviour.started)
						Call(behaviour, "FixedUpdate", null);
			try
			{
				foreach (MonoBehaviour behaviour in live)
					if (Runs(behaviour) && behaviour.started)
						Call(behaviour, "Update", null);
			}
			finally
			{
				Input.mouseDown = false;
				Input.key = KeyCode.None;
			}
			RunTimers();
			if (pendingLevel != null)
				LoadLevel(pendingLevel);
		}

		/// <summary>Runs frames for this many seconds, or until the game quits.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quitted; i--)
				Frame();
		}

		/// <summary>Taps the active object of this name that has an enabled collider, and runs that frame.</summary>
		public static bool Tap(string name)
		{
			GameObject target = objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && HasEnabledCollider(o));
			if (target == null)
				return false;
			Input.mousePosition = target.transform.position;
			Input.mouseDown = true;
			Frame();
			return true;
		}

		/// <summary>Holds the key down for one frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		/// <summary>Delivers a contact between two enabled colliders as the physics engine would: the target's
		/// OnTriggerEnter2D gets the other's collider, OnCollisionEnter2D and OnCollisionExit2D a Collision2D.</summary>
		public static void Contact(GameObject target, GameObject other, string message)
		{
			if (!HasEnabledCollider(target) || !HasEnabledCollider(other))
				return;
			object value = message.StartsWith("OnTrigger") ? (object)other.collider2D : new Collision2D { gameObject = other };
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, message, value);
		}

		/// <summary>What the screen shows: texts, sprites and what can be tapped.</summary>
		public static List<string> Screen()
		{
			List<string> lines = new List<string>();
			List<string> sprites = new List<string>();
			List<string> taps = new List<string>();
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
			{
				TextMesh text = o.GetComponent<TextMesh>();
				if (text != null && !string.IsNullOrEmpty(text.text) && (o.renderer == null || o.renderer.enabled))
					lines.Add("text: " + text.text.Replace("\n", " / "));
				SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
				if (sprite != null && sprite.enabled && sprite.sprite != null)
					sprites.Add(sprite.sprite.name);
				if (HasEnabledCollider(o))
					taps.Add(o.name);
			}
			lines.Add("sprites: " + string.Join(", ", sprites.GroupBy(s => s).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key)));
			lines.Add("tap: " + string.Join(", ", taps));
			return lines;
		}

		internal static bool HasEnabledCollider(GameObject o) { return o.collider2D != null && o.collider2D.enabled; }

		internal static void Register(GameObject o)
		{
			o.inScene = true;
			objects.Add(o);
		}

		static GameObject Root(GameObject o)
		{
			return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		/// <summary>Calls Awake once on each behaviour of an active object in the scene (and of its children).</summary>
		internal static void Wake(GameObject o, bool children)
		{
			if (building || !o.inScene || !o.activeInHierarchy)
				return;
			foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			if (children)
				foreach (Transform child in o.transform.children.ToList())
					Wake(child.gameObject, true);
		}

		/// <summary>Calls the named method if the behaviour has one, with the value where it takes one.</summary>
		internal static void Call(MonoBehaviour behaviour, string name, object value)
		{
			Type type = behaviour.GetType();
			MethodInfo method;
			if (!methods.TryGetValue(type.FullName + "." + name, out method))
				methods[type.FullName + "." + name] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeat)
		{
			timers.Add(new Timed { owner = owner, method = method, due = time + delay, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			timers.RemoveAll(t => t.owner == owner && t.method == method);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			timers.Add(new Timed { owner = owner, routine = routine, due = time + (wait == null ? 0 : wait.seconds) });
		}

		internal static void Destroy(GameObject o, float delay)
		{
			if (delay <= 0)
				DestroyNow(o);
			else
				timers.Add(new Timed { doomed = o, due = time + delay });
		}

		static void DestroyNow(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			foreach (Transform child in o.transform.children.ToList())
				DestroyNow(child.gameObject);
		}

		static void RunTimers()
		{
			foreach (Timed timed in timers.Where(t => t.due <= time + 1e-6).OrderBy(t => t.due).ToList())
			{
				if (!timers.Remove(timed))
					continue;
				if (timed.doomed != null)
					DestroyNow(timed.doomed);
				else if (timed.owner.gameObject.destroyed)
					continue;
				else if (timed.routine != null)
					Resume(timed.owner, timed.routine);
				else
				{
					if (timed.repeat > 0)
					{
						timed.due += timed.repeat;
						timers.Add(timed);
					}
					Call(timed.owner, timed.method, null);
				}
			}
		}

		/// <summary>Copies the object, its children and their components, pointing references inside the copy at the copy.</summary>
		internal static GameObject Instantiate(GameObject original, Vector3 position)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, position - original.transform.position, copies);
			foreach (Component component in copies.Values.OfType<Component>())
				for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = field.GetValue(component) as Object;
						if (value != null && copies.ContainsKey(value))
							field.SetValue(component, copies[value]);
					}
			Wake(copy, true);
			return copy;
		}

		static GameObject Copy(GameObject original, Vector3 offset, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			copy.transform.position = original.transform.position + offset;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				Component made = component.Copy();
				MonoBehaviour behaviour = made as MonoBehaviour;
				if (behaviour != null)
					behaviour.awoken = behaviour.started = false;
				made.gameObject = copy;
				copy.components.Add(made);
				copies[component] = made;
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, offset, copies).transform.parent = copy.transform;
			return copy;
		}
	}
}
