using UnityEngine;

public class GachaScene_retry : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        // A second draw needs the same 100 gold; with less, the click does nothing.
        if (PlayerPrefs.GetInt("gold", 0) >= 100)
        {
            Application.LoadLevel("Gacha");
        }
    }
}
