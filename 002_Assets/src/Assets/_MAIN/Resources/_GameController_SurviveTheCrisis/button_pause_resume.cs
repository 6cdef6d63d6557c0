/// <summary>
/// Resumes play on click by calling UnPause on the button_pause found at a fixed NGUI scene path in
/// Awake.
/// </summary>
public class button_pause_resume : UnityEngine.MonoBehaviour
{

	public button_pause pausebutton;

	public button_pause_resume()
	{
	}

	public virtual void Awake()
	{
		this.pausebutton = (button_pause)UnityEngine.GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause").GetComponent(typeof(button_pause));
	}

	public virtual void OnClick()
	{
		GGManager.Log("button_pause_resume OnClick");
		this.pausebutton.UnPause();
	}
}
