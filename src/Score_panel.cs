/*
 * Sets up the end-of-game score panel: it copies the elapsed time as the score, then rolls 1 to 99
 * to show at most one offer board or button. The ad and drawing buttons route to AdsButtonOn, and
 * a finished reward ad adds 150 gold through ShowEndAction.
 */
using System;
using Advertise;
using UnityEngine;

public class Score_panel : MonoBehaviour
{
	public UILabel game_score;

	public GameObject addforce;

	public GameObject ads_board;

	public GameObject drawing_board;

	public GameObject characterAds_board;

	public GameObject evaluate_board;

	public GameObject characterAds_button;

	public GameObject ads_button;

	public GameObject drawing_button;

	public GameObject mainmenu;

	public GameObject present_button;

	public GameObject present_button_15;

	public UILabel get_gold_label;

	private void OnEnable()
	{
		DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		int second = (int)(DateTime.UtcNow - dt1970).TotalSeconds;
		// Once isShareOn is true, this method leaves it true. Otherwise it turns true when more
		// than 3600 seconds have passed since the stored "second" timestamp, or when no timestamp
		// was stored.
		if (!TempstaticMemory.isShareOn)
		{
			if ((second - PlayerPrefs.GetInt("second") > 3600 || PlayerPrefs.GetInt("second") == 0))
			{
				TempstaticMemory.isShareOn = true;
			}
			else
			{
				TempstaticMemory.isShareOn = false;
			}
		}
	}

	private void Start()
	{
		game_score.text = addforce.GetComponent<AddForce>().time.text;
		// The int overload of Random.Range excludes the upper bound, so roll is 1 to 99.
		int roll = UnityEngine.Random.Range(1, 100);
		// Bands 1-35 and 50-53 always return. Bands 36-50, 61-80 and 81-90 fall through to the
		// present check when their extra condition fails. Example: roll 85 with isShareOn false
		// reaches that check but shows nothing, because 85 is below 90 and is not 44.
		if (roll >= 1 && roll <= 35)
		{
			if (AdvertiseManager.getInstance.isRewardLoad)
			{
				ads_board.SetActive(true);
				UIEventListener.Get(ads_button).onClick += AdsButtonOn;
			}
			return;
		}
		// This tests TempstaticMemory.gold, while AdsButtonOn tests PlayerPrefs "gold" before
		// loading Gacha.
		if (roll >= 36 && roll <= 50 && TempstaticMemory.gold >= 100)
		{
			drawing_board.SetActive(true);
			UIEventListener.Get(drawing_button).onClick += AdsButtonOn;
			return;
		}
		if (roll >= 50 && roll <= 53)
		{
			return;
		}
		if (roll >= 61 && roll <= 80 && PlayerPrefs.GetInt("vote", 0) == 0)
		{
			evaluate_board.SetActive(true);
			return;
		}
		if (roll >= 81 && roll <= 90 && TempstaticMemory.isShareOn)
		{
			return;
		}
		// Since roll never reaches 100, this covers 90 to 99; present_button_15 appears only for 44
		// when the draw board was skipped.
		if (roll >= 90 && PlayerPrefs.GetInt("present", 0) <= 2)
		{
			present_button.SetActive(true);
		}
		else if (roll == 44)
		{
			present_button_15.SetActive(true);
		}
	}

	private void OnDisable()
	{
		UIEventListener.Get(ads_button).onClick -= AdsButtonOn;
		UIEventListener.Get(characterAds_button).onClick -= AdsButtonOn;
		UIEventListener.Get(drawing_button).onClick -= AdsButtonOn;
	}

	private void AdsButtonOn(GameObject go)
	{
		if (go.Equals(ads_button))
		{
			ads_board.SetActive(false);
			AdvertiseManager.getInstance.ShowRewardAdvertise();
			Screen.orientation = ScreenOrientation.Portrait;
			// Removing before adding keeps a single ShowEndAction subscription across repeated
			// clicks.
			AdvertiseManager.getInstance.realAction -= ShowEndAction;
			AdvertiseManager.getInstance.realAction += ShowEndAction;
		}
		if (go.Equals(drawing_button) && PlayerPrefs.GetInt("gold", 0) >= 100)
		{
			Application.LoadLevel("Gacha");
		}
	}

	private void ShowEndAction()
	{
		get_gold_label = GameObject.Find("get_money_label").GetComponent<UILabel>();
		// The label and the stored value both become the stored gold plus 150. ShowEndAction then
		// unsubscribes, so one ad pays out only once.
		GameObject.Find("money_label").GetComponent<UILabel>().text = (PlayerPrefs.GetInt("gold") + 150).ToString();
		PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 150);
		get_gold_label.text = "+150";
		get_gold_label.gameObject.GetComponent<Animator>().SetTrigger("start");
		GameObject.Find("Menu_board4").GetComponent<Record_Menu_Buttons>().SendMessage("CheckGachaOn", SendMessageOptions.DontRequireReceiver);
		AdvertiseManager.getInstance.realAction -= ShowEndAction;
	}
}
