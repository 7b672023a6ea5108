/*
 * Start menu handler: it hooks four buttons to one click handler and dispatches on the clicked
 * object's name. Character and riding clicks load the Select and Home scenes, and a gacha click
 * loads Gacha only when saved gold is at least 100. Ranking and achievement clicks open the Google
 * Play Games screens, signing in first when needed, and a share click hides the logo and menu
 * panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class Start_Menu_Buttons : MonoBehaviour {

	public GameObject character_button;
	public GameObject riding_button;
    public GameObject ranking_button;
    public GameObject achievement_button;
	public GameObject option_button;
	public GameObject gacha_button;
	public GameObject best_time_label;
	public GameObject time_label;
	public GameObject character_panel;
	public GameObject background_panel;
	public GameObject restart_button;
	public GameObject gacha_panel;
	public GameObject riding_panel;
	public GameObject character_scroll_panel;
	public GameObject record_panel;
	public GameObject logo;
	public UILabel gold_label;
	void OnEnable(){
		bool removeAd = PlayerPrefs.GetInt ("removeAD", 0) == 0 ? false : true;
	}

	// Use this for initialization
	void Start () {


        // A nonzero shared revival_time hides this menu at once. Start does not return here, so
        // the handlers below are still attached.
        if (TempstaticMemory.revival_time != 0) {
			gameObject.SetActive (false);
		}

		// Removing the handler before adding it keeps a single subscription per button.
		UIEventListener.Get(riding_button).onClick -= Button_on;
		UIEventListener.Get(riding_button).onClick += Button_on;

		UIEventListener.Get(character_button).onClick -= Button_on;
		UIEventListener.Get(character_button).onClick += Button_on;

		UIEventListener.Get(gacha_button).onClick -= Button_on;
		UIEventListener.Get(gacha_button).onClick += Button_on;

        UIEventListener.Get(ranking_button).onClick -= Button_on;
        UIEventListener.Get(ranking_button).onClick += Button_on;
    }
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Separate ifs test each name in turn; because the names are distinct, one action at most
	/// runs.
	/// </summary>
	public void Button_on(GameObject go){
		if(go.name == "character_button"){
			Application.LoadLevel("Select");
		}
		if(go.name == "riding_button"){
			Application.LoadLevel("Home");
		}
		if(go.name == "gacha_button"){
			// Below 100 gold the click does nothing.
			if(PlayerPrefs.GetInt("gold",0) >= 100){
			Application.LoadLevel("Gacha");
			}else{
				return ;
			}
		}

        if (go.name.Equals("rangkinOptionButton"))
        {
            go.transform.FindChild("rank_achiv_panel").gameObject.SetActive(true);
        }
        if (go.name.Equals("ranking_button")) {
            if (Social.localUser.authenticated)
            {
                Social.ShowLeaderboardUI();
            }
            else
            {
                Debug.Log("You need Log in Google Play Service to Rank");
                // Activates Google Play Games as the Social implementation so that Authenticate
                // uses it; the leaderboard opens only if sign-in succeeds.
                PlayGamesPlatform.Activate();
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
                PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool result) => {
                    if (result)
                    {

                        Social.ShowAchievementsUI();
                    }
                });

            }
        }

        // Only hides panels here; nothing else is opened.
        if (go.name.Equals("share_button")) {
			logo.SetActive(false);
			gacha_panel.SetActive(false);
			character_scroll_panel.SetActive(false);
			riding_panel.SetActive(false);
		}
	}

}
