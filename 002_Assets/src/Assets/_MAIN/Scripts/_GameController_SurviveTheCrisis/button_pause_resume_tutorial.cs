/// <summary>
/// Calls UnPause on the assigned button_pause_tutorial when clicked; Awake only writes a log line.
/// </summary>
public class button_pause_resume_tutorial : UnityEngine.MonoBehaviour
{
	public button_pause_tutorial pausebutton;

	public button_pause_resume_tutorial()
	{
	}

	public virtual void Awake()
	{
		GGManager.Log("button_pause_resume_tutorial Awake");
	}

	public virtual void OnClick()
	{
		this.pausebutton.UnPause();
	}
}
