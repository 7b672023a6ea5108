/*
 * Places three top-bar UI elements by name at start, using wider x offsets when the device model
 * contains iPad.
 */
using UnityEngine;

public class IPad_UI_change : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (gameObject.name == "option_button") {
			// Only the x coordinate differs between the iPad and other layouts; objects with other
			// names are left where they are.
			if(SystemInfo.deviceModel.Contains("iPad"))	{
				gameObject.transform.localPosition = new Vector3(340, 472, 0);
			}
			else {
				gameObject.transform.localPosition = new Vector3(245, 472, 0);
			}
		}
		if (gameObject.name == "pause_button") {
			if(SystemInfo.deviceModel.Contains("iPad"))	{
				gameObject.transform.localPosition = new Vector3(340, 464, 0);
			}
			else {
				gameObject.transform.localPosition = new Vector3(245, 464, 0);
			}
		}
		if (gameObject.name == "money") {
			if(SystemInfo.deviceModel.Contains("iPad"))	{
				gameObject.transform.localPosition = new Vector3(-320, 475.6f, 0);
			}
			else {
				gameObject.transform.localPosition = new Vector3(-254.5f, 475.6f, 0);
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
