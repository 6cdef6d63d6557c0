/*
 * Localizes the tutorial's skip button and subtitle label once at start. It picks the font for the
 * current language, falling back to english_font, and applies it to both. Only the skip button is
 * given a translated string.
 */
using UnityEngine;

public class localization_tutorial : MonoBehaviour {

	public UILabel TUTORIAL_SKIP;
	public UILabel subtitles;
	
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
	
	public virtual void RefreshLanguage ()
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
				
	
		TUTORIAL_SKIP.font = selected_font;
		// subtitles only follows the font here; its text is left to be set elsewhere.
		subtitles.font = selected_font;

		TUTORIAL_SKIP.text = Language.Get("TUTORIAL_SKIP");
		
	}
	
	public virtual void Main () {
		
	}
	
}
