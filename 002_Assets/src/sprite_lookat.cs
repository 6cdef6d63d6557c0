/*
 * Turns this object every frame to face target. If no target is assigned, it defaults to
 * Player/Weapon Camera.
 */
using UnityEngine;

[System.Serializable]
public class sprite_lookat : MonoBehaviour
{
	public GameObject target;

	public virtual void Start()
	{
		if (target == null)
		{
			target = GameObject.Find("Player/Weapon Camera");
		}
	}

	public virtual void Update()
	{
		this.transform.LookAt(target.transform);
	}

	public virtual void Main()
	{
	}
}
