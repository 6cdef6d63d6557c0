/*
 * While an object whose name starts with "badguy" is inside this trigger, dims the emission of its
 * gun_aim child to 0.12 grey. On exit the emission is set back to 0.32 grey. The name test is
 * case-sensitive.
 */
using UnityEngine;

[System.Serializable]
public class trigger_shadow_script : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider enemy_gameobject)
	{
		if (enemy_gameobject.gameObject.name.StartsWith("badguy", System.StringComparison.Ordinal))
		{
			enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission", new Color(0.12f, 0.12f, 0.12f, 1));
		}
	}

	public virtual void OnTriggerExit(Collider enemy_gameobject)
	{
		if (enemy_gameobject.gameObject.name.StartsWith("badguy", System.StringComparison.Ordinal))
		{
			enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission", new Color(0.32f, 0.32f, 0.32f, 1));
		}
	}

	public virtual void Main()
	{
	}
}
