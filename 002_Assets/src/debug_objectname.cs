/*
 * Renames its GameObject to "hello" on Start, which changes what name-based lookups such as
 * GameObject.Find see afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class debug_objectname : MonoBehaviour
{
	public new virtual void Start()
	{
		name = "hello";
	}

	public new virtual void Main()
	{
	}

}
