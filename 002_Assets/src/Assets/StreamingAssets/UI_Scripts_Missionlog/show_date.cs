/*
 * On Start, writes today's local date into the attached label as MM/dd/yyyy.
 */
using UnityEngine;

public class show_date : MonoBehaviour {

	public string current_date;
	public UILabel date_label;

	public void Awake(){
	date_label = this.GetComponent<UILabel>();
	}

	public void Start () {

	// The "/" in the format prints the current culture's date separator.
	current_date = System.DateTime.Now.ToString("MM/dd/yyyy");date_label.text = "" + current_date;
	}
}
