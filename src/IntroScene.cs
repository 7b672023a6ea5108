/*
 * Loads the play scene chosen by the stored difficulty in the background, yielding each frame
 * until the load completes.
 */
using UnityEngine;
using System.Collections;

public class IntroScene : MonoBehaviour {

    private string strSceneName;

	// Use this for initialization
	void Start () {
        StartCoroutine("scene_change");
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    IEnumerator scene_change()
    {
        // The default is "easy". Easy and hard share the Game scene, and trial loads TimeTrial.
        if (PlayerPrefs.GetString("difficulty", "easy") == "easy")
        {
            strSceneName = "Game";
        }
        else if (PlayerPrefs.GetString("difficulty", "easy") == "hard")
        {
            strSceneName = "Game";
        }
        else if (PlayerPrefs.GetString("difficulty", "easy") == "trial")
        {
            strSceneName = "TimeTrial";
        }
        AsyncOperation async = Application.LoadLevelAsync(strSceneName);
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        // Yielding any value resumes on the next frame, so this loop only waits.
        while (!async.isDone)
        {
            yield return true;
        }
    }
}
