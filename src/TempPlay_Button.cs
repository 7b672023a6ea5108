using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;


/// <summary>
/// Starts a trial run with a random outfit that the player does not fully own.
/// </summary>
public class TempPlay_Button : MonoBehaviour {
	int random;
	/// <summary>
	/// Candidate item numbers; each is used as both the carriage and the character number.
	/// </summary>
	int[] temp_random_number = {22,23,24,25,26,31,32,33};
	int maxCount = 0;
	public GameObject test_play_button;

	// Use this for initialization
	void Start () {

		maxCount = TempstaticMemory.MaxItemCount;
        
		UIEventListener.Get(test_play_button).onClick -= Test_Play;
		UIEventListener.Get(test_play_button).onClick += Test_Play;
		UISprite example = gameObject.transform.FindChild ("example").GetComponent<UISprite>();
		// With every candidate owned in both sets there is no outfit to try.
		if (System.Array.TrueForAll(temp_random_number, t => PlayerPrefs.GetInt("m_"+t) == 1 && PlayerPrefs.GetInt("c_"+t) == 1)) {
			gameObject.SetActive(false);
			return;
		}
		// Random.Range with int bounds excludes the maximum, so the index is always valid.
		random = Random.Range(0,temp_random_number.Length);
		Check_have_items (random);
		// Format "00" pads to two digits, e.g. 22 gives "iap_bg22".
		example.spriteName = "iap_bg"+temp_random_number[random].ToString("00");
	}

	/// <summary>
	/// Redraws while both "m_" and "c_" flags are 1; Start makes sure one candidate is not owned.
	/// </summary>
	void  Check_have_items(int random_num){
		int t = temp_random_number[random_num];
		if ((PlayerPrefs.GetInt("m_"+t) == 1) && (PlayerPrefs.GetInt("c_"+t) == 1)){
			random_num = Random.Range(0,temp_random_number.Length);
			Check_have_items(random_num);
		}else{
			random = random_num;
			return;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
	
	}

	public void Test_Play(GameObject go){
		// The same number sets carriage and character so the trial uses a matching pair.
		TempstaticMemory.temp_carriage_num = temp_random_number[random];
		TempstaticMemory.temp_character_num = temp_random_number[random];
		TempstaticMemory.first_on = false;
	
		Application.LoadLevel("Game");
	}
}
