/*
 * Routes clicks on the record screen's buttons to one handler that chooses an action from the
 * clicked object's name. The actions are loading the Home, Select or Gacha scene, opening Google
 * Play Games leaderboards or achievements (signing in first when needed), or opening the share
 * panel. Start hooks the handler to five buttons through UIEventListener, and CheckGachaOn unlocks
 * the gacha button once saved gold reaches 100.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class Record_Menu_Buttons : MonoBehaviour {

	public GameObject character_button;
	public GameObject riding_button;
	public GameObject share_button; 
	public GameObject option_button;
	public GameObject gacha_button;
	public GameObject ads_board;
	public GameObject character_ads_board;
	public GameObject best_time_label;
	public GameObject time_label;
	public GameObject character_panel;
	public GameObject background_panel;
	public GameObject restart_button;
	public GameObject gacha_panel;
	public GameObject riding_panel;
	public GameObject character_scroll_panel;
	public GameObject share_panel;
	public GameObject record_panel;
	public UILabel gold_label;
	public GameObject drawing_panel;
	public GameObject evaluate_panel;
	public GameObject ranking_button;
	// Use this for initialization
	void Start () {
		// Removing the handler before adding it leaves exactly one subscription, even if this
		// listener was already hooked, so a click never calls Button_on twice.
		UIEventListener.Get(riding_button).onClick -= Button_on;
		UIEventListener.Get(riding_button).onClick += Button_on;

		UIEventListener.Get(character_button).onClick -= Button_on;
		UIEventListener.Get(character_button).onClick += Button_on;

		UIEventListener.Get(gacha_button).onClick -= Button_on;
		UIEventListener.Get(gacha_button).onClick += Button_on;

		UIEventListener.Get(share_button).onClick -= Button_on;
		UIEventListener.Get(share_button).onClick += Button_on;

        UIEventListener.Get(ranking_button).onClick -= Button_on;
        UIEventListener.Get(ranking_button).onClick += Button_on;
       
    }
	/// <summary>
	/// At 100 or more saved gold, enables the collider so the button receives clicks and strips
	/// "_off" from the background sprite name, for example "x_off" becomes "x". Below 100 nothing
	/// changes.
	/// </summary>
	void CheckGachaOn(){
		if (PlayerPrefs.GetInt ("gold", 0) >= 100) {
			UISprite gacha_button_image =gacha_button.transform.FindChild ("Background").GetComponent<UISprite>();
			gacha_button.GetComponent<BoxCollider>().enabled = true;
			gacha_button_image.spriteName = gacha_button_image.spriteName.Replace("_off",string.Empty);

		}
	}
	/// <summary>
	/// Each check is a separate if rather than an else-if, so every check is tested in turn. The
	/// names are distinct, so at most one action runs, and any name not listed does nothing.
	/// </summary>
	public void Button_on(GameObject go){
		if(go.name == "riding_button"){
			SceneManager.LoadScene("Home");

		}
		if(go.name == "character_button"){
			SceneManager.LoadScene("Select");
		}
		if(go.name == "gacha_button"){
			// With fewer than 100 gold the click returns without loading anything, which matches
			// the threshold in CheckGachaOn.
			if(PlayerPrefs.GetInt("gold",0) >= 100){
			Application.LoadLevel("Gacha");
			}else{
				return ;
			}
		}
        if (go.name.Equals("rangkinOptionButton"))
        {
            // Opens the "rank_achiv_panel" child under the clicked button itself.
            go.transform.FindChild("rank_achiv_panel").gameObject.SetActive(true);
        }
        if (go.name.Equals("ranking_button")) {
            // When already signed in, the leaderboard opens at once. Otherwise Authenticate runs
            // asynchronously and its callback opens the leaderboard only on success, so a failed
            // sign-in leaves just the log line.
            if (Social.localUser.authenticated)
            {
                Social.ShowLeaderboardUI();
            }
            else
            {
                Debug.Log("You need Log in Google Play Service to Rank");
                Social.localUser.Authenticate((bool result) => {

                    if (result)
                    {
                        Social.ShowLeaderboardUI();
                    }
                });
            }
        }
        if (go.name.Equals("achievement_button"))
        {
            if (Social.localUser.authenticated)
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                Debug.Log("You need Log in Google Play Service to Achievement");
                // Makes Google Play Games the active Social implementation before signing in.
                GooglePlayGames.PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool result) => {
                    if (result)
                    {

                        Social.ShowAchievementsUI();
                    }
                });

            }
        }
        if (go.name.Equals("share_button")) {
            share_panel.SetActive(true);
            // With DontRequireReceiver, SendMessage passes false to any SetMoneyGetEnable method
            // on that object and raises no error if none exists. It runs before Share_button is
            // called.
            share_panel.transform.FindChild("screenBackGround").GetComponent<TestScreenShot>().SendMessage("SetMoneyGetEnable",false,SendMessageOptions.DontRequireReceiver);
            share_panel.transform.FindChild("screenBackGround").GetComponent<TestScreenShot>().Share_button(share_panel);
            // Hides the other panels and ad boards while the share panel is open.
            character_scroll_panel.SetActive(false);
            ads_board.SetActive(false);
            character_ads_board.SetActive(false);
            riding_panel.SetActive(false);
            drawing_panel.SetActive(false);
            evaluate_panel.SetActive(false);
        }
	}
}
