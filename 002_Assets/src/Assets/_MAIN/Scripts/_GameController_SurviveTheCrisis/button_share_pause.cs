/// <summary>
/// Click handler that only sets the static Stuff.share_screenshot_pause flag to true.
/// </summary>
public class button_share_pause : UnityEngine.MonoBehaviour
{
	public button_share_pause()
	{
	}

	public virtual void OnClick()
	{
		Stuff.share_screenshot_pause = true;
	}
}
