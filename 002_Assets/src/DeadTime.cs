using UnityEngine;

[System.Serializable]
public class DeadTime : MonoBehaviour
{
	public float deadTime;

	public override void Awake()
	{
		GameObject.Destroy(this.gameObject, deadTime);
	}

	public override void Main()
	{
	}
}
