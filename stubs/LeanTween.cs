// Stand-in for LeanTween (a tweening library): each tween is a LeanTween component on its target that
// really changes the target's scale over time (real time when "useEstimatedTime"), eased as asked
// (easeOutQuad, else linear), and runs "repeat" legs, going back and forth with loopType pingPong.
using System;
using System.Collections;
using UnityEngine;

public enum LeanTweenType { easeOutQuad, pingPong }

public class LeanTween : MonoBehaviour
{
	Vector3 from, to;
	float time, passed, last;
	bool easeOutQuad, estimated, pingPong;
	int legs;

	public static void scale(GameObject gameObject, Vector3 to, float time, object[] optional)
	{
		var options = new Hashtable();
		for (int i = 0; i + 1 < optional.Length; i += 2) options[optional[i]] = optional[i + 1];
		LeanTween tween = gameObject.AddComponent<LeanTween>();
		tween.from = gameObject.transform.localScale;
		tween.to = to;
		tween.time = time;
		tween.easeOutQuad = Equals(options["ease"], LeanTweenType.easeOutQuad);
		tween.estimated = Equals(options["useEstimatedTime"], true);
		tween.pingPong = Equals(options["loopType"], LeanTweenType.pingPong);
		tween.legs = Math.Max(1, options.ContainsKey("repeat") ? Convert.ToInt32(options["repeat"]) : 1);
		tween.last = Time.realtimeSinceStartup;
	}

	void Update()
	{
		passed += estimated ? Time.realtimeSinceStartup - last : Time.deltaTime;
		last = Time.realtimeSinceStartup;
		while (passed >= time && legs > 1)
		{
			passed -= time;
			legs--;
			if (pingPong) { Vector3 end = to; to = from; from = end; }
		}
		float t = time <= 0f ? 1f : Mathf.Clamp01(passed / time);
		if (easeOutQuad) t = 1f - (1f - t) * (1f - t);
		transform.localScale = Vector3.Lerp(from, to, t);
		if (passed >= time) Destroy(this);
	}
}
