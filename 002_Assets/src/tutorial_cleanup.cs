using UnityEngine;

[System.Serializable]
public class tutorial_cleanup : MonoBehaviour
{
	public override void Start()
	{
	}

	public override void Main()
	{
	}
}
