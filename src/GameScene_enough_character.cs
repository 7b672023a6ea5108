/*
 * Applies the same 100-gold check as the gacha retry button, here to gacha_button. At 100 or more
 * it is clickable with sprite main_btn03; otherwise its collider is disabled and main_btn03_off is
 * shown. The check runs once, in Start.
 */
using UnityEngine;

public class GameScene_enough_character : MonoBehaviour {

    public GameObject gacha_button;
	
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("gold") >= 100)
        {
            gacha_button.GetComponent<BoxCollider>().enabled = true;
            gacha_button.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "main_btn03";
        }
        else
        {
            gacha_button.GetComponent<BoxCollider>().enabled = false;
            gacha_button.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "main_btn03_off";
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
