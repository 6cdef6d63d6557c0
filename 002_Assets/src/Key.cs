/*
 * Copies the state of one named button into an InputItem each time UpdateInput is called. On the
 * Windows editor or player it reads Unity's Input, and on other platforms it reads CFInput. When
 * toggled, each press flips button_pressed, so got and down stay on and up stays off until the
 * next press.
 */
using UnityEngine;

[System.Serializable]
public class Key : MonoBehaviour
{
	public string key;
	public InputItem input;
	public bool toggled;
	public bool button_pressed = false;
	public Zombie_Count zombiecount;
	public Key(){}
	public virtual void Awake ()
	{
		// If no _SuperSpawner exists, zombiecount stays null and Fire1 is always read.
		if(GameObject.Find("_SuperSpawner"))
			zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
	}
	public virtual void UpdateInput()
	{
		// While autofire is on, Fire1 is not read, so input keeps its last values.
		if(key=="Fire1" && zombiecount != null && zombiecount.autofire_on)
			return;
		// The later else if pairs with the toggled test, so toggled keys take the branches below.
		if(!toggled)if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
		{
			input.got = Input.GetButton(key);
			input.down = Input.GetButtonDown(key);
			input.up = Input.GetButtonUp(key);
			return;
		}else{
			input.got = CFInput.GetButton(key);
			input.down = CFInput.GetButtonDown(key);
			input.up = CFInput.GetButtonUp(key);
		}else if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer){
			if(Input.GetButtonDown(key))
			{
				if(!button_pressed)
					button_pressed = true;
				else
					button_pressed = false;
				input.down = button_pressed;
				input.got = button_pressed;
				input.up= !button_pressed;
			}
		}else{
			if(CFInput.GetButtonDown(key))
			{
				if(!button_pressed)
					button_pressed = true;
				else
					button_pressed = false;
				input.down = button_pressed;
				input.got = button_pressed;
				input.up= !button_pressed;
			}
		}
	}
	public virtual void Main ()
	{
	}
}
