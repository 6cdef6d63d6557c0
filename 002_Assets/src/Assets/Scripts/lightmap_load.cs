using UnityEngine;

[System.Serializable]
public class lightmap_load : MonoBehaviour {

	public Texture2D lightmap_texture; // our texture we instantiate because we wanna change lightmap lights
	
	public Texture2D lightmap_day;
	public Texture2D lightmap_night;
	void Awake () {
		// Resources.Load gives null when no asset of that name is in a Resources folder.
		this.lightmap_day =  Resources.Load("factory_B_LightmapFar-day", typeof(Texture2D)) as Texture2D;
		this.lightmap_night =  Resources.Load("factory_B_LightmapFar-night", typeof(Texture2D)) as Texture2D;
	}
}
