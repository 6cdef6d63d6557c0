/*
 * Pressing Escape at any time loads the war_map scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_escape_debug : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("war_map");
		}
	}
}
