/*
 * Draws an immediate-mode panel whose eleven buttons each spawn one effect prefab. Unity calls
 * OnGUI several times per frame, so the skin, title, buttons and tooltip line are rebuilt on every
 * call and nothing is kept between calls. Each button has no text and carries the effect's name as
 * its tooltip. GUI.tooltip then holds the name of whichever button the pointer is over, and the
 * last label prints it.
 */
using UnityEngine;

[System.Serializable]
public class SampleSceneGUI : MonoBehaviour
{
	public GUISkin mySkin;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	public GameObject effect04;
	public GameObject effect05;
	public GameObject effect06;
	public GameObject effect07;
	public GameObject effect08;
	public GameObject effect09;
	public GameObject effect10;
	public GameObject effect11;

	public virtual void OnGUI()
	{
		// Assigned at the start of every call so that all controls drawn below use this skin.
		GUI.skin = mySkin;
		GUI.Label(new Rect(70, 10, 200, 30), "FT_BloodEffect_Vol01");
		// The buttons are 20 by 20 pixels. Seven sit at y 40, spaced 30 pixels apart from x 10,
		// and four more sit at y 70. Each one spawns its prefab above the world origin at its own
		// height, with no rotation.
		if (GUI.Button(new Rect(10, 40, 20, 20), new GUIContent(string.Empty, "Blood_Explosion")))
			Object.Instantiate(effect01, new Vector3(0, 1.1f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(40, 40, 20, 20), new GUIContent(string.Empty, "Blood_FallDown")))
			Object.Instantiate(effect02, new Vector3(0, 2.1f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(70, 40, 20, 20), new GUIContent(string.Empty, "Blood_Myst_Cone")))
			Object.Instantiate(effect03, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(100, 40, 20, 20), new GUIContent(string.Empty, "Blood_Myst_Sphere")))
			Object.Instantiate(effect04, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(130, 40, 20, 20), new GUIContent(string.Empty, "Blood_Object")))
			Object.Instantiate(effect05, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(160, 40, 20, 20), new GUIContent(string.Empty, "Blood_Splash_Cone")))
			Object.Instantiate(effect06, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(190, 40, 20, 20), new GUIContent(string.Empty, "Blood_Splash_Sphere")))
			Object.Instantiate(effect07, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(10, 70, 20, 20), new GUIContent(string.Empty, "Blood_Splash01")))
			Object.Instantiate(effect08, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(40, 70, 20, 20), new GUIContent(string.Empty, "Blood_Splash02")))
			Object.Instantiate(effect09, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(70, 70, 20, 20), new GUIContent(string.Empty, "Blood_Splash03")))
			Object.Instantiate(effect10, new Vector3(0, 1.5f, 0), Quaternion.Euler(0, 0, 0));
		if (GUI.Button(new Rect(100, 70, 20, 20), new GUIContent(string.Empty, "Blood_Splash04")))
			Object.Instantiate(effect11, new Vector3(0, 0.5f, 0), Quaternion.Euler(0, 0, 0));
		// Screen.height is read on each call, so this line stays 30 pixels above the bottom edge
		// after a resize.
		GUI.Label(new Rect(10, (UnityEngine.Screen.height - 30), 200, 30), GUI.tooltip);
	}

	public virtual void Main()
	{
	}
}
