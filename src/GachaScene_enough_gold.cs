/*
 * Makes the retry button clickable, with its active sprite, only when stored gold is at least 100,
 * the cost the gacha shot deducts; otherwise its collider is disabled. The check runs once, in
 * Start.
 */
using UnityEngine;

public class GachaScene_enough_gold : MonoBehaviour {

    public GameObject gacha_button;

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("gold") >= 100)
        {
            gacha_button.GetComponent<BoxCollider>().enabled = true;
            gacha_button.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "retry";
        }
        else
        {
            gacha_button.GetComponent<BoxCollider>().enabled = false;
            gacha_button.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "retry_inert";
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
