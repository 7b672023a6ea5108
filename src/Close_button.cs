/*
 * On click, hides the gacha panel and pangpare, then shows the character, background and record
 * panels and the restart button again.
 */
using UnityEngine;

public class Close_button : MonoBehaviour {
	public GameObject gacha_panel;
	public GameObject pangpare;
	public GameObject character_panel;
	public GameObject background_panel;
	public GameObject record_panel;
	public GameObject restart_button;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}



	
	void OnClick(){

		pangpare.SetActive (false);
		gacha_panel.SetActive (false);

		character_panel.SetActive (true);
		background_panel.SetActive (true);
		record_panel.SetActive (true);
		restart_button.SetActive (true);

	}
}
