/*
 * Offers a revive for about 4.9 seconds. Yes shows a reward ad, after which RevivalAction reloads
 * the Game scene with the current time. No closes the panel and may show an interstitial ad.
 */
using System.Collections;
using Advertise;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Revival_control : MonoBehaviour
{
	public GameObject yes_button;

	public GameObject no_button;

	public UILabel now_time_label;

	private void Start()
	{
		// Removing the handler before adding it leaves exactly one subscription, even if the
		// handler was already attached.
		UIEventListener.Get(yes_button).onClick -= Button_on;
		UIEventListener.Get(yes_button).onClick += Button_on;
		UIEventListener.Get(no_button).onClick -= Button_on;
		UIEventListener.Get(no_button).onClick += Button_on;
		StartCoroutine("revival_panel");
	}

	private void Update()
	{
	}

	private void Button_on(GameObject go)
	{
		if (go.name == "yes")
		{
			AdvertiseManager.getInstance.realAction -= RevivalAction;
			AdvertiseManager.getInstance.realAction += RevivalAction;
			AdvertiseManager.getInstance.ShowRewardAdvertise();
		}
		else if (go.name == "no")
		{
			gameObject.SetActive(false);
			int play_count = PlayerPrefs.GetInt("play_count", 0);
			bool isbuyRemove = PlayerPrefs.GetInt("removeAD", 0) != 0;
			if (play_count != 0)
			{
				// Interstitials appear at play count 5 and at every odd count above it, e.g. 5, 7,
				// 9. They are skipped when removeAD is nonzero.
				if (play_count == 5 || (play_count > 5 && play_count % 2 == 1))
				{
					if (!isbuyRemove)
					{
						AdvertiseManager.getInstance.ShowInterstitialAdvertise();
					}
				}
			}
		}
	}

	private IEnumerator revival_panel()
	{
		yield return new WaitForSeconds(4.9f);
		gameObject.SetActive(false);
	}

	private void RevivalAction()
	{
		// Unsubscribes itself first, so a later realAction does not reload the scene again.
		AdvertiseManager.getInstance.realAction -= RevivalAction;
		Debug.Log("Result Test");
		TempstaticMemory.first_on = true;
		Debug.Log("Revival time : " + now_time_label.text);
		// short.Parse throws if the label text is not a whole number.
		TempstaticMemory.revival_time = short.Parse(now_time_label.text);
		SceneManager.LoadScene("Game");
	}
}
