/*
 * Sets the GUI camera's orthographic size from the screen's width-to-height ratio. Below 1.4, as
 * with 1024 by 768 (1.33), it uses 1.15; at 1.4 or wider, as with 1920 by 1080 (1.78), it uses 1.
 * The camera is found by path in Awake.
 */
using UnityEngine;

[System.Serializable]
public class ipad_detector_ingame : MonoBehaviour
{
	public Camera gui_cam;
	public float screen_width;
	public float screen_height;
	public float aspect_ratio;

	public ipad_detector_ingame()
	{
	}

	public virtual void Awake()
	{
		screen_width = global::UnityEngine.Screen.width;
		screen_height = global::UnityEngine.Screen.height;
		aspect_ratio = screen_width / screen_height;
		gui_cam = GameObject.Find("NGUI_root/Camera").GetComponent<Camera>();
	}

	public virtual void Start()
	{
		if (!(aspect_ratio >= 1.4f))
		{
			gui_cam.orthographicSize = 1.15f;
		}
		else
		{
			gui_cam.orthographicSize = 1;
		}
	}

	public virtual void Main()
	{
	}
}
