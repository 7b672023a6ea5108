/*
 * Handles the Escape key, which is also the Android back button, each frame. It closes the first
 * open panel in a fixed order: character scroll, ride scroll, the two play-service panels, then
 * the purchase popup. Only when none of these is open does it quit the application.
 */
using UnityEngine;

public class Home_Key : MonoBehaviour {
	public GameObject pause_button;
	public GameObject character_scroll;
	public GameObject ride_scroll;
	public GameObject playService_start;
	public GameObject playService_result;
	public GameObject iap_popup;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Only one panel closes per press, so if several are open each needs its own press.
			if (character_scroll.activeSelf)
			{
				character_scroll.SetActive(false);
			}
			else if (ride_scroll.activeSelf)
			{
				ride_scroll.SetActive(false);
			}
			else if (playService_start.activeSelf)
			{
				playService_start.SetActive(false);
			}
			else if (playService_result.activeSelf)
			{
				playService_result.SetActive(false);
			}
			else if (iap_popup.activeSelf)
			{
				iap_popup.SetActive(false);
			}
			else
			{
				Application.Quit();
			}
		}
	}
	void OnApplicationPause() {
	}
	void OnApplicationFocus()
	{
	}


}
