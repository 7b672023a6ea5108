/*
 * Prepares a game scene. Awake loads the saved carriage and character numbers; Start, which runs
 * after it, handles first launch, loads gold into the label and marks the game stopped. When
 * TempstaticMemory.first_on is false, Start also hides the intro panel and goes straight into
 * play.
 */
using UnityEngine;
using Advertise;

public class First_Check : MonoBehaviour {
	public GameObject first_start;
	public GameObject add_force;
	public UILabel gold_label;

    public GameObject pause_button;
	public GameObject option_button;
	public GameObject fire;
	public GameObject easyhard;
	public GameObject first_tuto;
	GameObject arm1;
	GameObject arm2;
	// Use this for initialization
	void Awake()
    {
		TempstaticMemory.end = false;
		TempstaticMemory.carriage_num = PlayerPrefs.GetInt("carriage_num",1);
		TempstaticMemory.character_num = PlayerPrefs.GetInt("character_num",1);
		// A saved 0 means pick at random; these flags are only ever set to true here.
		if(TempstaticMemory.carriage_num == 0)
		{
			TempstaticMemory.c_random = true;
		}
		if(TempstaticMemory.character_num == 0)
		{
			TempstaticMemory.m_random = true;
		}

	}
	void Start () {
		Time.timeScale = 1;

        AdvertiseManager.getInstance.HideBannerAdvertise();
        
        //처음 접속했을 경우 튜토리얼 실행
		if(PlayerPrefs.GetString("first_login","yes")=="yes")
        {
			PlayerPrefs.SetInt("c_1",1);
			PlayerPrefs.SetInt("m_1",1);

			// Overrides what Awake loaded, so a first launch always uses carriage and character 1.
			TempstaticMemory.carriage_num = 1;
			TempstaticMemory.character_num = 1;

			PlayerPrefs.SetInt("character_num",1);
			PlayerPrefs.SetInt("carriage_num",1);
			first_tuto.SetActive(true);
			PlayerPrefs.SetString("first_login","no");
		}
		arm1 = GameObject.Find("arm1_object");
		arm2 = GameObject.Find("arm2_object");
		TempstaticMemory.gold = PlayerPrefs.GetInt("gold",0);
		gold_label.text = TempstaticMemory.gold.ToString();


		
		TempstaticMemory.stop = true;

		

		if(TempstaticMemory.first_on == false)
		{
			first_start.SetActive(false);
			
			// Any nonzero removeAD value keeps the banner hidden.
			bool check = PlayerPrefs.GetInt("removeAD", 0) == 0 ? false : true;
			if (!check)
			{
				AdvertiseManager.getInstance.ShowBannerAdvertise();
			}
			Time.timeScale = 1;
			TempstaticMemory.start = true;
			pause_button.SetActive(true);
			// A zero-size collider can't be hit, which stops clicks on easyhard without hiding it.
			easyhard.GetComponent<BoxCollider>().size = new Vector3(0f,0f,0f);
			option_button.SetActive(false);
		}
		Resources.UnloadUnusedAssets();


	}
}
