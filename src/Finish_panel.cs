using UnityEngine;

public class Finish_panel : MonoBehaviour {

    public GameObject addforce;
    public UILabel now_time;
    public UILabel best_time;

	// Use this for initialization
	void Start () {
        now_time.text = addforce.GetComponent<AddForce>().time.text;
        // Always shows the hard-mode record, whatever the difficulty.
        best_time.text = "BEST : " + PlayerPrefs.GetInt("hard_record", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
