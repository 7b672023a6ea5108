using UnityEngine;

public class GachaScene_close_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        // Discards any drawn but unapplied item, so it is unlocked but not selected.
        TempstaticMemory.gacha_carriage_num = 0;
        TempstaticMemory.gacha_character_num = 0;
        TempstaticMemory.first_on = true;
        TempstaticMemory.start = false;
        TempstaticMemory.real_start = false;
        TempstaticMemory.end = false;
        // Leaving resets the run flags to a fresh, not-yet-started state before Intro loads.
        Application.LoadLevel("Intro");
    }
}
