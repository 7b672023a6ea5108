using UnityEngine;

public class GachaScene_exit_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        // The same reset as the other Gacha exits, but any pending draw is kept.
        TempstaticMemory.first_on = true;
        TempstaticMemory.start = false;
        TempstaticMemory.real_start = false;
        TempstaticMemory.end = false;
        Application.LoadLevel("Intro");
    }
}
