using UnityEngine;

public class bar_health_update : MonoBehaviour {
	
	public PlayerHealth player_health;
	
	//for int health on the player
	public int health_int;
	public UILabel label;
	
	public UISlicedSprite sprite_script;
	
	public bool visible = true;
	
	public float factor;

	
    public void Start()
	{
   player_health = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
   sprite_script = (UISlicedSprite)GetComponent(typeof(UISlicedSprite));

	}
   
   // Update is called once per frame
   public void Update ()
   {
		 //health player            
		if(player_health.health <= 0){
		//do off if dead
			sprite_script.enabled=false;
			visible=false;
		}
		else if(player_health.health>0){
			//do on if alive
			if(!visible){
			sprite_script.enabled=true;
			visible=true;
			}
   		}
		
		
		//start health bar stuff
        health_int  = (int)player_health.health;
		// factor is recomputed every frame, so a changed maxHealth applies at once. For example,
		// maxHealth 100 gives 2 per point on a 200-wide bar.
		factor=(200/player_health.maxHealth);
        this.transform.localScale = new Vector3(player_health.health*factor,this.transform.localScale.y,this.transform.localScale.z);
		//end health bar stuff	
	
		//begin label integers
		label.text = health_int + "/" + player_health.maxHealth;
		//end label integers
	
	}

	

}
