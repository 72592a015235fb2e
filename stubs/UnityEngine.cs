// A plain stand-in for the Unity engine, not Unity: the types and members the game's scripts call, each
// doing the real work on plain values, and Engine, the host's side, which runs the scripts over frames as
// Unity's player does. No renderer and no physics solver: colliders are axis-aligned boxes round their
// object's position, and the screen is a fixed 800 x 600.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Acts at the end of the frame: a GameObject with all its components, a component alone.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject) target).kept = true;
		}

		/// <summary>Copies the original's object with each of its components, and returns the copy of what it was given.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = original as GameObject ?? ((Component) original).gameObject;
			GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.components.Clear();
			foreach (Component part in from.components)
			{
				Component made = (Component) part.MemberwiseClone();
				made.gameObject = copy;
				copy.components.Add(made);
				if (made is MonoBehaviour script) script.started = false;
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour script in copy.components.OfType<MonoBehaviour>().ToList()) Engine.Send(script, "Awake");
			return original == from ? copy : copy.components[from.components.IndexOf((Component) original)];
		}

		/// <summary>The live components of type T, for the host to look at the scene.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.objects.SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>Awake runs at once; Start runs before the script's first Update.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T part = new T { gameObject = this };
			components.Add(part);
			if (part is MonoBehaviour script) Engine.Send(script, "Awake");
			return part;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public GUIText guiText => gameObject.GetComponent<GUIText>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield, then resumes it in later frames.</summary>
		public void StartCoroutine_Auto(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 right => rotation * new Vector3(1, 0, 0);

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(Vector3 axis, float angle)
		{
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}
	}

	/// <summary>An axis-aligned box of the given size round its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 gap = transform.position - other.transform.position;
			for (int i = 0; i < 3; i++) if (Math.Abs(gap[i]) >= (size[i] + other.size[i]) / 2) return false;
			return true;
		}

		/// <summary>How far along the ray it enters the box; infinity for a miss or a ray that starts inside.</summary>
		internal float Enter(Ray ray)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float from = ray.origin[i] - transform.position[i], half = size[i] / 2, along = ray.direction[i];
				if (along == 0)
				{
					if (Math.Abs(from) > half) return float.PositiveInfinity;
					continue;
				}
				float a = (-half - from) / along, b = (half - from) / along;
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near > 0 && near <= far ? near : float.PositiveInfinity;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		/// <summary>One fixed step (0.02 s) of the force.</summary>
		public void AddForce(Vector3 force)
		{
			velocity += force / mass * 0.02f;
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	/// <summary>Perspective, at its transform and looking along its forward, 60 degrees of vertical view.</summary>
	public class Camera : Component
	{
		const float width = 800, height = 600;
		static readonly float tan = (float) Math.Tan(Math.PI / 6);

		public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 look = new Vector3((position.x / width * 2 - 1) * tan * width / height, (position.y / height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * look);
		}

		/// <summary>For the host to point the mouse at a world position.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.rotation.inverse * (position - transform.position);
			return new Vector3((p.x / (p.z * tan * width / height) + 1) * width / 2, (p.y / (p.z * tan) + 1) * height / 2, p.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 forward => new Vector3(0, 0, 1);

		internal float this[int i] => i == 0 ? x : i == 1 ? y : z;

		internal float magnitude => (float) Math.Sqrt(Dot(this, this));

		internal Vector3 normalized => this / magnitude;

		internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;

		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 to = target - current;
			float distance = to.magnitude;
			return distance <= maxDistanceDelta ? target : current + to / distance * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		internal Quaternion inverse => new Quaternion(-x, -y, -z, w);

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 v = axis.normalized * (float) Math.Sin(angle * Math.PI / 360);
			return new Quaternion(v.x, v.y, v.z, (float) Math.Cos(angle * Math.PI / 360));
		}

		/// <summary>Turns forward onto the given direction with no roll: a turn about up, then a tilt.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = (float) (Math.Atan2(forward.x, forward.z) * 180 / Math.PI);
			float pitch = (float) (Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI);
			return AngleAxis(yaw, Vector3.up) * AngleAxis(pitch, new Vector3(1, 0, 0));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Plane
	{
		Vector3 normal;
		float distance;

		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal.normalized;
			distance = -Vector3.Dot(normal, inPoint);
		}

		/// <summary>False for a ray parallel to the plane or pointing away from it.</summary>
		public bool Raycast(Ray ray, out float enter)
		{
			float along = Vector3.Dot(ray.direction, normal);
			enter = Math.Abs(along) < 1e-6f ? 0 : -(Vector3.Dot(ray.origin, normal) + distance) / along;
			return enter > 0;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black => new Color(0, 0, 0, 1);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The max is excluded.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;

		/// <summary>Both ends are included.</summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / 0x1000000;
	}

	public static class Mathf
	{
		public static int Abs(int value) => Math.Abs(value);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float smoothDeltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		Space = 32,
		Mouse0 = 323
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>Set by the host, in screen pixels.</summary>
		public static Vector3 mousePosition { get; set; }

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		/// <summary>"Jump" is Space, as in Unity's default input settings.</summary>
		public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && down.Contains(KeyCode.Space);
	}

	public static class Physics
	{
		/// <summary>A collider that holds the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => Cast(new Ray(origin, direction), distance) != null;

		internal static Collider Cast(Ray ray, float distance)
		{
			return Object.FindObjectsOfType<Collider>().Select(c => (collider: c, at: c.Enter(ray))).Where(hit => hit.at <= distance).OrderBy(hit => hit.at).Select(hit => hit.collider).FirstOrDefault();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		public static bool hasQuit { get; internal set; }

		public static void LoadLevel(string name) => Load(Engine.scenes.FindIndex(s => s.name == name), "'" + name + "'");

		public static void LoadLevel(int index) => Load(index, "#" + index);

		/// <summary>Takes effect at the end of the frame; a level the build settings lack loads nothing.</summary>
		static void Load(int index, string level)
		{
			if (index >= 0 && index < Engine.scenes.Count) Engine.pending = index;
			else Console.Error.WriteLine("Error: level " + level + " is not in the build settings, so nothing is loaded");
		}

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	/// <summary>Kept in memory for the run; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;

		public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : "";

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The host's side, in place of Unity's player: the build settings (scene names in build order, each
	/// with a method that creates that scene's objects), keys pressed for the next frame, and frames.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static List<(string name, Action create)> scenes = new List<(string name, Action create)>();
		internal static int pending = -1;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Collider hovered;
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int begun;
		}

		/// <summary>Starts anew with these build settings, with PlayerPrefs empty, and loads the first scene.</summary>
		public static void Boot(params (string name, Action create)[] buildSettings)
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			Input.down.Clear();
			PlayerPrefs.values.Clear();
			hovered = null;
			pending = -1;
			frame = 0;
			Time.time = Time.smoothDeltaTime = 0;
			Application.hasQuit = false;
			scenes = buildSettings.ToList();
			if (scenes.Count > 0) Load(0, false);
		}

		public static void Press(KeyCode key)
		{
			Input.down.Add(key);
		}

		/// <summary>Runs one frame of the given length, in the order of Unity's player loop.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds;
			Time.smoothDeltaTime = Time.smoothDeltaTime == 0 ? seconds : Time.smoothDeltaTime * 0.8f + seconds * 0.2f;
			Time.time += seconds;
			Camera camera = Camera.main;
			Collider pointed = camera == null ? null : Physics.Cast(camera.ScreenPointToRay(Input.mousePosition), float.MaxValue);
			if (hovered != null && hovered != pointed && !hovered.destroyed) Send(hovered.gameObject, "OnMouseExit");
			hovered = pointed;
			if (pointed != null)
			{
				Send(pointed.gameObject, "OnMouseOver");
				if (Input.GetKeyDown(KeyCode.Mouse0)) Send(pointed.gameObject, "OnMouseDown");
			}
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>().Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			Broadcast("Update");
			foreach (Routine routine in routines.ToList())
			{
				if (routine.owner.destroyed) routines.Remove(routine);
				else if (routine.begun < frame && Time.time >= routine.until) Step(routine);
			}
			foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) body.transform.position += body.velocity * seconds;
			Touch();
			Broadcast("OnGUI");
			foreach (Object gone in doomed.ToList())
			{
				if (gone is GameObject dead) Remove(dead);
				else if (gone is Component part && part.gameObject.components.Remove(part)) part.destroyed = true;
			}
			doomed.Clear();
			if (pending >= 0)
			{
				int level = pending;
				pending = -1;
				Load(level, true);
			}
			Input.down.Clear();
		}

		/// <summary>Two colliders that begin to overlap, at least one a trigger, tell the scripts on both.</summary>
		static void Touch()
		{
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Collider[] colliders = Object.FindObjectsOfType<Collider>();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
			}
			touching = now;
		}

		static void Load(int level, bool message)
		{
			foreach (GameObject gone in objects.Where(g => !g.kept).ToList()) Remove(gone);
			scenes[level].create();
			Application.loadedLevel = level;
			Application.loadedLevelName = scenes[level].name;
			if (message) Broadcast("OnLevelWasLoaded", level);
		}

		static void Remove(GameObject gone)
		{
			objects.Remove(gone);
			gone.destroyed = true;
			foreach (Component part in gone.components) part.destroyed = true;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body, begun = frame };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext()) routines.Remove(routine);
			else routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
		}

		static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>()) Send(script, message, args);
		}

		internal static void Send(GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, args);
		}

		/// <summary>Calls the script's method of that name, if it has one; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			object result = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
			if (result is IEnumerator routine) Run(script, routine);
		}
	}
}
