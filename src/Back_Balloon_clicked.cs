/*
 * Drives a reward balloon. On start it picks a left or right flight animation. On the first press
 * it plays a sound, shows a coin or clock effect, and grants either 2 gold or 1 to 3 seconds of
 * trial time. Each paying press also raises the fever gauge found by name and adds one to the
 * stored balloon total, which Balloon_Achievement turns into progress reports and one-time rewards
 * kept in PlayerPrefs.
 */
using UnityEngine;
using Assets.Scripts.Const;

public class Back_Balloon_clicked : MonoBehaviour {

    UILabel gold_label;
    UILabel get_gold_label;

    UILabel get_time_label;

    int gold_time;

    int right_left;

    public AudioClip coin;
    public AudioClip clock;

    /// <summary>
    /// Makes the balloon pay out only once; it is cleared after the first press whichever branch
    /// ran.
    /// </summary>
    bool onetime=true;

	// Use this for initialization
	void Start () {
        gold_label = GameObject.Find("money_label").GetComponent<UILabel>();
        get_gold_label = GameObject.Find("get_money_label").GetComponent<UILabel>();
        // Integer Random.Range excludes the upper bound, so this yields 1 or 2, an even chance of
        // each direction.
        right_left = Random.Range(1, 3);
        // The rename is what makes OnPress take the gold branch, since that branch tests the name
        // for "gold".
        gameObject.name = "gold_balloon";
        if (right_left == 1)
        {
            gameObject.GetComponent<Animator>().SetTrigger("right");
        }
        else
        {
            gameObject.GetComponent<Animator>().SetTrigger("left");
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnPress()
    {
        if (onetime)
        {
            if (gameObject.name.Contains("gold"))
            {
                gameObject.GetComponent<UIPlaySound>().audioClip = coin;
                gameObject.GetComponent<UIPlaySound>().enabled = true;

                gameObject.GetComponent<Animator>().speed = 3f;
                Transform money_pos = gameObject.transform.FindChild("money_pos");

                money_pos.transform.FindChild("coin").gameObject.SetActive(true);
                money_pos.transform.FindChild("touch_effect").gameObject.SetActive(true);

                GameObject back_panel = GameObject.Find("background_panel");
                // Reparenting the effect holder onto the background panel detaches it from the
                // balloon's transform, so the coin and touch effect no longer follow the balloon's
                // animation.
                money_pos.transform.parent = back_panel.transform;

                
                // Gold is re-read from PlayerPrefs before adding, so the total includes amounts
                // written straight to storage, such as the achievement rewards below.
                TempstaticMemory.gold = PlayerPrefs.GetInt("gold", 0);
                TempstaticMemory.gold += 2;
                get_gold_label.text = "+ 2";
                get_gold_label.GetComponent<Animator>().SetTrigger("start");
                gold_label.text = TempstaticMemory.gold.ToString();
                PlayerPrefs.SetInt("gold", TempstaticMemory.gold);
            }
            else if (gameObject.name.Contains("time"))
            {
                gameObject.GetComponent<UIPlaySound>().audioClip = clock;
                gameObject.GetComponent<UIPlaySound>().enabled = true;

                gameObject.GetComponent<Animator>().speed = 3f;
                Transform money_pos = gameObject.transform.FindChild("money_pos");

                money_pos.transform.FindChild("clock").gameObject.SetActive(true);
                money_pos.transform.FindChild("touch_effect").gameObject.SetActive(true);

                GameObject back_panel = GameObject.Find("background_panel");
                money_pos.transform.parent = back_panel.transform;

                // Integer range gives 1 to 3 seconds; a roll of 2 shows "+ 2".
                int plus_time = Random.Range(1, 4);
                TempstaticMemory.trial_time += plus_time;

                get_time_label.text = "+ " + plus_time;
                get_time_label.GetComponent<Animator>().SetTrigger("start");
            }

            // Setting_fever_count redraws the gauge after the increment and starts the fever once
            // the count reaches 10.
            GameObject.Find("fever_0_to_10").GetComponent<Fever_count>().fever_count++;
            GameObject.Find("fever_0_to_10").GetComponent<Fever_count>().Setting_fever_count();

            PlayerPrefs.SetInt("balloon_count", PlayerPrefs.GetInt("balloon_count", 0) + 1);

            Balloon_Achievement();
        }
        onetime = false;
    }
    void Balloon_Achievement()
    {
        int balloon_count = PlayerPrefs.GetInt("balloon_count", 0);

        if (Social.localUser.authenticated)
        {
            // Progress is a percentage of each target: 15 balloons report 50 for the 30 goal, 25
            // for 60 and 15 for 100. Counts past a target give values above 100. Nothing is
            // reported while signed out.
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Balloon", 30), (balloon_count / 30f) * 100, (bool result) =>
            {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Balloon", 60), (balloon_count / 60f) * 100, (bool result) =>
            {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Balloon", 100), (balloon_count / 100f) * 100, (bool result) =>
            {
            });
        }
        
        // Each reward is guarded by its own flag, so it is granted once. A single call can grant
        // several rewards if the count passed more than one threshold. Gold goes straight to
        // PlayerPrefs, and the on-screen label is not refreshed here.
        if (balloon_count >= 30 && PlayerPrefs.GetInt("balloon_ac_30", 0) == 0)
        {
            //achivment_30 done
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) + 30);
            PlayerPrefs.SetInt("balloon_ac_30", 1);
        }
        if (balloon_count >= 60 && PlayerPrefs.GetInt("balloon_ac_60", 0) == 0)
        {
            //achivment_60 done
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) + 60);
            PlayerPrefs.SetInt("balloon_ac_60", 1);
        }
        if (balloon_count >= 100 && PlayerPrefs.GetInt("balloon_ac_100", 0) == 0)
        {
            //achivment_100 done
            PlayerPrefs.SetInt("c_23", 1);
            PlayerPrefs.SetInt("m_23", 1);
            PlayerPrefs.SetInt("balloon_ac_100", 1);
        }
    }
}
