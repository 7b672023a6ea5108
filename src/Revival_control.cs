using System.Collections;
using Advertise;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Offers a revive by rewarded ad for a limited time; the panel hides itself after 4.9 seconds.
/// </summary>
public class Revival_control : MonoBehaviour
{
	public GameObject yes_button;

	public GameObject no_button;

	public UILabel now_time_label;

	private void Start()
	{
		// Removing before adding keeps a single handler when Start runs again on a reused panel.
		UIEventListener.Get(this.yes_button).onClick -= new UIEventListener.VoidDelegate(this.Button_on);
		UIEventListener.Get(this.yes_button).onClick += new UIEventListener.VoidDelegate(this.Button_on);
		UIEventListener.Get(this.no_button).onClick -= new UIEventListener.VoidDelegate(this.Button_on);
		UIEventListener.Get(this.no_button).onClick += new UIEventListener.VoidDelegate(this.Button_on);
		base.StartCoroutine("revival_panel");
	}

	private void Update()
	{
	}

	private void Button_on(GameObject go)
	{
		if (go.name == "yes")
		{
			AdvertiseManager.getInstance.realAction -= new AdvertiseManager.Actiont(this.RevivalAction);
			AdvertiseManager.getInstance.realAction += new AdvertiseManager.Actiont(this.RevivalAction);
			AdvertiseManager.getInstance.ShowRewardAdvertise();
		}
		else if (go.name == "no")
		{
			base.gameObject.SetActive(false);
			int @int = PlayerPrefs.GetInt("play_count", 0);
			bool flag = PlayerPrefs.GetInt("removeAD", 0) != 0;
			if (@int != 0)
			{
				// On decline, an interstitial plays on the 5th play and then every odd play count
				// above 5, unless ads were removed.
				if (@int == 5 || (@int > 5 && @int % 2 == 1))
				{
					if (!flag)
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
		this.gameObject.SetActive(false);
		yield break;
	}

	private void RevivalAction()
	{
		// Unsubscribes first so a later ad completion does not revive again.
		AdvertiseManager.getInstance.realAction -= new AdvertiseManager.Actiont(this.RevivalAction);
		Debug.Log("Result Test");
		TempstaticMemory.first_on = true;
		Debug.Log("Revival time : " + this.now_time_label.text);
		// The revive resumes from the shown time; the label must parse as a short or this throws
		// before the scene loads.
		TempstaticMemory.revival_time = short.Parse(this.now_time_label.text);
		SceneManager.LoadScene("Game");
	}
}
