// Stand-in for the Unity engine: not a rebuild, only the members that src/ and the other stubs
// call, and a small host loop that plays the editor's part (scenes by build index, frames of a
// fixed simulated step, and a pointer). Sound and particles print a line in place of speakers
// and screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		public static implicit operator Vector2 (Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds {
		public Vector3 min, max;
		public Bounds (Vector3 center, Vector3 size) { min = center - size * 0.5f; max = center + size * 0.5f; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type type) { }
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame; from now on the object gets no more messages. Null
		/// is ignored.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj == null) return;
			obj.destroyed = true;
			if (obj is GameObject go) go.components.ForEach(c => c.destroyed = true);
			Host.doomed.Add(obj);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add(this);
		}

		public static GameObject Find (string name) => Host.objects.Find(o => o.name == name);

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T> () where T : Component => components.OfType<T>().ToArray();

		/// <summary>
		/// Calls the method on every component that has it, private ones too; one that returns an
		/// IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage (string method) {
			foreach (var c in components.ToArray()) {
				if (!c.destroyed) Host.Call(c, method);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name => gameObject.name;
	}

	/// <summary>
	/// Children follow their parent's moves and turns; scale and turns do not swing them round.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition, localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 eulerAngles {
			get => parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles;
			set => localEulerAngles = parent == null ? value : value - parent.eulerAngles;
		}

		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position, e = eulerAngles;
				parentTransform = value;
				position = p;
				eulerAngles = e;
			}
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (string method) { Host.Call(this, method); }
		public void Invoke (string method, float seconds) { Host.Run(this, Later(method, seconds)); }

		IEnumerator Later (string method, float seconds) {
			yield return new WaitForSeconds(seconds);
			Host.Call(this, method);
		}
	}

	public class AudioSource : Behaviour {
		public void Play () { Host.Print("sound " + name); }
		public void Stop () { }
	}

	public class ParticleSystem : Component {
		public void Play () { Host.Print("particles " + name); }
		public void Stop () { }
	}

	public class Renderer : Component {
		public Vector3 size;
		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class BoxCollider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class BoxCollider2D : Component { }

	/// <summary>
	/// Orthographic, one screen unit to one world unit.
	/// </summary>
	public class Camera {
		public static Camera main { get; } = new Camera();
		public Vector3 ScreenToWorldPoint (Vector3 point) => point;
	}

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Cursor {
		public static bool visible { get; set; } = true;
	}

	public static class Time {
		public static float deltaTime => Host.Step;
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel (int level) { Host.next = level; }
	}

	/// <summary>
	/// The host's loop: builds the scene of a build index from the table, runs frames and
	/// delivers the pointer to the object pressed.
	/// </summary>
	public static class Host {
		public const float Step = 0.02f;
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int? next;
		static readonly List<Routine> routines = new List<Routine>();
		static GameObject held;

		internal static void Print (string line) { Console.WriteLine(line); }

		/// <summary>
		/// Every object goes, and the scene of that build index is built; none for a scene that is
		/// not in this code.
		/// </summary>
		public static void Load (int level) {
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			held = null;
			next = null;
			Application.loadedLevel = level;
			Print("level " + level);
			if (Scenes.TryGetValue(level, out var build)) build();
		}

		public static void Run (float seconds) {
			for (int i = (int)MathF.Round(seconds / Step); i > 0; i--) Frame();
		}

		public static void Frame () {
			var all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (var b in all.Where(b => !b.started && b.enabled && !b.destroyed)) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in all.Where(b => b.started && b.enabled && !b.destroyed)) Call(b, "Update");
			foreach (var r in routines.ToArray()) {
				if (r.owner.destroyed) routines.Remove(r);
				else if ((r.wait -= Step) <= 1e-4f) Resume(r);
			}
			foreach (var o in doomed) {
				if (o is GameObject go) objects.Remove(go);
				else ((Component)o).gameObject.components.Remove((Component)o);
			}
			doomed.Clear();
			if (next is int level) {
				next = null;
				Load(level);
			}
		}

		/// <summary>
		/// Presses on the named object's centre; false when there is nothing there to press, or
		/// its box collider has no size.
		/// </summary>
		public static bool Press (string name) {
			var go = GameObject.Find(name);
			var box = go?.GetComponent<BoxCollider>();
			if (go == null || box != null && box.size.x * box.size.y == 0) return false;
			held = go;
			Input.mousePosition = held.transform.position;
			Pointer("OnMouseDown");
			return true;
		}

		public static void Move (Vector3 point, int steps) {
			var from = Input.mousePosition;
			for (int i = 1; i <= steps; i++) {
				Input.mousePosition = from + (point - from) * ((float)i / steps);
				Pointer("OnMouseDrag");
			}
		}

		public static void Release () {
			Pointer("OnMouseUp");
			held = null;
		}

		static void Pointer (string message) {
			held?.SendMessage(message);
			Frame();
		}

		internal static void Call (Component c, string method) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine) Run((MonoBehaviour)c, routine);
		}

		internal static void Run (MonoBehaviour owner, IEnumerator steps) {
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Resume(r);
		}

		static void Resume (Routine r) {
			if (r.steps.MoveNext()) r.wait = (r.steps.Current as WaitForSeconds)?.seconds ?? 0;
			else routines.Remove(r);
		}

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}
	}
}
