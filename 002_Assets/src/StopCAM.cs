/*
 * Toggles an animation when this object is clicked: the first click stops it, the next plays it
 * again, and so on.
 */
using UnityEngine;

[System.Serializable]
public class StopCAM : MonoBehaviour
{
	public bool myCheck;
	public Animation camAnim;

	public StopCAM()
	{
		myCheck = true;
	}

	public virtual bool OnMouseDown()
	{
		if (myCheck)
		{
			camAnim.animation.Stop();
			myCheck = false;
			return myCheck;
		}
		else{
			if (!myCheck)
			{
				camAnim.animation.Play();
				myCheck = true;
				return myCheck;
			}
		}
		return false;
	}

	public virtual void Main()
	{
	}
}
