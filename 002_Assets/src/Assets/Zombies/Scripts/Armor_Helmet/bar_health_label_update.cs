/*
 * Overwrites this object's UILabel with the same fixed text every frame.
 */
using UnityEngine;

public class bar_health_label_update : MonoBehaviour {

	public UILabel label;
	
    public void Start()
	{
	label = (UILabel)GetComponent(typeof(UILabel));
	}
	
	public void Update()
	{
	label.text = "hello";
	}
}
