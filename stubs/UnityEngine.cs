// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.AI). Not the engine: a plain
// player loop and the members that the scripts in src/ call, so that they run on .NET. The host
// (example/) registers the scenes in Engine.Scenes, sets Input and runs frames with Engine.Frame.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<System.Action> Scenes = new List<System.Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		const float Step = 0.02f;
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		internal static int frame, nextLevel = -1;
		static bool loading;

		public static void Run(float seconds)
		{
			for (int i = (int)System.Math.Round(seconds / Step); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			frame++;
			// Each frame advances a fixed 0.02 s times timeScale, whereas Unity's deltaTime
			// measures real elapsed time.
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours()) if (Live(b) && !b.started) { b.started = true; b.Call("Start"); }
			foreach (var b in Behaviours()) if (Live(b) && b.started) b.Call("Update");
			foreach (var c in routines.ToList())
				if (c.stopped || !c.owner || !c.owner.gameObject.activeInHierarchy) routines.Remove(c);
				else if (frame > c.frame && Time.time >= c.at) Advance(c);
			Input.mouseDown = false;
			Input.keyReleased = KeyCode.None;
			foreach (var d in doomed.ToList()) if (Time.time >= d.at) { doomed.Remove(d); Remove(d.obj); }
			if (nextLevel >= 0) Load();
		}

		static List<MonoBehaviour> Behaviours() => Objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static bool Live(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

		internal static void Advance(Coroutine c)
		{
			if (c.routine.MoveNext() && !c.stopped)
			{
				c.frame = frame;
				c.at = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
			}
			else routines.Remove(c);
		}

		internal static void Wake(GameObject g)
		{
			if (loading || !g.activeInHierarchy) return;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
			foreach (var t in g.transform.children.ToList()) Wake(t.gameObject);
		}

		static void Remove(Object o)
		{
			if (o is GameObject g)
			{
				foreach (var t in g.transform.children.ToList()) Remove(t.gameObject);
				g.transform.parent = null;
				Objects.Remove(g);
				g.components.ForEach(c => c.destroyed = true);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		static void Load()
		{
			Application.loadedLevel = nextLevel;
			nextLevel = -1;
			foreach (var g in Objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
			Objects.Clear();
			routines.Clear();
			doomed.Clear();
			Debug.Log("scene " + Application.loadedLevel + " loaded");
			loading = true;
			Scenes[Application.loadedLevel]();
			loading = false;
			Objects.ToList().ForEach(Wake);
		}
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		public static void Destroy(Object obj, float t = 0) => Engine.doomed.Add((obj, Time.time + t));
		public static implicit operator bool(Object o) => o != null && !o.destroyed;
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			// Activating only runs Awake on behaviours not yet awoken; unlike Unity, no OnEnable
			// or OnDisable is ever sent.
			if (value) Engine.Wake(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public Component GetComponent(System.Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour) Engine.Wake(this);
			return c;
		}

		/// <summary>
		/// Matches the exact name only, whereas Unity's Find also takes slash-separated paths.
		/// </summary>
		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

		public void SendMessage(string methodName, object value = null)
		{
			// With no receiver this throws, where Unity's default SendMessage only logs an error.
			if (GetComponents<MonoBehaviour>().Count(b => b.Call(methodName, value)) == 0)
				throw new System.MissingMethodException(name + " has no receiver for " + methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool Call(string method, object arg = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			// A script's exception leaves Frame at once and skips the rest of that frame, whereas
			// Unity logs it and carries on with the other scripts.
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			return true;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = this };
			Engine.routines.Add(c);
			Engine.Advance(c);
			return c;
		}

		public void StopAllCoroutines() => Engine.routines.Where(c => c.owner == this).ToList().ForEach(c => c.stopped = true);

		/// <summary>
		/// Runs as a coroutine here, so StopAllCoroutines cancels it, which Unity's
		/// StopAllCoroutines does not do.
		/// </summary>
		public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float at;
		internal int frame;
		internal bool stopped;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition, localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Searches direct children by exact name only, whereas Unity's Transform.Find also follows
		/// slash-separated paths.
		/// </summary>
		public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);
		public int GetSiblingIndex() => parent == null ? 0 : parent.children.IndexOf(this);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum KeyCode { None, Escape }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// Always LinuxPlayer, so Android-only branches never run.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static string identifier = "com.example.bikeracing", companyName = "ExampleGames";
		public static void LoadLevel(int index) => Engine.nextLevel = index;
		/// <summary>
		/// Logs the URL instead of opening it.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("open URL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		/// <summary>
		/// max itself never comes out, while Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		/// <summary>
		/// Holds ints only, read lazily from PlayerPrefs.txt in the working directory as key=value
		/// lines and written back only by Save.
		/// </summary>
		static Dictionary<string, int> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void Save() => File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
		public static void DeleteAll() => prefs = new Dictionary<string, int>();
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static KeyCode keyReleased;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetKeyUp(KeyCode key) => key == keyReleased;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		// One world unit a screen pixel, looking along +z from the camera's position.
		public Ray ScreenPointToRay(Vector3 point) => new Ray(transform.position + new Vector3(point.x, point.y, 0), Vector3.forward);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Hits the nearest active box collider, its box of size around its position, unrotated.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var box in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider>()).Where(b => b.enabled))
			{
				float near = 0, far = best;
				for (int a = 0; a < 3; a++)
				{
					float d = ray.direction[a], lo = box.transform.position[a] - box.size[a] / 2 - ray.origin[a], hi = lo + box.size[a];
					if (d == 0) { if (lo > 0 || hi < 0) far = -1; continue; }
					near = System.Math.Max(near, System.Math.Min(lo / d, hi / d));
					far = System.Math.Min(far, System.Math.Max(lo / d, hi / d));
				}
				if (near <= far) { best = near; hit.collider = box; }
			}
			return hit.collider != null;
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public readonly GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
		public Transform transform => gameObject.transform;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		/// <summary>
		/// Empty, so no force is applied, unlike Unity.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) { }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices, normals;
		public Vector2[] uv;
		public int[] triangles;
		public int subMeshCount => 1;
		public int[] GetTriangles(int submesh) => triangles;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Material : Object { }

	public class MeshRenderer : Behaviour
	{
		public Material[] materials = new Material[1];
		public Material material { get => materials[0]; set => materials[0] = value; }
	}

	public class Light : Behaviour { }

	public class Animation : Behaviour
	{
		/// <summary>
		/// Only logs, and reports true even for an unknown clip, where Unity returns false.
		/// </summary>
		public bool Play(string animation)
		{
			Debug.Log(name + ": animation " + animation);
			return true;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => Debug.Log(name + ": play " + clip);
		public void PlayOneShot(AudioClip clip) => Debug.Log(name + ": one shot " + clip);
		public void Stop() => Debug.Log(name + ": stop " + clip);
	}

	public class Sprite : Object { }

	/// <summary>
	/// Load ignores its type argument and returns any existing PNG as a Sprite, unlike Unity, which
	/// loads an asset of the asked type.
	/// </summary>
	public static class Resources
	{
		// Sprites are PNG files under Resources/ beside the program; a path with no file gives null.
		public static Object Load(string path, System.Type type) =>
			File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png")) ? new Sprite { name = Path.GetFileName(path) } : null;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;

		public bool SetDestination(Vector3 target)
		{
			// Stores the destination and returns true, but nothing moves toward it.
			destination = target;
			return true;
		}
	}
}
