/*
 * Closes the pause panel and starts Pause_button's countdown by setting pause.
 */
using UnityEngine;

public class Pause_cancel_button : MonoBehaviour
{
	public GameObject pause_panel;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		// A tiny timeScale, rather than 0, lets the countdown's WaitForSeconds calls advance.
		Time.timeScale = 0.001f;
		TempstaticMemory.pause = true;
		pause_panel.SetActive(false);
	}
}
