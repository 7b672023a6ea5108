/*
 * Runs a three-box prize draw. A click on any box plays a gun shot and a camera shake, then after
 * half a second hides the draw stage, picks a random riding or character, sets its PlayerPrefs
 * unlock key and shows its sprite and localized name. Start loads the two atlases and wires every
 * box to Button_on, which starts the one_sec_get_item coroutine. The drawn number is left in
 * TempstaticMemory for other code, and Pangpare_buttons reactivates the hidden stage for the next
 * draw.
 */
using UnityEngine;
using System.Collections;

public class Gacha_shot : MonoBehaviour {

	public GameObject gun;
	public GameObject gun_effect;
	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject box_effect_1;
	public GameObject box_effect_2;
	public GameObject box_effect_3;
	public GameObject box_arrow_1;
	public GameObject box_arrow_2;
	public GameObject box_arrow_3;
	public GameObject panpare;
	public GameObject white_back;
	/// <summary>
	/// Sprite that shows the won item; its atlas is switched between the carriage and character
	/// atlases depending on the draw.
	/// </summary>
	public UISprite get_item;
	public GameObject camera;
	public GameObject menu_panel;
	/// <summary>
	/// Shown while the boxes wait for a click and hidden as soon as one is shot.
	/// </summary>
	public GameObject drum;
	/// <summary>
	/// Must carry a language_Setting component, because every case reads its localized name field
	/// from it.
	/// </summary>
	public GameObject language_setting_object;
	public UILabel item_name;

	/// <summary>
	/// Both atlases are loaded once in Start and reused for every draw.
	/// </summary>
	UIAtlas carriage_atlas;
	UIAtlas character_atlas;
	
	// Use this for initialization
	void Start () {
		// Paths are relative to a Resources folder; the `as` cast leaves the field null if the
		// asset is missing or is not a UIAtlas.
		carriage_atlas = Resources.Load("01 Atlas/carriages/carriages", typeof(UIAtlas)) as UIAtlas;
		character_atlas = Resources.Load("01 Atlas/character/characters", typeof(UIAtlas)) as UIAtlas;

		drum.SetActive (true);

		// Removing before adding keeps Button_on from appearing twice in a box's click delegate.
		UIEventListener.Get(box1).onClick -= Button_on;
		UIEventListener.Get(box1).onClick += Button_on;
		
		UIEventListener.Get(box2).onClick -= Button_on;
		UIEventListener.Get(box2).onClick += Button_on;
		
		UIEventListener.Get(box3).onClick -= Button_on;
		UIEventListener.Get(box3).onClick += Button_on;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Click handler shared by the three boxes. The clicked object's name must be exactly box1,
	/// box2 or box3 for its own effect to show; any name still runs the shared shot, shake and draw
	/// steps below.
	/// </summary>
	private void Button_on(GameObject go)
	{
		if (go.name == "box1") {
			box1.SetActive(false);
			box_effect_1.SetActive(true);
		}
		else if (go.name == "box2") {
			box2.SetActive(false);
			box_effect_2.SetActive(true);
		}
		else if (go.name == "box3") {
			box3.SetActive(false);
			box_effect_3.SetActive(true);
		}

		// The gun effect and the gun's "shot" trigger play for whichever box was hit.
		gun_effect.SetActive (true);

		drum.SetActive (false);

		gun.GetComponent<Animator> ().SetTrigger ("shot");
		// Stores the camera's current local position as CameraShake's originalPos before giving it
		// a shake amount of 0.05.
		camera.GetComponent<CameraShake>().originalPos = camera.GetComponent<CameraShake>().camTransform.localPosition;
		camera.GetComponent<CameraShake>().shake = 0.05f;
		// Started by name, so renaming one_sec_get_item needs this string changed as well.
		StartCoroutine ("one_sec_get_item");
	}

	/// <summary>
	/// Hides the draw stage after a short wait, then makes and records the draw.
	/// </summary>
	IEnumerator one_sec_get_item()
	{
		// Both numbers are cleared first, so after a draw only the one for the won kind is nonzero
		// and readers during the wait see 0.
		TempstaticMemory.gacha_carriage_num = 0;
		TempstaticMemory.gacha_character_num = 0;
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the coroutine does not
		// continue.
		yield return new WaitForSeconds (0.5f);

		// Hides the boxes, effects, arrows, gun and menu; Pangpare_buttons turns the boxes, arrows
		// and gun back on.
		box1.SetActive (false);
		box2.SetActive (false);
		box3.SetActive (false);
		box_effect_1.SetActive (false);
		box_effect_2.SetActive (false);
		box_effect_3.SetActive (false);
		box_arrow_1.SetActive (false);
		box_arrow_2.SetActive (false);
		box_arrow_3.SetActive (false);
		gun.SetActive (false);
		menu_panel.SetActive (false);

		// The result stage is shown before the item is chosen, and its sprite and label are filled
		// in this same frame.
		panpare.SetActive (true);
		white_back.SetActive (true);

			// The integer overload of Random.Range excludes its maximum, so this gives 3 to 50
			// inclusive: 48 equally likely outcomes, 24 ridings (3 to 26) and 24 characters (27 to
			// 50).
			int random_item_num = Random.Range (3, 51);
		
			// Each case sets the sprite name, sets an ownership key to 1 and fills the localized
			// label. Ridings use key c_N with N the drawn number; characters use m_(N-24).
			switch (random_item_num) {
			case 3:		//riding003
				get_item.spriteName = "ridingName003";
				PlayerPrefs.SetInt ("c_3", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName003.ToString();
				break;
				
			case 4:		//riding004
				get_item.spriteName = "ridingName004";
				PlayerPrefs.SetInt ("c_4", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName004.ToString();
				break;

			case 5:		//riding005
				get_item.spriteName = "ridingName005";
				PlayerPrefs.SetInt ("c_5", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName005.ToString();
				break;
				
			case 6:		//riding006
				get_item.spriteName = "ridingName006";
				PlayerPrefs.SetInt ("c_6", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName006.ToString();
				break;

			case 7:		//riding007
				get_item.spriteName = "ridingName007";
				PlayerPrefs.SetInt ("c_7", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName007.ToString();
				break;
				
			case 8:		//riding008
				get_item.spriteName = "ridingName008";
				PlayerPrefs.SetInt ("c_8", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName008.ToString();
				break;

			case 9:		//riding009
				get_item.spriteName = "ridingName009";
				PlayerPrefs.SetInt ("c_9", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName009.ToString();
				break;
				
			case 10:		//riding010
				get_item.spriteName = "ridingName010";
				PlayerPrefs.SetInt ("c_10", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName010.ToString();
				break;
				
			case 11:		//riding011
				get_item.spriteName = "ridingName011";
				PlayerPrefs.SetInt ("c_11", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName011.ToString();
				break;
				
			case 12:		//riding012
				get_item.spriteName = "ridingName012";
				PlayerPrefs.SetInt ("c_12", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName012.ToString();
				break;
				
			case 13:		//riding013
				get_item.spriteName = "ridingName013";
				PlayerPrefs.SetInt ("c_13", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName013.ToString();
				break;
				
			case 14:		//riding014
				get_item.spriteName = "ridingName014";
				PlayerPrefs.SetInt ("c_14", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName014.ToString();
				break;
				
			case 15:		//riding015
				get_item.spriteName = "ridingName015";
				PlayerPrefs.SetInt ("c_15", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName015.ToString();
				break;
				
			case 16:		//riding016
				get_item.spriteName = "ridingName016";
				PlayerPrefs.SetInt ("c_16", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName016.ToString();
				break;
				
			case 17:		//riding017
				// This case's sprite name carries a _1 suffix unlike the others, so that exact
				// name must exist in the carriage atlas.
				get_item.spriteName = "ridingName017_1";
				PlayerPrefs.SetInt ("c_17", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName017.ToString();
				break;
				
			case 18:		//riding018
				get_item.spriteName = "ridingName018";
				PlayerPrefs.SetInt ("c_18", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName018.ToString();
				break;
				
			case 19:		//riding019
				get_item.spriteName = "ridingName019";
				PlayerPrefs.SetInt ("c_19", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName019.ToString();
				break;
				
			case 20:		//riding020
				get_item.spriteName = "ridingName020";
				PlayerPrefs.SetInt ("c_20", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName020.ToString();
				break;
				
			case 21:		//riding021
				get_item.spriteName = "ridingName021";
				PlayerPrefs.SetInt ("c_21", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName021.ToString();
				break;
				
			case 22:		//riding022
				get_item.spriteName = "ridingName022";
				PlayerPrefs.SetInt ("c_22", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName022.ToString();
				break;
				
			case 23:		//riding023
				get_item.spriteName = "ridingName023";
				PlayerPrefs.SetInt ("c_23", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName023.ToString();
				break;
				
			case 24:		//riding024
				get_item.spriteName = "ridingName024";
				PlayerPrefs.SetInt ("c_24", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName024.ToString();
				break;
				
			case 25:		//riding025
				get_item.spriteName = "ridingName025";
				PlayerPrefs.SetInt ("c_25", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName025.ToString();
				break;
				
			case 26:		//riding026
				get_item.spriteName = "ridingName026";
				PlayerPrefs.SetInt ("c_26", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._ridingName026.ToString();
				break;
				
			// Characters start here: 27 maps to characterName003 and key m_3, which is 24 below
			// the drawn number.
			case 27:		//character003
				get_item.spriteName = "characterName003";
				PlayerPrefs.SetInt ("m_3", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName003.ToString();
				break;
				
			case 28:		//character004
				get_item.spriteName = "characterName004";
				PlayerPrefs.SetInt ("m_4", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName004.ToString();
				break;
				
			case 29:		//character005
				get_item.spriteName = "characterName005";
				PlayerPrefs.SetInt ("m_5", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName005.ToString();
				break;
				
			case 30:		//character006
				get_item.spriteName = "characterName006";
				PlayerPrefs.SetInt ("m_6", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName006.ToString();
				break;
								
			case 31:		//character007
				get_item.spriteName = "characterName007";
				PlayerPrefs.SetInt ("m_7", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName007.ToString();
				break;
				
			case 32:		//character008
				get_item.spriteName = "characterName008";
				PlayerPrefs.SetInt ("m_8", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName008.ToString();
				break;
				
			case 33:		//character009
				get_item.spriteName = "characterName009";
				PlayerPrefs.SetInt ("m_9", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName009.ToString();
				break;
				
			case 34:		//character010
				get_item.spriteName = "characterName010";
				PlayerPrefs.SetInt ("m_10", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName010.ToString();
				break;

			case 35:		//character011
				get_item.spriteName = "characterName011";
				PlayerPrefs.SetInt ("m_11", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName011.ToString();
				break;
				
			case 36:		//character012
				get_item.spriteName = "characterName012";
				PlayerPrefs.SetInt ("m_12", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName012.ToString();
				break;
				
			case 37:		//character013
				get_item.spriteName = "characterName013";
				PlayerPrefs.SetInt ("m_13", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName013.ToString();
				break;
				
			case 38:		//character014
				get_item.spriteName = "characterName014";
				PlayerPrefs.SetInt ("m_14", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName014.ToString();
				break;
				
			case 39:		//character015
				get_item.spriteName = "characterName015";
				PlayerPrefs.SetInt ("m_15", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName015.ToString();
				break;
				
			case 40:		//character016
				get_item.spriteName = "characterName016";
				PlayerPrefs.SetInt ("m_16", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName016.ToString();
				break;
				
			case 41:		//character017
				get_item.spriteName = "characterName017";
				PlayerPrefs.SetInt ("m_17", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName017.ToString();
				break;
				
			case 42:		//character018
				get_item.spriteName = "characterName018";
				PlayerPrefs.SetInt ("m_18", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName018.ToString();
				break;
				
			case 43:		//character019
				get_item.spriteName = "characterName019";
				PlayerPrefs.SetInt ("m_19", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName019.ToString();
				break;
				
			case 44:		//character020
				get_item.spriteName = "characterName020";
				PlayerPrefs.SetInt ("m_20", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName020.ToString();
				break;
				
			case 45:		//character021
				get_item.spriteName = "characterName021";
				PlayerPrefs.SetInt ("m_21", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName021.ToString();
				break;
				
			case 46:		//character022
				get_item.spriteName = "characterName022";
				PlayerPrefs.SetInt ("m_22", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName022.ToString();
				break;
				
			case 47:		//character023
				get_item.spriteName = "characterName023";
				PlayerPrefs.SetInt ("m_23", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName023.ToString();
				break;
				
			case 48:		//character024
				get_item.spriteName = "characterName024";
				PlayerPrefs.SetInt ("m_24", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName024.ToString();
				break;
				
			case 49:		//character025
				get_item.spriteName = "characterName025";
				PlayerPrefs.SetInt ("m_25", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName025.ToString();
				break;
				
			case 50:		//character026
				get_item.spriteName = "characterName026";
				PlayerPrefs.SetInt ("m_26", 1);
				item_name.text = language_setting_object.GetComponent<language_Setting>()._characterName026.ToString();
				break;
			// This branch sets the sprite and c_3 but leaves item_name showing its previous text.
			default :
				get_item.spriteName = "ridingName003";
				PlayerPrefs.SetInt ("c_3", 1);
				break;
			}

			// The threshold 27 is the first character case and selects the atlas that matches the
			// sprite name set above.
			if(random_item_num <27) {
				get_item.atlas = carriage_atlas;
				TempstaticMemory.gacha_carriage_num = random_item_num;
			} else {
				get_item.atlas = character_atlas;
				// Subtracting 24 turns the draw into the character's own number, e.g. 27 gives 3
				// and 50 gives 26, matching m_3 and m_26.
				TempstaticMemory.gacha_character_num = random_item_num-24;
			}

		// Resizes the sprite to the native pixel size of the newly chosen sprite, since sprites
		// from the two atlases can differ in size.
		get_item.MakePixelPerfect ();
	}
}
