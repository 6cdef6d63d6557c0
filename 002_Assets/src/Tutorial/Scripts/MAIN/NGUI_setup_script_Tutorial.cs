using System.Collections;
using UnityEngine;

// Sets up the tutorial's touch controls once the tutorial shows a new button: the inputs that have an id are live, the rest are off.
[System.Serializable]
public class NGUI_setup_script_Tutorial : MonoBehaviour
{
	public virtual IEnumerator SetupControls()
	{
		yield return null;
		foreach (InputItem input in GameObject.Find("Manager/InputManager").GetComponentsInChildren<InputItem>(true))
			input.enabled = input.id != "";
	}
}
