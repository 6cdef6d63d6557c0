/*
 * Only logs a message when the object starts; Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class current_mission_map : MonoBehaviour
{
	public virtual void Start()
	{
		GGManager.Log("current_mission_map Start");
	}

	public new virtual void Update()
	{
	}

	public new virtual void Main()
	{
	}

}
