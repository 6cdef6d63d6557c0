using UnityEngine;

public class localization_titlescreen : MonoBehaviour {

	public UILabel copyright;
	public UILabel loading;

	public string _;
	
	private UIFont selected_font;
	public UIFont english_font;
	public UIFont korean_font;
	public UIFont japanese_font;
	public UIFont russian_font;		
	public UIFont thai_font;
	public UIFont chinese_font;
	
	public virtual void Start () 
	{
		RefreshLanguage();
	}
	
	public virtual void RefreshLanguage()
	{
		LanguageCode current_language = Language.CurrentLanguage();
		
		if(current_language == LanguageCode.KOREAN) //korean
			selected_font = korean_font;
		else
		if(current_language == LanguageCode.JAPANESE) //japanese
			selected_font = japanese_font;	
		else
		if(current_language == LanguageCode.RUSSIAN) //russian
			selected_font = russian_font;	
		else
		if(current_language == LanguageCode.THAI) //thai
			selected_font = thai_font;		
		else
		if(current_language == LanguageCode.CHINESE) //chinese
			selected_font = chinese_font;					
		else //assume english or gibberish
			selected_font = english_font;
				
	
		copyright.font = selected_font;
		loading.font = selected_font;
		
		copyright.text = "";
		loading.text = Language.Get("LOAD_SCREEN_LOADING");
		
		
		// Labels under inactive children are included by GetComponentsInChildren(true). A nested
		// label is visited once per active ancestor, so it can be logged several times. Only an
		// exact match, with the same leading space and case, is cleared.
		GameObject[] objects = GameObject.FindObjectsOfType( typeof(GameObject) ) as GameObject[];
		foreach( GameObject scene_object in objects )
		{
			UILabel[] labels = scene_object.GetComponentsInChildren<UILabel>(true);
			for( int i = 0; i < labels.Length; i++)
			{
				Debug.Log( " localization_titlescreen text -------------" + labels[i].text);
				if(labels[i].text == " 2014 Northwind Games Inc")
				{
					labels[i].text = "";
				}
			}
				
		}
		
	}
	
	public virtual void Main () {
		
	}
	

}
