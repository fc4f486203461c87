// Stand-in for the Unity engine's player loop and services (UnityEngine.Time, Input, Application,
// Screen, PlayerPrefs, Resources, Physics, GUI and Debug): only the members the game's scripts call,
// plus Engine, the side that the host program drives. The host builds each scene, sets the pointer,
// the keys and what lies under the pointer, and runs frames; Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>A label, button or texture that a script drew in the last frame, in GUI pixels (origin top left).</summary>
	public class Drawing
	{
		public string kind, text;
		public Rect rect;
		public float angle;
	}

	/// <summary>
	/// The engine's loop. Each frame: Start for scripts that have not had it, FixedUpdate and the
	/// collisions the host reported (while time runs), Update, due Invokes and coroutines, OnGUI.
	/// A LoadLevel takes effect when the frame ends and the last call of the frame wins.
	/// </summary>
	public static class Engine
	{
		class Pending
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double at;
			public int frame;
		}

		/// <summary>Builds the scene asked for (any case) and returns its own name, or null when there is none.</summary>
		public static Func<string, string> Build;
		public static Action<string> Log = Console.WriteLine;
		/// <summary>What a ray from the pointer hits; there is no geometry.</summary>
		public static GameObject UnderPointer;
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static readonly List<Drawing> Drawn = new List<Drawing>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly List<string> levels = new List<string>();
		static readonly List<Pending> pending = new List<Pending>();
		static readonly List<GameObject[]> collisions = new List<GameObject[]>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string requested;
		internal static Vector3? pressedAt;
		static bool loading;
		static double clock;
		static int frame;

		public static GameObject[] Objects { get { return objects.ToArray(); } }
		public static IEnumerable<KeyValuePair<string, object>> SavedValues { get { return PlayerPrefs.values; } }

		/// <summary>Empties the scene, the saved values and the clock, as a new run of the game.</summary>
		public static void Reset()
		{
			ClearScene();
			assets.Clear();
			levels.Clear();
			Keys.Clear();
			PlayerPrefs.DeleteAll();
			clock = 0;
			frame = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			requested = null;
			Input.held = Input.down = Input.up = false;
			AudioListener.volume = 1;
		}

		/// <summary>Registers a placeholder for Resources.Load under its name; a game object leaves the scene.</summary>
		public static void AddAsset(Object asset)
		{
			assets[asset.name] = asset;
			GameObject g = asset as GameObject;
			if (g != null) RemoveTree(g);
		}

		static void RemoveTree(GameObject g)
		{
			objects.Remove(g);
			foreach (Transform child in g.transform.children) RemoveTree(child.gameObject);
		}

		/// <summary>Replaces the scene with the one named; false when the game has no such scene.</summary>
		public static bool LoadLevel(string name)
		{
			ClearScene();
			string scene;
			loading = true;
			try { scene = Build(name ?? ""); }
			finally { loading = false; }
			if (scene == null) return false;
			Application.loadedLevelName = scene;
			if (!levels.Contains(scene)) levels.Add(scene);
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null) Awaken(o);
			return true;
		}

		/// <summary>Destroys the scene's objects with their waiting coroutines, invokes, collisions and drawings.</summary>
		static void ClearScene()
		{
			foreach (GameObject o in objects.ToArray()) Object.Destroy(o);
			pending.Clear();
			collisions.Clear();
			Drawn.Clear();
			pressedAt = null;
			UnderPointer = null;
		}

		/// <summary>Moves the pointer; a change of held makes the press or release of this frame.</summary>
		public static void Pointer(Vector3 position, bool held)
		{
			Input.down = held && !Input.held;
			Input.up = !held && Input.held;
			Input.held = held;
			Input.position = position;
			if (Input.down) pressedAt = position;
		}

		/// <summary>The two objects touch: both get OnCollisionEnter in the next physics step.</summary>
		public static void Collide(GameObject a, GameObject b) { collisions.Add(new[] { a, b }); }

		/// <summary>Runs one frame of dt unscaled seconds; returns the scene asked for by LoadLevel, or null.</summary>
		public static string Frame(float dt)
		{
			frame++;
			clock += dt * Time.timeScale;
			Time.deltaTime = dt * Time.timeScale;
			Time.time = (float)clock;
			Each(null);
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				foreach (GameObject[] pair in collisions.ToArray())
				{
					Send(pair[0], new Collision(pair[1]));
					Send(pair[1], new Collision(pair[0]));
				}
				collisions.Clear();
			}
			Each("Update");
			foreach (Pending p in pending.ToArray())
			{
				if (!p.owner || (p.routine != null && !p.owner.gameObject.activeInHierarchy)) { pending.Remove(p); continue; }
				if (clock < p.at || p.frame == frame) continue;
				pending.Remove(p);
				if (p.routine == null) Call(p.owner, p.method);
				else if (Step(p)) pending.Add(p);
			}
			Drawn.Clear();
			GUI.matrix = Matrix4x4.identity;
			Each("OnGUI");
			string next = requested;
			requested = null;
			return next;
		}

		static void Send(GameObject target, Collision collision)
		{
			if (!target || !target.activeInHierarchy) return;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnCollisionEnter", collision);
		}

		static void Each(string method)
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) scripts.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in scripts)
			{
				if (b.destroyed || !b.gameObject.activeInHierarchy) continue;
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
				if (method != null) Call(b, method);
			}
		}

		internal static void Awaken(GameObject g)
		{
			if (loading || !g.activeInHierarchy || !objects.Contains(g)) return;
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.awoken || b.destroyed) continue;
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (Transform child in g.transform.children.ToArray()) Awaken(child.gameObject);
		}

		/// <summary>Calls a script's method by name, as Unity's messages do; an exception is logged and the game goes on.</summary>
		static void Call(MonoBehaviour b, string method, params object[] args)
		{
			string key = b.GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Error(key, e.InnerException); }
		}

		static void Error(string where, Exception e)
		{
			string trace = (e.StackTrace ?? "").Trim().Split('\n')[0].Trim();
			Log("error: " + where + ": " + e.GetType().Name + ": " + e.Message + " " + trace);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Pending p = new Pending { owner = owner, routine = routine };
			if (Step(p)) pending.Add(p);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time)
		{
			pending.Add(new Pending { owner = owner, method = method, at = clock + time, frame = frame });
		}

		static bool Step(Pending p)
		{
			try
			{
				if (!p.routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Error(p.owner.GetType().FullName + " coroutine", e);
				return false;
			}
			WaitForSeconds wait = p.routine.Current as WaitForSeconds;
			p.at = clock + (wait == null ? 0 : wait.seconds);
			p.frame = frame;
			return true;
		}

		internal static bool Clicked(Rect r)
		{
			return Input.up && pressedAt != null && r.Contains(GUI.FromScreen(pressedAt.Value)) && r.Contains(GUI.FromScreen(Input.position));
		}

		internal static void Draw(string kind, string text, Rect rect)
		{
			Drawn.Add(new Drawing { kind = kind, text = text, rect = rect, angle = MathF.Round(MathF.Atan2(GUI.matrix.m10, GUI.matrix.m00) * Mathf.Rad2Deg, 2) });
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>One mouse button and the arrow keys, as the host sets them; no touches.</summary>
	public static class Input
	{
		internal static Vector3 position;
		internal static bool held, down, up;

		public static Vector3 mousePosition { get { return position; } }
		public static bool multiTouchEnabled { get; set; }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKey(KeyCode key) { return Engine.Keys.Contains(key); }

		public static float GetAxis(string axisName)
		{
			if (axisName != "Horizontal") return 0;
			return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get { return Engine.levels.IndexOf(loadedLevelName); } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }

		public static void LoadLevel(string name) { Engine.requested = name; }
		public static void LoadLevel(int index) { LoadLevel(Engine.levels[index]); }
		public static void OpenURL(string url) { Engine.Log("url: " + url); }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	/// <summary>Saved values, kept for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Engine.assets.TryGetValue(path, out o) ? o : null; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			GameObject target = Engine.UnderPointer;
			hitInfo = new RaycastHit();
			if (!target || !target.activeInHierarchy) return false;
			hitInfo.transform = target.transform;
			return true;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>Records what is drawn; a button answers on the release of a press that began and ends on it.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		internal static Vector2 FromScreen(Vector3 p) { return new Vector2(p.x, Screen.height - p.y); }

		public static bool Button(Rect position, string text)
		{
			Engine.Draw("button", text, position);
			return Engine.Clicked(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Engine.Draw("button", image == null ? "" : image.name, position);
			return Engine.Clicked(position);
		}

		public static void Label(Rect position, string text) { Engine.Draw("label", text, position); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.Draw("label", text, position); }
		public static void DrawTexture(Rect position, Texture image) { Engine.Draw("texture", image == null ? "" : image.name, position); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			GUI.matrix = Matrix4x4.Translate(pivot) * Matrix4x4.Rotate(angle) * Matrix4x4.Translate(new Vector2(-pivot.x, -pivot.y)) * GUI.matrix;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}
}
