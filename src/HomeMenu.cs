/*
 * Resets the round flags in TempstaticMemory on entry, tops up gold, and routes the three mode
 * buttons. Each click stores the chosen difficulty in PlayerPrefs and loads Intro, which reads it
 * to pick the scene.
 */
using UnityEngine;

public class HomeMenu : MonoBehaviour {

    public GameObject easy_button;
    public GameObject hard_button;
    public GameObject trial_button;

	// Use this for initialization
	void Start () {
        TempstaticMemory.first_on = true;
        TempstaticMemory.start = false;
        TempstaticMemory.real_start = false;
        TempstaticMemory.end = false;
        // Any stored total of exactly 0, including a first run with no key, is raised to 1500, so
        // a player who spends down to 0 is refilled on the next visit.
        if (PlayerPrefs.GetInt("gold", 0) == 0)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) +1500);
        }
        Application.backgroundLoadingPriority = ThreadPriority.Low;

        UIEventListener.Get(easy_button).onClick -= Button_on;
        UIEventListener.Get(easy_button).onClick += Button_on;
        UIEventListener.Get(hard_button).onClick -= Button_on;
        UIEventListener.Get(hard_button).onClick += Button_on;
        UIEventListener.Get(trial_button).onClick -= Button_on;
        UIEventListener.Get(trial_button).onClick += Button_on;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void Button_on(GameObject go)
    {
        if (go.name == "easy")
        {
            PlayerPrefs.SetString("difficulty", "easy");
        }
        else if (go.name == "hard")
        {
            PlayerPrefs.SetString("difficulty", "hard");
        }
        else if (go.name == "time trial")
        {
            PlayerPrefs.SetString("difficulty", "trial");
        }
        Application.LoadLevel("Intro");
    }
}
