/*
 * Moves a tank along a named iTween path over 20 seconds after a 1 second delay, easing out and
 * facing along the path. On arrival it sets Stuff.take_out_tank.
 */
using UnityEngine;

[System.Serializable]
public class tank_control : MonoBehaviour
{
	public string path_name;
	public int path_ID;
	public bool path_set;

	public virtual void Start()
	{
		iTween.Init(this.gameObject);
		iTween.MoveTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(path_name), "time", 20, "delay", 1, "orienttopath", true, "lookahead", 0.05f, "easetype", iTween.EaseType.easeOutSine, "oncomplete", "ReadyFire"));
	}

	public virtual void ReadyFire()
	{
		Stuff.take_out_tank = true;
	}

	public virtual void Main()
	{
	}
}
