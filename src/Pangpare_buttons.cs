/*
 * Charges 100 gold to reset the prize draw. With enough gold it subtracts 100, updates the gold
 * label and hides the result object. It then reactivates the boxes, arrows, gun and drum that
 * Gacha_shot hid, leaving the gun effect off.
 */
using UnityEngine;

public class Pangpare_buttons : MonoBehaviour {

	public GameObject pangpare_object;
	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject box_arrow_1;
	public GameObject box_arrow_2;
	public GameObject box_arrow_3;
	public GameObject gun;
	public GameObject gun_effect;
	public GameObject drum;
	public UILabel gold_label;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// With less than 100 gold a click does nothing: 250 becomes 150, while 99 stays 99.
		if (PlayerPrefs.GetInt ("gold", 0) >= 100) {
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
			// The label is refreshed from the saved value just written, so it shows the balance
			// after the charge.
			gold_label.text = PlayerPrefs.GetInt("gold", 0).ToString();

			pangpare_object.SetActive (false);
			box1.SetActive (true);
			box2.SetActive (true);
			box3.SetActive (true);
			box_arrow_1.SetActive (true);
			box_arrow_2.SetActive (true);
			box_arrow_3.SetActive (true);
			gun.SetActive (true);
			drum.SetActive (true);
			gun_effect.SetActive(false);
		}
	}
}
