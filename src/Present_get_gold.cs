/*
 * Gives a one-time gold reward on click: it fires the "start" animation triggers, adds 120 or 15
 * gold depending on this object's name, saves the total and shows it.
 */
using UnityEngine;

public class Present_get_gold : MonoBehaviour {
	public UILabel gold_label;
	public UILabel get_gold_label;
	bool onetime;

	// Use this for initialization
	void Start () {
		onetime = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		one_point_four_sec_get_gold ();
	}

	void one_point_four_sec_get_gold(){
		// Start sets onetime to true and the first click clears it, so later clicks do nothing.
		if(onetime){
			gameObject.GetComponent<Animator> ().SetTrigger ("start");
			onetime = false;
			get_gold_label.gameObject.GetComponent <Animator> ().SetTrigger ("start");
			if(name == ("present_panel")){
			get_gold_label.text="+120";		
			// Reloading the saved value first means the reward is added to the stored total.
			TempstaticMemory.gold = PlayerPrefs.GetInt("gold",0);
			TempstaticMemory.gold += 120;
			}
			else if(name == ("present_panel 15 gold")){
				get_gold_label.text="+15";		
				TempstaticMemory.gold = PlayerPrefs.GetInt("gold",0);
				TempstaticMemory.gold += 15;
			}
			PlayerPrefs.SetInt("gold" , TempstaticMemory.gold);
			gold_label.text = TempstaticMemory.gold+"";
		}
	}
}
