/*
 * Starts a run from the title screen. Start looks up the two arm objects by name. The click
 * records the start time on AddForce, hides the logo, menu and option button, and sets the time
 * scale to 1. It then raises the two TempstaticMemory flags, shows the pause button, places the
 * player for the saved carriage number and sets the arms' "start" animator flag.
 */
using UnityEngine;
using System.Collections;

public class GameStart_button : MonoBehaviour {

	public GameObject logo;
	public GameObject menu_panel;
	public GameObject addforce;
	public GameObject player_object;
	public GameObject pause;
	public GameObject redline;
	public GameObject option_button;
	GameObject arm1;
	GameObject arm2;

	// Use this for initialization
	void Start () {
		// GameObject.Find only sees active objects, so both arms must be active when Start runs,
		// or the Animator lookups in OnClick fail on a null reference.
		arm1 = GameObject.Find ("arm1_object");
		arm2 = GameObject.Find ("arm2_object");

    }
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		addforce.GetComponent<AddForce>().first_time = Time.timeSinceLevelLoad;

		logo.SetActive (false);

		bool isbuyRemove = PlayerPrefs.GetInt ("removeAD", 0) == 0 ? false : true;
		if (!isbuyRemove) {
		}
		menu_panel.SetActive (false);
		option_button.SetActive (false);

		// Restores normal speed so the run and the 0.7 second wait below advance even if time had
		// been stopped.
		Time.timeScale = 1f;
		TempstaticMemory.start = true;
		TempstaticMemory.stop = true;
		pause.SetActive (true);
		StartCoroutine(one_seconds_false());
		// PlayerPrefs.GetInt without a default gives 0 when no carriage_num is saved.
		player_object.GetComponent<Character_Position_Setting> ().character_position_setting (PlayerPrefs.GetInt("carriage_num"));

		arm1.GetComponent<Animator> ().SetBool ("start", true);
		arm2.GetComponent<Animator> ().SetBool ("start", true);

		this.gameObject.SetActive (false);
	}

	IEnumerator one_seconds_false()
	{
		// Waits 0.7 seconds of scaled time, then fades redline's alpha to 0 over 0.3 seconds.
		yield return new WaitForSeconds(0.7f);
		TweenAlpha.Begin(redline, 0.3f, 0f);
	}
}
