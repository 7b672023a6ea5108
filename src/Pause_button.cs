/*
 * Pauses play and, once the cancel button sets TempstaticMemory.pause, counts down 3, 2, 1 before
 * resuming. press_pause, Update and the chained coroutines share onetime, TempstaticMemory.stop
 * and Time.timeScale.
 */
using System.Collections;
using UnityEngine;

public class Pause_button : MonoBehaviour
{
	public GameObject puase_panel;

	public GameObject pause_cancel_button;

	public GameObject pause_back_button;

	public UILabel timer;

	private bool onetime;

	private void Start()
	{
	}

	private void Update()
	{
		if (TempstaticMemory.pause)
		{
			// onetime lets the countdown start only once: three clears it immediately, and only
			// press_pause sets it again.
			if (onetime)
			{
				StartCoroutine("three");
			}
		}
	}

	private void OnClick()
	{
		press_pause();
	}

	public void press_pause()
	{
		Time.timeScale = 0f;
		onetime = true;
		TempstaticMemory.stop = false;
		puase_panel.SetActive(true);
		pause_cancel_button.SetActive(true);
		pause_back_button.SetActive(true);
	}

	/// <summary>
	/// Pauses on a focus change only while the game is running; a paused game already has stop set
	/// to false, so it is not paused again.
	/// </summary>
	private void OnApplicationFocus()
	{
		if (TempstaticMemory.stop)
		{
			press_pause();
		}
	}

	private IEnumerator three()
	{
		onetime = false;
		// WaitForSeconds counts scaled time. With the 0.001 timeScale set by Pause_cancel_button,
		// 0.0007 s is about 0.7 real seconds; at timeScale 0 the wait would never finish.
		yield return new WaitForSeconds(0.0007f);
		timer.gameObject.SetActive(true);
		timer.text = "3";
		StartCoroutine("two");
	}

	private IEnumerator two()
	{
		yield return new WaitForSeconds(0.0007f);
		timer.text = "2";
		StartCoroutine("one");
	}

	private IEnumerator one()
	{
		yield return new WaitForSeconds(0.0007f);
		timer.text = "1";
		StartCoroutine("go");
	}

	private IEnumerator go()
	{
		yield return new WaitForSeconds(0.0007f);
		pause_back_button.SetActive(false);
		timer.gameObject.SetActive(false);
		TempstaticMemory.stop = true;
		TempstaticMemory.pause = false;
		Time.timeScale = 1f;
	}
}
