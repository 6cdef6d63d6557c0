/*
 * Component whose Start, Update and Main methods are empty, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Mission_Control : MonoBehaviour
{
	public Mission_Control(){}
	public virtual void Start ()
	{
		
	}
	public virtual void Update ()
	{		
		
	}
	public virtual void Main ()
	{
	}
}
