/*
 * Keeps a toggle in step with the saved "difficulty" preference by rereading it every frame.
 * "easy" unchecks it, "hard" and "trial" check it, and "trial" also swaps the checkmark sprite to
 * "mini_time".
 */
using UnityEngine;

public class Easy_hard : MonoBehaviour {

	public UIToggle easy_hard_toggle;
	public GameObject fire;
	// Use this for initialization
	void Start () {
		fire.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Any other saved value leaves the toggle as it was, and no default is written back to
		// PlayerPrefs.
		if (PlayerPrefs.GetString ("difficulty", "easy") == "easy") {
			easy_hard_toggle.value = false;
		} else if (PlayerPrefs.GetString ("difficulty", "easy") == "hard") {
			easy_hard_toggle.value = true;
		} else if (PlayerPrefs.GetString ("difficulty", "easy") == "trial")
		{
				easy_hard_toggle.value = true;
				
				easy_hard_toggle.transform.FindChild("Checkmark").GetComponent<UISprite>().spriteName = "mini_time";
		}
	}
}
