/*
 * Shows a link icon only when entry 28 (cross_icon) or 27 (bella_icon) is the current carriage or
 * character in TempstaticMemory. A click opens that icon's web page.
 */
using UnityEngine;

public class Icon_Open_URL : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (gameObject.name == "cross_icon") {
			if (TempstaticMemory.carriage_num == 28 || TempstaticMemory.character_num == 28) {
				// An icon hidden here deactivates its own GameObject, so it stays hidden until
				// other code activates it again.
				gameObject.SetActive (true);
			} else
				gameObject.SetActive (false);
		}
		if (gameObject.name == "bella_icon") {
			if(TempstaticMemory.carriage_num == 27 || TempstaticMemory.character_num == 27) {
				gameObject.SetActive (true);
			} else
				gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){

		if (gameObject.name == "cross_icon") {
			Application.OpenURL("https://itunes.apple.com/app/id924373886");
		} else if(gameObject.name == "bella_icon") {
			Application.OpenURL("http://game.example/Belltor02");
		}
	}
}
