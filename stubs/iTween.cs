// Stand-in for iTween and its path editor iTweenPath: each tween is an iTween component on its target
// that really changes the target over scaled time (audio volume and pitch, alpha, position along a
// path), then sends its "oncomplete" message. Easing curves are not modelled: progress is linear.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutSine, easeInOutSine, linear }

	string kind;
	Hashtable args;
	float time, delay, elapsed;
	float fromVolume, toVolume, fromPitch, toPitch;
	Vector3[] path;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// Empty here, while iTween's own Init runs a zero-length move on the target to warm it up.
	/// </summary>
	public static void Init(GameObject target) { }

	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		AudioSource source = target.audio;
		// Returns silently without an AudioSource, whereas iTween logs an error.
		if (source == null) return;
		iTween tween = Launch(target, "audio", Hash("time", time));
		tween.fromVolume = source.volume; tween.toVolume = volume;
		tween.fromPitch = source.pitch; tween.toPitch = pitch;
	}

	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, "move", args);
		tween.path = args["path"] as Vector3[] ?? new[] { args.ContainsKey("position") ? (Vector3)args["position"] : target.transform.position };
		tween.path = new[] { target.transform.position }.Concat(tween.path).ToArray();
	}

	static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
		tween.delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = time <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / time);
		if (kind == "audio" && audio != null)
		{
			audio.volume = Mathf.Lerp(fromVolume, toVolume, t);
			audio.pitch = Mathf.Lerp(fromPitch, toPitch, t);
		}
		else if (kind == "fade")
			foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
			{
				Color c = r.material.color;
				// This stub always fades from alpha 1, while iTween fades from the material's
				// current colour.
				c.a = Mathf.Lerp(1f, System.Convert.ToSingle(args["alpha"]), t);
				r.material.color = c;
			}
		else if (kind == "move")
		{
			float along = t * (path.Length - 1);
			int i = Mathf.Min(Mathf.FloorToInt(along), path.Length - 2);
			Vector3 next = path.Length == 1 ? path[0] : Vector3.Lerp(path[i], path[i + 1], along - i);
			if (args.ContainsKey("orienttopath") && (bool)args["orienttopath"] && next != transform.position) transform.LookAt(next);
			transform.position = next;
		}
		if (t < 1f) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete")) SendMessage((string)args["oncomplete"], args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath found = FindObjectsOfType<iTweenPath>().FirstOrDefault(p => p.pathName == requestedName);
		if (found == null) { Debug.Log("No path with that name (" + requestedName + ") exists! Are you sure you wrote it correctly?"); return null; }
		return found.nodes.ToArray();
	}
}
