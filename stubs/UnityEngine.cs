// Stand-in for UnityEngine (Unity 4): a plain engine that runs the game's scripts the way Unity does
// (objects, components, messages by reflection, coroutines, invokes, scenes, PlayerPrefs in a file),
// with nothing drawn and nothing heard. The host's part (scene builders, frames, clicks) is `Host`.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum SystemLanguage { Chinese, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Thai, Unknown }
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }

	public class Object
	{
		internal bool destroyed;
		string objName;
		public virtual string name { get { return objName; } set { objName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		internal Object CloneRaw() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Engine.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go) go.transform.root.gameObject.keep = true;
		}
		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = Engine.FindAll(type).ToList();
			var array = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(array);
			return array;
		}
		public static Object FindObjectOfType(Type type) { return Engine.FindAll(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindAll(typeof(T)).Cast<T>().ToArray(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true, keep, asset;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
			foreach (Type t in types) AddComponent(t);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy { get { return !destroyed && activeSelfFlag && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			bool before = activeInHierarchy;
			activeSelfFlag = value;
			if (before != activeInHierarchy) Engine.ActivationChanged(this, !before);
		}
		public void SetActiveRecursively(bool value)
		{
			foreach (Transform t in transform.Descendants().ToList()) t.gameObject.activeSelfFlag = value;
			bool before = activeInHierarchy;
			activeSelfFlag = value;
			if (before != activeInHierarchy) Engine.ActivationChanged(this, !before);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (activeInHierarchy) Engine.Awaken(c);
			return c;
		}
		public Component AddComponent(string type) { return AddComponent(Engine.FindType(type)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && Engine.IsNamed(c.GetType(), type)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
		public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			return new[] { transform }.Concat(transform.Descendants())
				.Where(t => includeInactive || t.gameObject.activeInHierarchy)
				.SelectMany(t => t.gameObject.GetComponents(type)).ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			if (!Engine.Send(this, method, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void SendMessageUpwards(string method) { SendMessageUpwards(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string method, object value) { SendMessageUpwards(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string method, SendMessageOptions options) { SendMessageUpwards(method, null, options); }
		public void SendMessageUpwards(string method, object value, SendMessageOptions options)
		{
			bool found = false;
			for (Transform t = transform; t != null; t = t.parent) found |= Engine.Send(t.gameObject, method, value);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void BroadcastMessage(string method) { BroadcastMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string method, object value) { BroadcastMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string method, SendMessageOptions options) { BroadcastMessage(method, null, options); }
		public void BroadcastMessage(string method, object value, SendMessageOptions options)
		{
			bool found = false;
			foreach (Transform t in new[] { transform }.Concat(transform.Descendants()).ToList())
				if (t.gameObject.activeInHierarchy) found |= Engine.Send(t.gameObject, method, value);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + method + " has no receiver!");
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name) { return Engine.Find(name); }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return go.GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return go.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string method) { go.SendMessage(method); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		public void SendMessage(string method, SendMessageOptions options) { go.SendMessage(method, options); }
		public void SendMessage(string method, object value, SendMessageOptions options) { go.SendMessage(method, value, options); }
		public void SendMessageUpwards(string method) { go.SendMessageUpwards(method); }
		public void SendMessageUpwards(string method, object value) { go.SendMessageUpwards(method, value); }
		public void SendMessageUpwards(string method, SendMessageOptions options) { go.SendMessageUpwards(method, options); }
		public void SendMessageUpwards(string method, object value, SendMessageOptions options) { go.SendMessageUpwards(method, value, options); }
		public void BroadcastMessage(string method) { go.BroadcastMessage(method); }
		public void BroadcastMessage(string method, object value) { go.BroadcastMessage(method, value); }
		public void BroadcastMessage(string method, SendMessageOptions options) { go.BroadcastMessage(method, options); }
		public void BroadcastMessage(string method, object value, SendMessageOptions options) { go.BroadcastMessage(method, value, options); }

		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }
		public Renderer renderer { get { return go.renderer; } }
		public AudioSource audio { get { return go.audio; } }
		public Animation animation { get { return go.animation; } }
		public Camera camera { get { return go.camera; } }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				if (go != null && go.activeInHierarchy && awoken) Engine.Send(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal string method;
		internal double wakeTime;
		internal int wakeFrame;
		internal Coroutine waitFor;
		internal WWW waitWww;
		internal bool done;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = -1 }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate }); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
		internal IEnumerable<Transform> Descendants() { return children.SelectMany(c => new[] { c }.Concat(c.Descendants())); }

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, d = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
		}
		public void Translate(Vector3 t) { position += rotation * t; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { Vector3 d = worldPosition - position; if (d != Vector3.zero) rotation = Quaternion.LookRotation(d); }

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// The message is appended to Engine.log rather than printed to a console, and the context
		/// object is dropped, unlike Unity, which shows the message in its console and links it to
		/// the context object.
		/// </summary>
		public static void Log(object message) { Engine.Log("" + message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogError(object message) { Engine.Log("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Engine.Log("Exception: " + e); }
	}

	public static class Time
	{
		internal static double now, unscaledNow;
		internal static float scale = 1f;
		internal const float frameDelta = 1f / 30f;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return frameDelta * scale; } }
		public static float fixedDeltaTime = 0.02f;
		/// <summary>
		/// Both clocks advance only when Engine.Step runs, by a fixed 1/30 s per frame, so
		/// realtimeSinceStartup counts simulated frames and not wall-clock time as it does in
		/// Unity; after 90 steps it reads 3.0 however long the steps took.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)unscaledNow; } }
		public static float timeScale { get { return scale; } set { scale = value; } }
	}

	public static class Application
	{
		internal static string pendingLevel;
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		/// <summary>The machine's language (the current UI culture, which LANG sets); Unknown for one the scripts don't name.</summary>
		public static SystemLanguage systemLanguage { get; internal set; } =
			Enum.TryParse(CultureInfo.GetCultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
		/// <summary>
		/// This can be set and defaults to Android, unlike Unity, where platform is read-only and
		/// reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		/// <summary>
		/// This is NotReachable unless the host sets it, whereas Unity reports the device's real
		/// network state.
		/// </summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.NotReachable;
		public static bool isPlaying { get { return true; } }
		public static void LoadLevel(string name) { pendingLevel = name; }
		/// <summary>
		/// An index with no known level name loads a level named by its digits, for example "3",
		/// where Unity refuses a level that is not in the build settings and logs an error.
		/// </summary>
		public static void LoadLevel(int index) { LoadLevel(Engine.levelNames.ElementAtOrDefault(index) ?? index.ToString()); }
		/// <summary>
		/// The URL is only recorded in Engine.urls and logged; no browser opens, unlike Unity.
		/// </summary>
		public static void OpenURL(string url) { Engine.urls.Add(url); Debug.Log("OpenURL " + url); }
		/// <summary>
		/// This only sets Engine.quit and saves the prefs; nothing here ends the process, unlike
		/// Unity's player, which closes.
		/// </summary>
		public static void Quit() { Engine.quit = true; PlayerPrefs.Save(); }
	}
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		/// <summary>
		/// Prefs live in a text file in this folder rather than in Unity's per-platform store. Each
		/// line holds a type letter (i, f or s), a tab, the key, a tab and the value, with
		/// backslash, tab and newline escaped; for example "f", tab, "volume", tab, "0.5". Floats
		/// are written with the "R" format in invariant culture so they read back unchanged.
		/// </summary>
		public static string Folder { get { return Environment.GetEnvironmentVariable("GAME_PREFS_DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "zombie_shooter"); } }
		static string FilePath { get { return Path.Combine(Folder, "playerprefs.txt"); } }
		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] p = line.Split('\t');
						if (p.Length < 3) continue;
						string key = Unescape(p[1]), value = Unescape(p[2]);
						prefs[key] = p[0] == "i" ? int.Parse(value) : p[0] == "f" ? float.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : (object)value;
					}
				return prefs;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { char c = s[++i]; b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c); }
				else b.Append(s[i]);
			}
			return b.ToString();
		}
		internal static void Reload() { prefs = null; }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static void SetString(string key, string value) { Prefs[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void Save()
		{
			Directory.CreateDirectory(Folder);
			File.WriteAllLines(FilePath, Prefs.Select(kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Escape(kv.Key) + "\t" +
				Escape(kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString())));
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; } = "";
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			if (Engine.prefabs.TryGetValue(path, out Object asset) && type.IsInstanceOfType(asset)) return asset;
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = Directory.GetDirectories(AppContext.BaseDirectory, "Resources", SearchOption.AllDirectories)
					.SelectMany(d => Directory.GetFiles(d, "*", SearchOption.AllDirectories))
					.FirstOrDefault(f => Engine.ResourcePath(f) == path);
				if (file != null) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
			}
			// A missing prefab path gives a blank asset GameObject here. It is cached in
			// Engine.prefabs, so later loads return the same object, and Instantiate makes empty
			// clones of it. Unity returns null for a path with no asset.
			if (type == typeof(Object) || type == typeof(GameObject))
			{
				var blank = new GameObject(Path.GetFileName(path)) { asset = true };
				Engine.prefabs[path] = blank;
				return blank;
			}
			// For any other type, a missing path gives a fresh placeholder object named after the
			// last path part on each call, where Unity returns null.
			var placeholder = (Object)Activator.CreateInstance(type, true);
			placeholder.name = Path.GetFileName(path);
			return placeholder;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These values are fixed at 1280×720 unless set, and resolutions lists only that one size,
		/// whereas Unity reports the real display and its supported modes.
		/// </summary>
		public static int width = 1280, height = 720;
		public static Resolution[] resolutions { get { return new[] { new Resolution { width = width, height = height } }; } }
	}
	public struct Resolution { public int width, height; }

	public enum KeyCode { None, Escape = 27, E = 101, Q = 113, W = 119, Z = 122 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>(), buttonsHeld = new HashSet<string>(), buttonsUp = new HashSet<string>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyNamed(name)); }
		/// <summary>
		/// A name that matches no listed KeyCode, once spaces are removed and case is ignored,
		/// gives None, so GetKeyDown returns false. Unity instead throws for an unknown key name.
		/// </summary>
		static KeyCode KeyNamed(string name)
		{
			return Enum.TryParse(name.Replace(" ", ""), true, out KeyCode key) ? key : KeyCode.None;
		}
		public static bool GetButtonDown(string name) { return buttonsDown.Contains(name); }
		public static bool GetButton(string name) { return buttonsHeld.Contains(name); }
		public static bool GetButtonUp(string name) { return buttonsUp.Contains(name); }
		internal static void EndFrame() { down.Clear(); up.Clear(); buttonsDown.Clear(); buttonsUp.Clear(); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int seed { set { rng = new System.Random(value); } }
		public static float value { get { return (float)rng.NextDouble(); } }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI, Infinity = float.PositiveInfinity, Deg2Rad = PI / 180f, Rad2Deg = 180f / PI;
		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int i) { return Math.Abs(i); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		/// <summary>
		/// An empty argument list throws here because Enumerable.Max is used, while Unity's params
		/// overloads of Max and Min return 0 when given no values; the Min overloads below behave
		/// the same way.
		/// </summary>
		public static float Max(params float[] v) { return v.Max(); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static int Max(params int[] v) { return v.Max(); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Min(params float[] v) { return v.Min(); }
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static int Min(params int[] v) { return v.Min(); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Repeat(float t, float length) { return t - Floor(t / length) * length; }
		public static float PingPong(float t, float length) { t = Repeat(t, length * 2f); return length - Abs(t - length); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Asin(float f) { return (float)Math.Asin(f); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
		public static Vector2 one { get { return new Vector2(1f, 1f); } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).sqrMagnitude < 1E-10f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector2 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; } }
		public float magnitude { get { return Mathf.Sqrt(sqrMagnitude); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public Vector3 normalized { get { float m = magnitude; return m > 1E-05f ? this / m : zero; } }
		public void Normalize() { this = normalized; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1E-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			return 2f * Vector3.Dot(u, v) * u + (q.w * q.w - Vector3.Dot(u, u)) * v + 2f * q.w * Vector3.Cross(u, v);
		}
		public static bool operator ==(Quaternion a, Quaternion b) { return Mathf.Abs(Dot(a, b)) > 0.999999f; }
		public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
		public override bool Equals(object o) { return o is Quaternion q && this == q; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2 ^ w.GetHashCode() >> 1; }
		public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized; float h = angle * Mathf.Deg2Rad / 2f, s = Mathf.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, Mathf.Cos(h));
		}
		// Unity's order: z, then x, then y
		public static Quaternion Euler(float x, float y, float z) { return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward); }
		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, u = this * Vector3.up;
				float ex = Mathf.Asin(-f.y), ey = Mathf.Atan2(f.x, f.z);
				Vector3 u0 = Euler(ex * Mathf.Rad2Deg, ey * Mathf.Rad2Deg, 0f) * Vector3.up, r0 = Euler(ex * Mathf.Rad2Deg, ey * Mathf.Rad2Deg, 0f) * Vector3.right;
				float ez = Mathf.Atan2(-Vector3.Dot(u, r0), Vector3.Dot(u, u0));
				return new Vector3(Mathf.Repeat(ex * Mathf.Rad2Deg, 360f), Mathf.Repeat(ey * Mathf.Rad2Deg, 360f), Mathf.Repeat(ez * Mathf.Rad2Deg, 360f));
			}
			set { this = Euler(value); }
		}
		public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }
		/// <summary>
		/// The upwards argument is ignored: the result has only pitch and yaw, with zero roll.
		/// Unity turns the up axis toward upwards.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			Vector3 f = forward.normalized;
			float yaw = Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg, pitch = -Mathf.Asin(Mathf.Clamp(f.y, -1f, 1f)) * Mathf.Rad2Deg;
			return Euler(pitch, yaw, 0f);
		}
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float d = Dot(a, b);
			if (d < 0f) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); d = -d; }
			if (d > 0.9995f) return Normalize(new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t));
			float th = (float)Math.Acos(d), s = Mathf.Sin(th), wa = Mathf.Sin((1f - t) * th) / s, wb = Mathf.Sin(t * th) / s;
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}
		/// <summary>
		/// This slerps, whereas Unity's Quaternion.Lerp interpolates linearly and then normalizes.
		/// The two agree at t = 0 and t = 1 but move at different rates in between.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { return Slerp(a, b, t); }
		static Quaternion Normalize(Quaternion q) { float m = Mathf.Sqrt(Dot(q, q)); return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ", " + w.ToString("F1") + ")"; }
	}


	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f); } }
		public static bool operator ==(Color a, Color b) { return a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a; }
		public static bool operator !=(Color a, Color b) { return !(a == b); }
		public override bool Equals(object o) { return o is Color c && this == c; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode() >> 1; }
		public static Color Lerp(Color x, Color y, float t) { t = Mathf.Clamp01(t); return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t); }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color32(Color c) { return new Color32((byte)Math.Round(Mathf.Clamp01(c.r) * 255f), (byte)Math.Round(Mathf.Clamp01(c.g) * 255f), (byte)Math.Round(Mathf.Clamp01(c.b) * 255f), (byte)Math.Round(Mathf.Clamp01(c.a) * 255f)); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Material() { }
		/// <summary>
		/// Only color and mainTexture are copied; values set with SetColor stay behind. Unity's
		/// copy constructor copies every property of the source.
		/// </summary>
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
		public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out Color c) ? c : Color.black; }
	}
	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// This field is shared as is; Unity's renderer.material gives the renderer its own copy of
		/// the material on first access.
		/// </summary>
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer { }
	public class LODGroup : Component { public int forcedLOD = -1; public void ForceLOD(int index) { forcedLOD = index; } }
	public class ParticleEmitter : Component { public bool emit = true; }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}

	public class Light : Behaviour { }

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag;
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		/// <summary>
		/// The velocity changes at once, and nothing in this engine moves a body by its velocity or
		/// applies gravity. Unity accumulates forces until the next physics step and then
		/// integrates them. In Force mode with mass 2 and fixedDeltaTime 0.02, a force of (10,0,0)
		/// adds (0.1,0,0).
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity += mode == ForceMode.Impulse || mode == ForceMode.VelocityChange ? force / (mode == ForceMode.Impulse ? mass : 1f) : force * Time.fixedDeltaTime / (mode == ForceMode.Force ? mass : 1f); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddTorque(Vector3 torque) { angularVelocity += torque * Time.fixedDeltaTime / mass; }
		public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
		public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
	public class SphereCollider : Collider { public Vector3 center; public float radius = 0.5f; }
	public class CharacterController : Collider
	{
		public Vector3 velocity, center;
		public float radius = 0.5f, height = 2f;
		/// <summary>
		/// The object moves by the whole motion, passing through anything in its way, and nothing
		/// is returned. Unity's Move stops or slides at colliders and returns CollisionFlags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; velocity = motion / Time.deltaTime; }
	}

	public class NavMeshAgent : Behaviour { public float baseOffset; }

	public class Collision { public GameObject gameObject; public Collider collider; public Transform transform; public Rigidbody rigidbody; }

	public class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		public static void IgnoreLayerCollision(int a, int b, bool ignore) { } //contacts come from the host, which has no layers to ignore

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity); }
		/// <summary>The nearest enabled box or sphere collider (axis-aligned bounds) that the ray meets.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = Mathf.Infinity };
			Vector3 d = direction.normalized;
			// Only enabled BoxCollider and SphereCollider components on active objects are tested;
			// a CharacterController or any other collider is never hit, unlike in Unity.
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				if (!c.enabled) continue;
				float? t = null;
				// The box is treated as axis-aligned in world space, so the object's rotation is
				// ignored, whereas Unity tests the box in its rotated frame.
				if (c is BoxCollider box)
				{
					Vector3 center = c.transform.TransformPoint(box.center), half = Vector3.Scale(box.size, c.transform.lossyScale) / 2f;
					float near = float.NegativeInfinity, far = float.PositiveInfinity;
					for (int i = 0; i < 3; i++)
					{
						float lo = center[i] - Mathf.Abs(half[i]), hi = center[i] + Mathf.Abs(half[i]);
						if (Mathf.Abs(d[i]) < 1e-9f) { if (origin[i] < lo || origin[i] > hi) { far = -1f; break; } continue; }
						float t1 = (lo - origin[i]) / d[i], t2 = (hi - origin[i]) / d[i];
						near = Mathf.Max(near, Mathf.Min(t1, t2)); far = Mathf.Min(far, Mathf.Max(t1, t2));
					}
					// A ray that starts inside a box or a sphere hits it at distance 0, while
					// Unity never reports a collider that contains the ray's origin.
					if (far >= Mathf.Max(near, 0f)) t = Mathf.Max(near, 0f);
				}
				else if (c is SphereCollider sphere)
				{
					Vector3 oc = origin - c.transform.TransformPoint(sphere.center);
					float r = sphere.radius * Mathf.Max(Mathf.Abs(c.transform.lossyScale.x), Mathf.Abs(c.transform.lossyScale.y), Mathf.Abs(c.transform.lossyScale.z));
					float b = Vector3.Dot(oc, d), disc = b * b - (oc.sqrMagnitude - r * r);
					if (disc >= 0f && -b + Mathf.Sqrt(disc) >= 0f) t = Mathf.Max(-b - Mathf.Sqrt(disc), 0f);
				}
				// The normal stored is the reversed ray direction, not the surface normal that
				// Unity reports.
				if (t.HasValue && t.Value <= distance && t.Value < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = t.Value, point = origin + d * t.Value, normal = -d };
			}
			return hitInfo.collider != null;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider ? collider.rigidbody : null; } }
	}

	public class AudioClip : Object { public float length = 1f; }
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, maxDistance = 500f, time;
		public bool loop;
		public AudioRolloffMode rolloffMode;
		internal double playingUntil = -1;
		public bool isPlaying { get { return playingUntil >= 0 && (loop || Time.now < playingUntil); } }
		public void Play() { Play(0UL); }
		/// <summary>
		/// The delay is ignored and playing starts at once, whereas Unity waits the given number of
		/// samples before playing.
		/// </summary>
		public void Play(ulong delay)
		{
			playingUntil = Time.now + (clip ? clip.length / Math.Max(Mathf.Abs(pitch), 0.01f) : 0f);
			Engine.sounds.Add(clip ? clip.name : "");
		}
		public void Stop() { playingUntil = -1; }
		/// <summary>
		/// Pause forgets the play position just as Stop does, unlike Unity's Pause, which keeps the
		/// position for resuming.
		/// </summary>
		public void Pause() { playingUntil = -1; }
		/// <summary>Plays the clip from a new object at the position, destroyed once the clip is over.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var source = new GameObject("One shot audio", typeof(AudioSource)).GetComponent<AudioSource>();
			source.transform.position = position;
			source.clip = clip;
			source.Play();
			Object.Destroy(source.gameObject, clip ? clip.length : 0f);
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public class AnimationClip : Object { public float length = 1f; public WrapMode wrapMode; }
	public class AnimationState
	{
		public string name;
		public bool enabled;
		/// <summary>
		/// length starts at 1 and can be set, while in Unity it is read-only and comes from the
		/// clip.
		/// </summary>
		public float speed = 1f, weight, length = 1f;
		public int layer;
		public WrapMode wrapMode;
		internal double startedAt;
		public float time { get { return enabled ? (float)(Time.now - startedAt) * speed : 0f; } set { startedAt = Time.now - value / (speed == 0 ? 1 : speed); } }
		internal bool Playing { get { return enabled && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || time < length); } }
	}
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;
		public AnimationState this[string name]
		{
			get
			{
				// Any name creates a state on first use, whereas Unity's indexer returns null for
				// a name with no clip.
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
		public bool isPlaying { get { return states.Values.Any(s => s.Playing); } }
		public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.Playing; }
		public bool Play() { return clip ? Play(clip.name) : false; }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			// Playing a name that has no clip still enables a state and returns true; Unity
			// returns false and plays nothing.
			AnimationState s = this[name];
			foreach (AnimationState o in states.Values) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
			s.enabled = true; s.weight = 1f; s.startedAt = Time.now;
			Engine.animations.Add(gameObject.name + ":" + name);
			return true;
		}
		public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }
		public void Stop(string name) { this[name].enabled = false; }
	}
	public struct AnimatorStateInfo { public int nameHash { get; internal set; } }
	/// <summary>Mecanim's animator: the state each layer is in, as the host sets it (no state machine runs here).</summary>
	public class Animator : Behaviour
	{
		internal readonly Dictionary<int, int> states = new Dictionary<int, int>();
		/// <summary>The CRC-32 of the name, as Unity hashes state names.</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
				for (int k = 0, c = b; k < 8; k++, c >>= 1) crc = ((crc ^ (uint)c) & 1) != 0 ? crc >> 1 ^ 0xEDB88320 : crc >> 1;
			return (int)~crc;
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { nameHash = states.TryGetValue(layerIndex, out int h) ? h : 0 }; }
	}

	/// <summary>A web request, fetched on a background task. Only this machine is reached: when GAME_PROMO_HOST
	/// ("host:port") is set, it replaces the URL's host (the game's fixed promo-code address); any other host
	/// fails at once, as on a device with no network.</summary>
	public class WWW : IDisposable
	{
		static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string url, error, text = "";
		public volatile bool isDone;
		public WWW(string url)
		{
			string host = Environment.GetEnvironmentVariable("GAME_PROMO_HOST");
			if (!string.IsNullOrEmpty(host)) { var to = new Uri("http://" + host); url = new UriBuilder(url) { Host = to.Host, Port = to.Port }.Uri.ToString(); }
			this.url = url;
			System.Threading.Tasks.Task.Run(Fetch);
		}
		async System.Threading.Tasks.Task Fetch()
		{
			try
			{
				var uri = new Uri(url);
				if (!uri.IsLoopback) throw new Exception("Could not resolve host: " + uri.Host);
				using (var response = await client.GetAsync(uri))
				{
					text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e) { error = e.Message; }
			isDone = true;
		}
		public void Dispose() { }
	}

	/// <summary>Java calls through the Android bridge: recorded; static fields set are kept per class; nothing answers.</summary>
	public class AndroidJavaObject : IDisposable
	{
		internal static readonly Dictionary<string, Dictionary<string, object>> statics = new Dictionary<string, Dictionary<string, object>>();
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		Dictionary<string, object> Fields { get { if (!statics.TryGetValue(className, out var f)) statics[className] = f = new Dictionary<string, object>(); return f; } }
		void Record(string method, object[] args) { Engine.androidCalls.Add(className + "." + method + "(" + string.Join(", ", args ?? new object[0]) + ")"); }
		public void Call(string method, params object[] args) { Record(method, args); }
		public T Call<T>(string method, params object[] args) { Record(method, args); return default(T); }
		public void CallStatic(string method, params object[] args) { Record(method, args); }
		public T CallStatic<T>(string method, params object[] args) { Record(method, args); return default(T); }
		public void SetStatic<T>(string field, T value) { Fields[field] = value; }
		public T GetStatic<T>(string field)
		{
			if (Fields.TryGetValue(field, out object v)) return (T)v;
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + field) : default(T);
		}
		public void Dispose() { }
		public override string ToString() { return className; }
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }

	public class GUIContent
	{
		public string text, tooltip;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
	}
	public class GUISkin : Object { }
	public class GUIText : Behaviour { public string text = ""; }
	public static class GUI
	{
		public static GUISkin skin;
		public static string tooltip = "";
		public static Color color = Color.white;
		public static void Label(Rect r, string text) { }
		public static void Label(Rect r, GUIContent content) { }
		/// <summary>
		/// Both Button overloads always return false, so OnGUI buttons can never be pressed,
		/// whereas Unity returns true on the frame the button is clicked.
		/// </summary>
		public static bool Button(Rect r, string text) { return false; }
		public static bool Button(Rect r, GUIContent content) { return false; }
		public static void Box(Rect r, string text) { }
	}

	public class HideInInspector : Attribute { }

	/// <summary>The engine's inner works: the object registry, messages, coroutines, invokes, frames and scenes.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		internal static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static readonly List<string> levelNames = new List<string>();
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		internal static readonly List<string> log = new List<string>(), sounds = new List<string>(), urls = new List<string>(), animations = new List<string>(), levelsLoaded = new List<string>();
		internal static readonly List<string> androidCalls = new List<string>();
		internal static readonly List<Component> pendingAwake = new List<Component>();
		internal static int frame, building;
		internal static bool quit;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		internal class Invocation { public MonoBehaviour owner; public string method; public double due; public float repeat; }

		internal static void Log(string message) { log.Add(message); }

		internal static Type FindType(string name)
		{
			if (!types.TryGetValue(name, out Type t))
				types[name] = t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
					.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
			return t;
		}
		internal static bool IsNamed(Type t, string name) { for (; t != null; t = t.BaseType) if (t.Name == name) return true; return false; }

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a message on one component; an IEnumerator result runs as a coroutine. False when it has no such method.</summary>
		internal static bool Send(Component c, string name, object value)
		{
			if (!(c is MonoBehaviour mb) || c.destroyed) return false;
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object arg = ps.Length == 0 ? null : value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null);
			if (arg != null && ps.Length == 1 && !ps[0].ParameterType.IsInstanceOfType(arg)) arg = Convert.ChangeType(arg, ps[0].ParameterType);
			object result;
			try { result = m.Invoke(m.IsStatic ? null : c, ps.Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return true; }
			if (result is IEnumerator routine) StartCoroutine(mb, routine, name);
			return true;
		}
		internal static bool Send(GameObject go, string name, object value)
		{
			bool found = false;
			foreach (Component c in go.components.ToList()) found |= Send(c, name, value);
			return found;
		}

		internal static void Awaken(Component c)
		{
			if (building > 0) { if (!pendingAwake.Contains(c)) pendingAwake.Add(c); return; }
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			Send(c, "Awake", null);
			if (!(c is Behaviour b) || b.enabled) Send(c, "OnEnable", null);
		}
		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Transform t in new[] { go.transform }.Concat(go.transform.Descendants()).ToList())
			{
				if (t.gameObject.activeInHierarchy != nowActive && t.gameObject != go) continue;
				if (nowActive && !t.gameObject.activeInHierarchy) continue;
				foreach (Component c in t.gameObject.components.ToList())
				{
					if (nowActive) { if (!c.awoken) Awaken(c); else if (!(c is Behaviour b) || b.enabled) Send(c, "OnEnable", null); }
					else if (c.awoken && (!(c is Behaviour b) || b.enabled)) Send(c, "OnDisable", null);
				}
			}
		}

		/// <summary>Builds objects the way a scene load does: every Awake runs after the whole build.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building > 0) return;
			while (pendingAwake.Count > 0)
			{
				Component c = pendingAwake[0];
				pendingAwake.RemoveAt(0);
				if (!c.destroyed && c.gameObject.activeInHierarchy) Awaken(c);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			var co = new Coroutine { owner = owner, method = method };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}
		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; break; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; break; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.wakeFrame = frame + 1;
				co.wakeTime = 0;
				co.waitFor = y as Coroutine;
				co.waitWww = y as WWW;
				if (y is WaitForSeconds w) co.wakeTime = Time.now + w.seconds;
				break;
			}
			if (co.done) coroutines.Remove(co);
		}

		internal static void ScheduleDestroy(Object obj, double delay)
		{
			int i = destroys.FindIndex(d => ReferenceEquals(d.obj, obj));
			if (i < 0) destroys.Add((obj, Time.now + delay));
			else if (destroys[i].at > Time.now + delay) destroys[i] = (obj, Time.now + delay);
		}
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
				bool wasActive = go.activeInHierarchy;
				foreach (Component c in go.components.ToList())
				{
					if (wasActive && c.awoken && (!(c is Behaviour b) || b.enabled)) Send(c, "OnDisable", null);
					if (c.awoken) Send(c, "OnDestroy", null);
					c.destroyed = true;
				}
				go.transform.parent?.children.Remove(go.transform);
				objects.Remove(go);
				go.destroyed = true;
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				if (c.awoken && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) Send(c, "OnDisable", null);
				if (c.awoken) Send(c, "OnDestroy", null);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else obj.destroyed = true;
		}

		internal static IEnumerable<Object> FindAll(Type type)
		{
			foreach (GameObject go in objects.ToList())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.components) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
			}
		}

		internal static GameObject Find(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject go in objects)
			{
				if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--) { t = t.parent; match = t != null && t.name == parts[i]; }
				if (match && (!path.StartsWith("/") || t.parent == null)) return go;
			}
			return null;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) { Object copy = original.CloneRaw(); copy.destroyed = false; return copy; }
			var map = new Dictionary<Object, Object>();
			GameObject dst = null;
			Build(() =>
			{
				dst = CloneTree(src, null, map);
				dst.name = src.name + "(Clone)";
				if (position.HasValue) dst.transform.position = position.Value;
				if (rotation.HasValue) dst.transform.rotation = rotation.Value;
				foreach (Component c in map.Values.OfType<Component>())
					for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
				foreach (Component c in map.Values.OfType<Component>()) pendingAwake.Add(c);
			});
			return original is Component oc ? map[oc] : dst;
		}
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var dst = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			dst.activeSelfFlag = src.activeSelfFlag;
			map[src] = dst;
			map[src.transform] = dst.transform;
			if (parent != null) dst.transform.parent = parent;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)c.CloneRaw();
				copy.awoken = false;
				if (copy is MonoBehaviour mb) mb.started = false;
				dst.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, dst.transform, map);
			return dst;
		}

		internal static string ResourcePath(string file)
		{
			string rel = file.Replace('\\', '/');
			int i = rel.LastIndexOf("/Resources/", StringComparison.Ordinal);
			rel = rel.Substring(i + "/Resources/".Length);
			int dot = rel.LastIndexOf('.');
			return dot > rel.LastIndexOf('/') ? rel.Substring(0, dot) : rel;
		}

		/// <summary>Runs one frame: Start, Update, invokes, coroutines, LateUpdate, destroys, then a pending level load.</summary>
		public static void Step()
		{
			frame++;
			Time.unscaledNow += Time.frameDelta;
			Time.now += Time.frameDelta * Time.scale;
			List<MonoBehaviour> live = LiveBehaviours();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) { mb.started = true; Send(mb, "Start", null); }
			foreach (MonoBehaviour mb in live)
				if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) Send(mb, "Update", null);
			foreach (Invocation inv in invokes.Where(i => i.due <= Time.now).ToList())
			{
				if (!invokes.Contains(inv)) continue;
				if (inv.repeat < 0) invokes.Remove(inv); else inv.due += Math.Max(inv.repeat, 1e-4);
				if (inv.owner && inv.owner.gameObject.activeInHierarchy) Send(inv.owner, inv.method, null);
				else if (!inv.owner) invokes.Remove(inv);
			}
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || co.wakeFrame > frame) continue;
				if (co.wakeTime > Time.now) continue;
				if (co.waitFor != null && !co.waitFor.done) continue;
				if (co.waitWww != null && !co.waitWww.isDone) continue;
				Advance(co);
			}
			foreach (MonoBehaviour mb in live)
				if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) Send(mb, "LateUpdate", null);
			foreach (var d in destroys.Where(d => d.at <= Time.now).ToList()) { destroys.Remove(d); DestroyNow(d.obj); }
			Input.EndFrame();
			if (Application.pendingLevel != null) LoadPending();
		}
		static List<MonoBehaviour> LiveBehaviours()
		{
			return objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void LoadPending()
		{
			string name = Application.pendingLevel;
			Application.pendingLevel = null;
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keep && !g.asset).ToList()) DestroyNow(go);
			Application.loadedLevelName = name;
			if (!levelNames.Contains(name)) levelNames.Add(name);
			Application.loadedLevel = levelNames.IndexOf(name);
			levelsLoaded.Add(name);
			Log("Loaded level " + name);
			// A level name with no registered builder still clears the scene and builds nothing,
			// leaving an empty level, where Unity refuses to load a level that is not in the
			// build.
			Build(() => { if (levels.TryGetValue(name, out Action builder)) builder(); });
			foreach (GameObject go in objects.ToList()) if (go.activeInHierarchy) Send(go, "OnLevelWasLoaded", Application.loadedLevel);
		}
	}
}
