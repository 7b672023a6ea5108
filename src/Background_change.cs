/*
 * Each frame starts a coroutine that, half a second later, reads AddForce's timer label and
 * switches between the day and night backgrounds.
 */
using UnityEngine;
using System.Collections;

public class Background_change : MonoBehaviour {

	public GameObject addforce;
	public GameObject day_back;
	public GameObject night_back;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine ("one_seconds_time_checker");
	}

	IEnumerator one_seconds_time_checker() {
		yield return new WaitForSeconds (0.5f);
		int time = short.Parse(addforce.GetComponent<AddForce> ().time.text);
		// Seconds 10, 30, 50 and so on show night, 20, 40 and so on show day, and other values
		// leave the current background.
		if (time % 20 == 10 && time != 0) {
			day_back.SetActive(false);
			night_back.SetActive(true);
		} else if (time % 20 == 0 && time != 0) {
			day_back.SetActive (true);
			night_back.SetActive (false);
		}
	}
}
