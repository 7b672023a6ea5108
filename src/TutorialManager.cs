/*
 * Each press advances tutorial_count. Presses 1, 3, 5 and 7 switch from one tutorial image to the
 * next (control, coin, watch out, fever, then back to control); presses on even counts change
 * nothing.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {

	public GameObject popup_panel;

	public GameObject control_image;
	public GameObject get_coin_image;
	public GameObject watch_out_image_image;
	public GameObject fever_image;

	private int tutorial_count = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnPress(){
		Debug.Log ("T: " + tutorial_count);

		if (tutorial_count == 1) {
			control_image.SetActive(false);
			get_coin_image.SetActive(true);
		}
		else if(tutorial_count == 3){
			get_coin_image.SetActive(false);
			watch_out_image_image.SetActive(true);
		}
		else if(tutorial_count == 5){
			watch_out_image_image.SetActive(false);
			fever_image.SetActive(true);
		}
		else if(tutorial_count == 7){
		fever_image.SetActive(false);
			control_image.SetActive(true);
		}
		// The counter keeps rising past 7, so the cycle does not repeat.
		tutorial_count++;
	}
}
