using UnityEngine;

[System.Serializable]
public class sprite_lookat : MonoBehaviour
{
	public GameObject target;

	public override void Start()
	{
		if (target == null)
		{
			target = GameObject.Find("Player/Weapon Camera");
		}
	}

	public override void Update()
	{
		this.transform.LookAt(target.transform);
	}

	public override void Main()
	{
	}
}
