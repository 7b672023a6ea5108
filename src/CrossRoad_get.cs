/*
 * Opens an external store page chosen by platform and marks entry 28 as owned under both the c_
 * and m_ PlayerPrefs keys. It then closes its parent popup and refreshes whichever scroll-view
 * panel is currently open.
 */
using UnityEngine;

public class CrossRoad_get : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		// Android and every platform other than IPhonePlayer open the same address; only
		// IPhonePlayer gets its own.
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.yodo1.crossyroad&hl=ko");

		} else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL("https://itunes.apple.com/app/id924373886");
		} else
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.yodo1.crossyroad&hl=ko");

		// These follow the key scheme Gacha_shot uses: c_N for ridings and m_N for characters,
		// with 1 meaning owned.
		PlayerPrefs.SetInt("c_28", 1);
		PlayerPrefs.SetInt("m_28", 1);

		this.gameObject.transform.parent.gameObject.SetActive (false);
		GameObject riding_temp = GameObject.Find ("riding_scrollview_panel 1");
		GameObject character_temp = GameObject.Find ("character_scrollview_panel 1");

		// Turning a panel off and on again runs its components' disable and enable handlers so it
		// redraws with the new ownership. GameObject.Find only returns active objects, and if both
		// panels are found only the riding one is refreshed.
		if(riding_temp != null) {
			riding_temp.SetActive(false);
			riding_temp.SetActive(true);
		}else if(character_temp != null) {
			character_temp.SetActive(false);
			character_temp.SetActive(true);
		}


	}
}
