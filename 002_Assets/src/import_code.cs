/*
 * Clears Stuff.loaded_code on Awake, then runs Start as a coroutine that downloads the text file
 * named by filename. The downloaded text is stored in Stuff.loaded_code when the request
 * completes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class import_code : MonoBehaviour
{
	public string url;
	public string filename;

	public new virtual void Awake()
	{
		Stuff.loaded_code = string.Empty;
	}

	public new virtual IEnumerator Start()
	{
		url = "http://codes.example/es_codes_87/" + filename + ".txt";
		WWW www = new WWW(url);
		// Yielding the WWW suspends Start until the download ends, and loaded_code stays empty
		// until then.
		yield return www;
		Stuff.loaded_code = www.text;
	}

	public new virtual void Main()
	{
	}

}
