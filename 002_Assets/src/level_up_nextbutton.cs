/*
 * Loads the war_map scene when the button is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class level_up_nextbutton : MonoBehaviour
{
	public virtual void OnClick()
	{
		Application.LoadLevel("war_map");
	}

	public new virtual void Main()
	{
	}

}
