/*
 * Holds three Transform lists, each with a bool flag array at matching indices, and has no
 * behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class position_list_script : MonoBehaviour
{
	public Transform[] cover_positions;
	public Transform[] open_positions;
	public Transform[] cover_suppress;
	public bool[] cover_selected;
	public bool[] open_selected;
	public bool[] suppress_selected;

	public position_list_script()
	{
		// Five is only the default length; array data saved in the Inspector replaces these
		// arrays.
		cover_positions = new Transform[5];
		open_positions = new Transform[5];
		cover_suppress = new Transform[5];
		cover_selected = new bool[5];
		open_selected = new bool[5];
		suppress_selected = new bool[5];
	}

	public virtual void Main()
	{
	}
}
