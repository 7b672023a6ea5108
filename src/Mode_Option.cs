/*
 * Sets the option toggles from saved preferences when the panel starts, and saves the chosen
 * control type when either control button is clicked. Sound is stored as an int 0 or 1 with
 * default 1; vibration and control type are strings with defaults "true" and "touch". Option
 * writes the first two, and this class and Mode_Option2 write the third.
 */
using UnityEngine;

public class Mode_Option : MonoBehaviour {

	public GameObject sound_button;
	public GameObject vibr_button;
	public GameObject touch_mode_button;
	public GameObject accele_mode_button;
	
	// Use this for initialization
	void Start () {
		Debug.Log ("Vibe : " + PlayerPrefs.GetString ("vibrate"));
		// A saved value other than 0 or 1 leaves the toggle at its scene setting; the vibration
		// and control checks below behave the same way.
		if (PlayerPrefs.GetInt ("sound", 1) == 0) {
			sound_button.GetComponent<UIToggle> ().value = false;
			
		} else if(PlayerPrefs.GetInt ("sound", 1) == 1) {
			sound_button.GetComponent<UIToggle> ().value = true;
			
		}
		
		if (PlayerPrefs.GetString ("vibrate", "true") == "false") {
			vibr_button.GetComponent<UIToggle> ().value = false;
			
		} else if(PlayerPrefs.GetString ("vibrate", "true") == "true"){
			vibr_button.GetComponent<UIToggle> ().value = true;
			
		}
		
		if (PlayerPrefs.GetString ("control_type", "touch") == "touch") {
			touch_mode_button.GetComponent<UIToggle> ().value = true;
		} else if (PlayerPrefs.GetString ("control_type", "touch") == "acceleration") {
			// Only the matching toggle is set to true; the other control toggle is not touched
			// here.
			accele_mode_button.GetComponent<UIToggle> ().value = true;
		}
		
		// Removing before adding keeps Button_on from being attached twice to the same listener.
		UIEventListener.Get(touch_mode_button).onClick -= Button_on;
		UIEventListener.Get(touch_mode_button).onClick += Button_on;
		
		UIEventListener.Get(accele_mode_button).onClick -= Button_on;
		UIEventListener.Get(accele_mode_button).onClick += Button_on;

	}

	private void Button_on(GameObject go)
	{
		// Matches on the clicked object's name, so the scene objects must be named control_toggle
		// and gyro_toggle.
		if (go.name == "control_toggle") {
			PlayerPrefs.SetString ("control_type", "touch");
		} else if (go.name == "gyro_toggle") {
			PlayerPrefs.SetString ("control_type", "acceleration");
		}
	}
}
