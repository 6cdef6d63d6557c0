/*
 * Each frame, mirrors the player's armor into a bar: the sprite is shown only while
 * armor_hitpoints is positive, the x scale follows the hitpoints, and the label shows the
 * whole-number value over armor_max.
 */
using UnityEngine;

public class bar_armor_update : MonoBehaviour {

	public PlayerHealth player_health;
	public UILabel armor_label;
	public UISlicedSprite sprite_script;
	
	public float factor;
	public int armor_int;
	
	public bool visible = true;
	
	
    public void Start()
		{	//call the script stating its location
     	player_health = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		this.sprite_script = (UISlicedSprite)GetComponent(typeof(UISlicedSprite));
		}
		
	
   
	public void Update()
	{
	
		if(player_health.armor_hitpoints<=0){
			if(sprite_script.enabled){
			sprite_script.enabled=false;
			visible=false;
			}
		}
		else if(player_health.armor_hitpoints>0){
			if(!visible){
			sprite_script.enabled=true;
			visible=true;
			}
		}
		
	
		// factor is fixed the first frame armor is equipped, so a full bar is 200 wide: with
		// armor_max 50, factor is 4 and 25 hitpoints give width 100.
		if(factor==0 && Stuff.armor_equipped!=null)
		{
		factor=(200/player_health.armor_max);
		}
		
		//start armor bar stuff
		armor_int = (int)player_health.armor_hitpoints;
		if(player_health.armor_hitpoints>0){
		this.transform.localScale = new Vector3(player_health.armor_hitpoints*factor,this.transform.localScale.y,this.transform.localScale.z);
		}
		
		armor_label.text = armor_int + "/" + player_health.armor_max;
		
		//end armor bar stuff	

	}
}
