using UnityEngine;

public class button_crouch_icon : MonoBehaviour {

	//gets the weapon cam
	public GameObject player;
	
	//panels for the diffent sprites
	public GameObject crouch;
	public GameObject stand;




	
    public void Start()
	{	//camera set
    // Lookup is by path, so renaming Player or its Weapon Camera child breaks Update.
    player = GameObject.Find("Player/Weapon Camera");
	}

	
	public void Update()
	{
	//crouch icon
	if(player.transform.localPosition.y>1)
	{
	stand.SetActive(true);
	crouch.SetActive(false);
	}
	else{
	stand.SetActive(false);
	crouch.SetActive(true);
	}
	}
	
}
