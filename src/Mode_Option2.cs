/*
 * Writes the difficulty and control-type preferences when one of four buttons is clicked. All four
 * share one handler that branches on the clicked object's name. The stored strings are the ones
 * Easy_hard and Mode_Option read back.
 */
using UnityEngine;

public class Mode_Option2 : MonoBehaviour {
	
	public GameObject easy_mode_button;
	public GameObject hard_mode_button;
	public GameObject touch_mode_button;
	public GameObject accele_mode_button;
	
	// Use this for initialization
	void Start () {

		// Each -= before += leaves exactly one Button_on subscription per button.
		UIEventListener.Get(easy_mode_button).onClick -= Button_on;
		UIEventListener.Get(easy_mode_button).onClick += Button_on;
		UIEventListener.Get(hard_mode_button).onClick -= Button_on;
		UIEventListener.Get(hard_mode_button).onClick += Button_on;

		UIEventListener.Get(touch_mode_button).onClick -= Button_on;
		UIEventListener.Get(touch_mode_button).onClick += Button_on;
		
		UIEventListener.Get(accele_mode_button).onClick -= Button_on;
		UIEventListener.Get(accele_mode_button).onClick += Button_on;
	}

	private void Button_on(GameObject go)
	{
		if (go.name == "easy_toggle") {
			PlayerPrefs.SetString ("difficulty", "easy");
		} else if (go.name == "hard_toggle") {
			PlayerPrefs.SetString ("difficulty", "hard");
		}

		// This check is separate from the difficulty one rather than an else, so one handler
		// serves both groups; a given name matches at most one branch.
		if (go.name == "control_toggle") {
			PlayerPrefs.SetString ("control_type", "touch");
		} else if (go.name == "gyro_toggle") {
			PlayerPrefs.SetString ("control_type", "acceleration");
		}
	}
}
