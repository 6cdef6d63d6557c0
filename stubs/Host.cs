// The host's part of the engine stand-in (not Unity's API): what the Unity player does around the
// scripts. It registers scene builders and prefabs, creates objects, runs frames, delivers clicks and
// keys, resets everything between tests, and reads back the log, sounds, URLs and levels loaded.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static IReadOnlyList<string> Log { get { return Engine.log; } }
	public static IReadOnlyList<string> Sounds { get { return Engine.sounds; } }
	public static IReadOnlyList<string> Animations { get { return Engine.animations; } }
	public static IReadOnlyList<string> Urls { get { return Engine.urls; } }
	public static IReadOnlyList<string> LevelsLoaded { get { return Engine.levelsLoaded; } }
	/// <summary>Calls made through the Android bridge, as "class.method(args)".</summary>
	public static IReadOnlyList<string> AndroidCalls { get { return Engine.androidCalls; } }
	/// <summary>A static field that the game set on a Java class (what the SDK would read).</summary>
	public static object AndroidStatic(string className, string field)
	{
		return AndroidJavaObject.statics.TryGetValue(className, out var fields) && fields.TryGetValue(field, out object v) ? v : null;
	}
	public static bool QuitRequested { get { return Engine.quit; } }

	/// <summary>Forgets every object, scene, prefab, timer and record; PlayerPrefs are read again from their file;
	/// the static fields of the given types go back to their starting values.</summary>
	public static void Reset(params Type[] statics)
	{
		foreach (GameObject go in Engine.objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
		Engine.objects.Clear(); Engine.coroutines.Clear(); Engine.invokes.Clear(); Engine.destroys.Clear();
		Engine.levels.Clear(); Engine.levelNames.Clear(); Engine.prefabs.Clear(); Engine.pendingAwake.Clear();
		Engine.log.Clear(); Engine.androidCalls.Clear(); AndroidJavaObject.statics.Clear(); Engine.sounds.Clear(); Engine.urls.Clear(); Engine.animations.Clear(); Engine.levelsLoaded.Clear();
		Engine.frame = 0; Engine.building = 0; Engine.quit = false;
		Time.now = 0; Time.unscaledNow = 0; Time.scale = 1f;
		Application.pendingLevel = null; Application.loadedLevelName = ""; Application.loadedLevel = 0;
		Application.systemLanguage = SystemLanguage.English;
		Screen.width = 1280; Screen.height = 720;
		Input.held.Clear(); Input.EndFrame();
		Application.internetReachability = NetworkReachability.NotReachable;
		PlayerPrefs.Reload();
		Language.SwitchLanguage("EN");
		foreach (Type type in statics)
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (f.IsLiteral || f.IsInitOnly) continue;
				if (!startValues.ContainsKey(f)) startValues[f] = Copy(f.GetValue(null));
				f.SetValue(null, Copy(startValues[f]));
			}
	}
	static readonly Dictionary<FieldInfo, object> startValues = new Dictionary<FieldInfo, object>();
	static object Copy(object value) { return value is Array array ? array.Clone() : value; }

	/// <summary>Registers what a level holds: the builder runs when the level loads, before any of its Awake.</summary>
	public static void OnLoad(string level, Action build) { Engine.levels[level] = build; }
	/// <summary>Registers an asset that Resources.Load(name) returns. A GameObject becomes a prefab: out of the scene
	/// (never updated, never found), its components not awake; its clones are in the scene.</summary>
	public static void Prefab(string name, UnityEngine.Object asset)
	{
		if (asset is GameObject go) go.asset = true;
		Engine.prefabs[name] = asset;
	}
	/// <summary>Creates a prefab with the components, registered under its name.</summary>
	public static GameObject Prefab(string name, params Type[] components)
	{
		var go = new GameObject(name) { asset = true };
		foreach (Type t in components) go.AddComponent(t);
		Prefab(name, go);
		return go;
	}

	/// <summary>Builds objects as a scene load does (every Awake after the whole build), and makes it the loaded level.</summary>
	public static void Scene(string level, Action build)
	{
		Application.loadedLevelName = level;
		Engine.levelsLoaded.Add(level);
		Engine.Build(build);
	}

	/// <summary>Finds or creates the object at a path "A/B/C", then adds the components to it.</summary>
	public static GameObject Create(string path, params Type[] components)
	{
		Transform parent = null;
		GameObject go = null;
		foreach (string part in path.Split('/'))
		{
			Transform found = parent != null ? parent.Find(part) : Engine.objects.Find(g => g.transform.parent == null && g.name == part)?.transform;
			go = found != null ? found.gameObject : new GameObject(part);
			if (found == null && parent != null) go.transform.parent = parent;
			parent = go.transform;
		}
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Engine.Step(); }
	public static void Run(float seconds) { double end = Time.unscaledNow + seconds - 1e-6; while (Time.unscaledNow < end) Engine.Step(); }
	/// <summary>Runs frames until the condition holds or the time is up; says whether it held.</summary>
	public static bool RunUntil(Func<bool> done, float maxSeconds)
	{
		double end = Time.unscaledNow + maxSeconds;
		while (!done()) { if (Time.unscaledNow >= end) return false; Engine.Step(); }
		return true;
	}

	/// <summary>The player taps a button: NGUI sends OnClick to its object.</summary>
	public static void Click(GameObject button) { button.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver); }
	/// <summary>The player presses a key (the back key is Escape) for the next frame.</summary>
	public static void Press(KeyCode key) { Input.down.Add(key); }
	/// <summary>The animator's state machine enters a state ("Base Layer.Attack_A_0") on a layer.</summary>
	public static void SetState(Animator animator, string state, int layer = 0) { animator.states[layer] = Animator.StringToHash(state); }
	public static void SetSystemLanguage(SystemLanguage language) { Application.systemLanguage = language; }
}
