/*
 * Each frame, checks PlayerHealth.helmet_hitpoints: the sprite is turned off at zero or below and
 * back on above zero, the bar's x scale tracks hitpoints, and the label shows the whole-number
 * value over helmet_max.
 */
using UnityEngine;

public class bar_helmet_update : MonoBehaviour {

	public PlayerHealth player_health;
	public UILabel helmet_label;
	public UISlicedSprite sprite_script;
	public float factor;
	public int helmet_int;
  
  	//starts visable
	public bool visible = true;
  
    public void Start()
		{	//call the script stating its location
     	player_health = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		this.sprite_script = (UISlicedSprite)GetComponent(typeof(UISlicedSprite));
		}
		
		
   
	public void Update()
	{
		if(player_health.helmet_hitpoints<=0){
			if(sprite_script.enabled){
			sprite_script.enabled=false;
			visible=false;
			}
		}
		else if(player_health.helmet_hitpoints>0){
			if(!visible){
			sprite_script.enabled=true;
			visible=true;
			}
		}
		
		// Set once, on the first frame a helmet is equipped: helmet_max 100 gives factor 2, so 100
		// hitpoints fill 200 units.
		if(factor==0 && Stuff.helmet_equipped!=null)
		{
		factor=(200/player_health.helmet_max);
		}
		
	
		//start helmet bar stuff
		helmet_int = (int)player_health.helmet_hitpoints;
		// The scale is left untouched at zero, so the last width stays while the sprite is hidden.
		if(player_health.helmet_hitpoints>0)
		{
		this.transform.localScale = new Vector3(player_health.helmet_hitpoints*factor,this.transform.localScale.y,this.transform.localScale.z);
		}
		helmet_label.text = helmet_int + "/" + player_health.helmet_max;
		
		//end helmet bar stuff	

	}
}
