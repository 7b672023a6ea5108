/*
 * Saves sound and vibration settings from their toggles when clicked. Sound is stored as an int 0
 * or 1 and applied at once to AudioListener.volume; vibration is stored as the string "true" or
 * "false". Mode_Option reads these same values back to set the toggles.
 */
using UnityEngine;

public class Option : MonoBehaviour {
	public GameObject sound_button;
	public GameObject vibrate_button;
	public GameObject restore_button;
	public GameObject credit_button;
	public GameObject camera;

	// Use this for initialization
	void Start () {
		// Each -= before += keeps a single Button_On subscription per button; the restore and
		// credit buttons are wired to the same handler.
		UIEventListener.Get(sound_button).onClick -= Button_On;
		UIEventListener.Get(sound_button).onClick += Button_On;
		
		UIEventListener.Get(vibrate_button).onClick -= Button_On;
		UIEventListener.Get(vibrate_button).onClick += Button_On;

		UIEventListener.Get(restore_button).onClick -= Button_On;
		UIEventListener.Get(restore_button).onClick += Button_On;
		
		UIEventListener.Get(credit_button).onClick -= Button_On;
		UIEventListener.Get(credit_button).onClick += Button_On;
	}

	private void Button_On(GameObject go)
	{
		if (go.name == "sound_toggle") {
			// The toggle's value is read at click time; AudioListener.volume is global, so 0 mutes
			// all game audio until a later click sets it back to 1.
			if (go.GetComponent<UIToggle>().value == false) {
				PlayerPrefs.SetInt("sound",0);
				AudioListener.volume = 0f;
			} else if(go.GetComponent<UIToggle>().value == true) {
				AudioListener.volume = 1f;
				PlayerPrefs.SetInt("sound",1);
			}
		}
		if (go.name == "vibration_toggle") {
			if (go.GetComponent<UIToggle>().value == false) {
				PlayerPrefs.SetString("vibrate","false");
			} else if (go.GetComponent<UIToggle>().value == true) {
				PlayerPrefs.SetString("vibrate","true");
			}
			// Logs the vibration toggle's value on each vibration click.
			Debug.Log ("value : " + go.GetComponent<UIToggle>().value);
		}
	}
}
