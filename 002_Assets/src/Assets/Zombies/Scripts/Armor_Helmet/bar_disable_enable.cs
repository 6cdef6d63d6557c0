/*
 * Keeps the sibling UISlicedSprite enabled only while this object's x scale is positive, checking
 * every frame and toggling only when the state differs.
 */
using UnityEngine;

public class bar_disable_enable : MonoBehaviour {

	public UISlicedSprite sprite_script;
	
    public void Start()
	{
	sprite_script = (UISlicedSprite)GetComponent(typeof(UISlicedSprite));
	}
	
	public void Update()
	{
		//hides the bar when it has no width
		if(this.transform.localScale.x<=0 && sprite_script.enabled){
		sprite_script.enabled=false;
		}
		else if(this.transform.localScale.x>0 && !sprite_script.enabled){
		sprite_script.enabled=true;
		}
	}
}
