// Stand-in for the Unity engine, not Unity itself: only what the game's scripts and the example call, in 2D,
// turning about z alone. The host builds levels with Application.levels and plays them with Application.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		/// <summary>
		/// Prints x and y only, with two decimals, whereas Unity's Vector3 also prints z.
		/// </summary>
		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	// A turn about z alone.
	public struct Quaternion {
		public float angle;

		/// <summary>
		/// x and y are ignored here, unlike Unity, which turns about all three axes.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { angle = z };

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			float r = q.angle * MathF.PI / 180, c = MathF.Cos(r), s = MathF.Sin(r);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}

	public class Object {
		internal bool gone;

		// Takes an object out of the level, or a component off its object.
		public static void Destroy(Object o) {
			// Takes effect at once, unlike Unity, which holds off destruction until after the
			// current Update loop.
			o.gone = true;
			if (o is GameObject g) {
				GameObject.all.Remove(g);
				foreach (Component c in g.components) c.gone = true;
			} else {
				Component c = (Component)o;
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name, tag;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Calls the named method of each script on the object.
		internal void SendMessage(string message, params object[] args) {
			// A script without the named method is skipped silently, whereas Unity by default logs
			// an error when no script receives the message.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Call(message, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	// A child moves and turns with its parent.
	public class Transform : Component {
		Transform p;
		Vector3 local;
		float angle;

		public Vector3 position {
			get => p == null ? local : p.position + p.rotation * local;
			set => local = p == null ? value : Quaternion.Euler(0, 0, -p.rotation.angle) * (value - p.position);
		}

		public Quaternion rotation {
			get => Quaternion.Euler(0, 0, p == null ? angle : p.rotation.angle + angle);
			set => angle = p == null ? value.angle : value.angle - p.rotation.angle;
		}

		// Setting the parent keeps the child where it is in the world.
		public Transform parent {
			get => p;
			set {
				if (p == value) return;
				Vector3 at = position;
				Quaternion turn = rotation;
				p = value;
				position = at;
				rotation = turn;
			}
		}
	}

	// A circle.
	public class Collider2D : Component {
		public float radius;
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool started;

		// A method that returns IEnumerator runs as a coroutine.
		internal void Call(string message, params object[] args) {
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.Invoke(this, args) is IEnumerator e) Application.Run(e);
		}
	}

	public class Camera : Component {
		public static Camera main => GameObject.all.FirstOrDefault(g => g.tag == "MainCamera")?.GetComponent<Camera>();

		// Maps the world to pixels as an orthographic camera 5 units high does.
		public Vector3 WorldToScreenPoint(Vector3 p) {
			float k = Screen.height / 10f;
			Vector3 d = p - transform.position;
			return new Vector3(d.x * k + Screen.width / 2f, d.y * k + Screen.height / 2f, d.z);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch {
		public Vector3 position;
		public TouchPhase phase;
	}

	// The touches and keys of one frame, set by the host.
	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static List<string> keys = new List<string>();
		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetKeyDown(string name) => keys.Contains(name);
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float value => (float)random.NextDouble();
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static Action[] levels;
		static int next = -1;
		static List<(IEnumerator, float)> coroutines = new List<(IEnumerator, float)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		// Level i is built anew at the next frame.
		public static void LoadLevel(int level) {
			next = level;
		}

		internal static void Run(IEnumerator e) {
			if (e.MoveNext()) coroutines.Add((e, Time.time + (e.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		// Plays one frame: Start, Update, coroutines that are due, then triggers.
		public static void Frame(float deltaTime) {
			if (next >= 0) {
				GameObject.all.Clear();
				coroutines.Clear();
				touching.Clear();
				int level = next;
				next = -1;
				levels[level]();
			}
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			MonoBehaviour[] behaviours = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				// Update reaches scripts whose enabled is false too, unlike Unity, which skips
				// disabled scripts.
				if (!b.gone) b.Call("Update");
			}
			foreach ((IEnumerator, float) c in coroutines.ToArray()) {
				if (c.Item2 > Time.time) continue;
				coroutines.Remove(c);
				Run(c.Item1);
			}
			Collider2D[] colliders = GameObject.all.SelectMany(g => g.components.OfType<Collider2D>()).ToArray();
			for (int i = 0; i < colliders.Length; i++) {
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 d = a.transform.position - b.transform.position;
					// Any two overlapping circles trigger here, with no Rigidbody2D or trigger
					// flag, both of which Unity requires.
					bool now = !a.gone && !b.gone && d.x * d.x + d.y * d.y < (a.radius + b.radius) * (a.radius + b.radius);
					if (now ? !touching.Add((a, b)) : !touching.Remove((a, b))) continue;
					string message = now ? "OnTriggerEnter2D" : "OnTriggerExit2D";
					a.gameObject.SendMessage(message, b);
					b.gameObject.SendMessage(message, a);
				}
			}
			Input.touches.Clear();
			Input.keys.Clear();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
