/*
 * Builds a horizontal strip of character buttons, labels them with localized names, shows which
 * characters are owned, and stores the player's pick. Awake clones the prefabs at indices 0 to 36
 * as children named like the prefabs, and every later lookup finds those clones by name, so Awake
 * must come before OnEnable and Start. A click goes to Button_on. Button_on resets the preview
 * player object, saves the chosen number in TempstaticMemory.character_num and PlayerPrefs
 * "character_num", marks the button and has Character_Setting switch the shown character.
 * Ownership is read from PlayerPrefs keys "m_N", N being the number after the space in a button
 * name.
 */
using UnityEngine;

public class Character_buy : MonoBehaviour {
	/// <summary>
	/// Prefabs for the buttons, filled in the inspector. Indices 0 to 36 must all be set. Each name
	/// must have the form "Item N", because Start and Character_Check_On parse N from the text
	/// after the first space, e.g. "Item 12" gives 12.
	/// </summary>
	public GameObject[] character_button = new GameObject [TempstaticMemory.MaxItemCount];
	/// <summary>
	/// Must hold a Character_Setting component and a child named "player_object" with a Rigidbody;
	/// Button_on looks up both on every click.
	/// </summary>
	public GameObject character_manager;
	/// <summary>
	/// Must carry a language_Setting component, which Start asks for each button's display name.
	/// </summary>
	public GameObject language_setting_object;
	/// <summary>
	/// Shown only after "Item 27" is clicked; Button_on hides it at the start of every click, so it
	/// goes off as soon as another button is chosen.
	/// </summary>
	public GameObject bellator_icon;
	/// <summary>
	/// Works like bellator_icon, but is tied to "Item 28".
	/// </summary>
	public GameObject cross_icon;

	public Character_buy() {
		
	}

	/// <summary>
	/// Runs after Awake each time the strip becomes active, so the clones already exist. It
	/// re-marks and centers the saved choice and refreshes price tags, so ownership changes saved
	/// in PlayerPrefs since the last activation show up.
	/// </summary>
	private void OnEnable(){
		Character_Select_Check ();
		Character_Check_On ();
	}



	// Use this for initialization
	private void Awake () {
		// Running x offset: clone i sits at x = 150 * i in local space, e.g. index 3 at 450, so
		// the 37 clones span 0 to 5400.
		float x_position = 0;

		//캐릭터 리스트 작성
		for(int i = 0; i <=36;  i++){
			// Clones are spawned at the world origin and only then parented and given their local
			// position and scale, so the spawn point has no lasting effect.
			GameObject go = Instantiate(character_button[i].gameObject,new Vector3(0,0,0),Quaternion.identity) as GameObject;
			// Instantiate appends "(Clone)" to the name; restoring the prefab name is what lets
			// FindChild("Item N") find the button later.
			go.name = character_button[i].name;
			go.transform.parent = transform;
			go.transform.localPosition = new Vector3(x_position,0,0);
			go.transform.localScale = new Vector3(1.1f,1.1f,1f);
			
			// Removing before adding keeps Button_on registered only once on this listener, even
			// if the clone already carried the handler.
			UIEventListener.Get(go).onClick -= Button_on;
			UIEventListener.Get(go).onClick += Button_on;
			
			x_position +=150;
		}
	}
	
	private void Start(){
		// Fetched once and reused for all 36 labels.
		language_Setting language_scr = language_setting_object.GetComponent<language_Setting>();

		// Starts at 1, so the index-0 button keeps the label text its prefab has; buttons 1 to 36
		// get a localized name.
		for (int m = 1; m <= 36; m++) { 
			string _get_character_name =character_button[m].name;
			// Finds the clone by its prefab name and writes into its "label" child; short.Parse
			// throws if the text after the space is not a number in short range.
			transform.FindChild( string.Format( _get_character_name))
				.transform.FindChild("label").GetComponent<UILabel>().text
					= language_scr.getCharacterName( short.Parse( character_button[m].name.Split(' ')[1]));
		}
		// Replays a click on the saved character so that the preview, flags and marks match it at
		// startup. With no saved value GetInt returns 0 and "Item 0" is chosen. A saved number
		// with no matching clone makes FindChild return null and throws here.
		Button_on (transform.FindChild ("Item " + PlayerPrefs.GetInt ("character_num")).gameObject);
		// Adds the centering on the saved item, which Button_on does not do.
		Character_Select_Check ();
	}
	

	
	/// <summary>
	/// Marks the button whose number is stored under "character_num" by showing its check and label
	/// children, then has UICenterOnChild on this object scroll to it. It does not clear other
	/// checks; callers that change the choice rely on Initialize for that.
	/// </summary>
	public void Character_Select_Check(){
		string _get_character_name = "Item "+PlayerPrefs.GetInt("character_num");
		transform.FindChild ( string.Format( _get_character_name))
			.transform.FindChild("check").gameObject.SetActive(true);
		transform.FindChild ( string.Format( _get_character_name))
			.transform.FindChild("label").gameObject.SetActive(true);
		this.gameObject.GetComponent<UICenterOnChild> ().CenterOn (gameObject.transform.FindChild (_get_character_name).transform);
	}
	
	
	/// <summary>
	/// Turns one button into its owned look. This is the same change Character_Check_On applies to
	/// every button whose "m_N" key is 1.
	/// </summary>
	public void Purchased(GameObject go){
		go.transform.FindChild ("Price").gameObject.SetActive (false);
		go.transform.FindChild ("UISprite").GetComponent<UISprite> ().color = new Color (255, 255, 255, 255);
	}
	
	/// <summary>
	/// Syncs price tags with ownership for buttons 1 to 36; the index-0 button is never touched. A
	/// key "m_N" equal to 1 means owned, and a missing key reads as 0. Example: with "m_10" set to
	/// 1, "Item 10" hides its "Price" child and gets a white sprite color. An unowned button only
	/// has its price shown again and keeps whatever sprite color it had.
	/// </summary>
	public void Character_Check_On(){
		for (int m = 1; m <= 36; m++) {
			if(PlayerPrefs.GetInt("m_"+character_button[m].name.Split(' ')[1],0) ==1){
				string _get_character_name =character_button[m].name;
				transform.FindChild( string.Format( _get_character_name))
					.transform.FindChild("Price").gameObject.SetActive(false);
				transform.FindChild( string.Format( _get_character_name))
					.transform.FindChild("UISprite").GetComponent<UISprite>().color
						= new Color(255,255,255,255);
			}else{
				string _get_character_name =character_button[m].name;
				transform.FindChild( string.Format( _get_character_name))
					.transform.FindChild("Price").gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Click handler for every clone, also called directly by Start with the saved item. The shared
	/// steps before the switch run for any button: they clear the random flag, hide both special
	/// icons, and put the preview player object back at local (0,130,0) with identity rotation and
	/// gravity off. The switch then maps the name "Item N" to character_num N.
	/// </summary>
	public void Button_on (GameObject go){
		TempstaticMemory.stop = false;
		TempstaticMemory.m_random = false;
		bellator_icon.SetActive (false);
		cross_icon.SetActive (false);

			character_manager.transform.FindChild ("player_object").GetComponent<Rigidbody> ().useGravity = false;
			character_manager.transform.FindChild ("player_object").transform.localPosition = new Vector3 (0, 130, 0);
		character_manager.transform.FindChild ("player_object").transform.localRotation = new Quaternion (0, 0, 0, 1);

		switch (go.name) {
		// The index-0 button is the only case that sets m_random, after the reset above cleared it
		// for every click.
		case "Item 0":
			TempstaticMemory.character_num = 0;
			TempstaticMemory.m_random = true;
			// Initialize must come before the two SetActive calls: it hides the check on every
			// button, this one included, so the reverse order would leave nothing marked.
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			// In every case character_num is assigned before Char_Off and Char_Setting run.
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 1":
			TempstaticMemory.character_num = 1;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			
			break;
		case "Item 2":
			TempstaticMemory.character_num = 2;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 3":
			TempstaticMemory.character_num = 3;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			
			break;
		case "Item 4":
			TempstaticMemory.character_num = 4;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			
			break;
		case "Item 5":
			TempstaticMemory.character_num = 5;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 6":
			TempstaticMemory.character_num = 6;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 7":
			TempstaticMemory.character_num = 7;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 8":
			TempstaticMemory.character_num = 8;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 9":
			TempstaticMemory.character_num = 9;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 10":
			TempstaticMemory.character_num = 10;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 11":
			TempstaticMemory.character_num = 11;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 12":
			TempstaticMemory.character_num = 12;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 13":
			TempstaticMemory.character_num = 13;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 14":
			TempstaticMemory.character_num = 14;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 15":
			TempstaticMemory.character_num = 15;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 16":
			TempstaticMemory.character_num = 16;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 17":
			TempstaticMemory.character_num = 17;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 18":
			TempstaticMemory.character_num = 18;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 19":
			TempstaticMemory.character_num = 19;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 20":
			TempstaticMemory.character_num = 20;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 21":
			TempstaticMemory.character_num = 21;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 22":
			TempstaticMemory.character_num = 22;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 23":
			TempstaticMemory.character_num = 23;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 24":
			TempstaticMemory.character_num = 24;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 25":
			TempstaticMemory.character_num = 25;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 26":
			TempstaticMemory.character_num = 26;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 27":
			TempstaticMemory.character_num = 27;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();

			// Only "Item 27" re-enables bellator_icon after the reset at the top hid it.
			bellator_icon.SetActive (true);
						break;
		case "Item 28":
			TempstaticMemory.character_num = 28;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			// Only "Item 28" re-enables cross_icon.
			cross_icon.SetActive(true);
						break;
		case "Item 29":
			TempstaticMemory.character_num = 29;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 30":
			TempstaticMemory.character_num = 30;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 31":
			TempstaticMemory.character_num = 31;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 32":
			TempstaticMemory.character_num = 32;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 33":
			TempstaticMemory.character_num = 33;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;

		case "Item 34":
			TempstaticMemory.character_num = 34;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 35":
			TempstaticMemory.character_num = 35;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 36":
			TempstaticMemory.character_num = 36;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 37":
			TempstaticMemory.character_num = 37;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		case "Item 38":
			TempstaticMemory.character_num = 38;
			Initialize ();
			go.transform.FindChild ("check").gameObject.SetActive (true);
			go.transform.FindChild ("label").gameObject.SetActive (true);
			
			character_manager.GetComponent<Character_Setting> ().Char_Off ();
			character_manager.GetComponent<Character_Setting> ().Char_Setting ();
			break;
		}

		// Runs for every name, matched or not; an unmatched name leaves character_num as it was
		// and saves that value again.
		PlayerPrefs.SetInt ("character_num", TempstaticMemory.character_num);
		
		
		
		
		
		// Refreshes price tags once more after the switch; matched cases already did this through
		// Initialize.
		Character_Check_On ();
	}
	
	/// <summary>
	/// Hides the "check" child on all 37 clones, then refreshes price tags. Labels are left
	/// visible, so a label shown for an earlier pick stays on.
	/// </summary>
	public void Initialize(){
		for (int i = 0; i <= 36; i++) {
			transform.FindChild( character_button[i].name)
				.transform.FindChild("check").gameObject.SetActive(false);
			
		}
		
		Character_Check_On ();
	}
	
}
