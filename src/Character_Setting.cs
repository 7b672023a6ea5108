/*
 * Sets up which playable character and matching scenery decorations appear when a scene starts,
 * using saved ownership flags and selection values kept in TempstaticMemory. Start first makes
 * sure item 1 is marked owned in PlayerPrefs, gathers the owned ids into m_list and shows the
 * owned count, then Char_Setting picks an id into select_num. Char_Setting turns on one entry of
 * characters and sets sprites, atlases, positions, scales and animators for the cactus and
 * building decorations. The Game and TimeTrial scenes get day and night copies, while Select gets
 * only the day copies. The chosen id is then passed to the sweat and force components, and
 * DisplayEffectCharacter and _DisplayEffectCharacter show and clear the happy or angry marks under
 * characterWarning.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Character_Setting : MonoBehaviour {
	
	/// <summary>
	/// Holds one character object per id, at index id minus one, so id 1 uses element 0 and id 38
	/// uses element 37. Char_Off deactivates every element in turn, so each slot must hold an
	/// object or that loop throws.
	/// </summary>
	public GameObject[] characters = new GameObject[25];

	/// <summary>
	/// The day cactus decoration; its sprite, atlas and position change per id. In Game and
	/// TimeTrial it is hidden for id 37 in favour of cactus2, and for ids 18, 21 and 25 in favour
	/// of obj_17, obj_20 or obj_25.
	/// </summary>
	public GameObject cactus;
	/// <summary>
	/// Second cactus object, shown only for id 37; its sprite sits on a child named "cactus" rather
	/// than on the object itself.
	/// </summary>
	public GameObject cactus2;
	public GameObject cactus_night;
	public GameObject cactus2_night;
	/// <summary>
	/// Day building decoration; like the cactus it gets a sprite, atlas and position per id, and in
	/// Game and TimeTrial the night copy is kept in step with it.
	/// </summary>
	public GameObject building;
	public GameObject building_night;
	/// <summary>
	/// Object whose UILabel shows "owned / total" after the ownership scan.
	/// </summary>
	public GameObject character_count_label;
	/// <summary>
	/// Receives the final id through Sweat_position.sweat_position once Start finishes the
	/// selection.
	/// </summary>
	public GameObject sweat_object;
	/// <summary>
	/// Receives the final id in AddForce.character_value once Start finishes the selection.
	/// </summary>
	public GameObject addforce_object;
	public GameObject character_object;
	/// <summary>
	/// Owned ids as boxed ints, added in ascending order by Have_item_check; Char_Setting draws
	/// from it when random selection is on. Start creates it anew, so it only reflects the flags as
	/// they stood at scene start.
	/// </summary>
	public ArrayList m_list;

	/// <summary>
	/// Reused holder for whichever Animator Char_Setting is currently enabling or disabling.
	/// </summary>
	Animator anim;

	/// <summary>
	/// Container for the happy and angry marks; Char_Setting moves it per id and the two
	/// DisplayEffect methods show or hide it.
	/// </summary>
	public GameObject characterWarning;

	/// <summary>
	/// Sprite atlas for ids up to 33; for ids above 33 the second atlas feeds the cactus and the
	/// third feeds the building.
	/// </summary>
	public GameObject deco_atlas;
	public GameObject deco_2_atlas;
	public GameObject deco_3_atlas;

	/// <summary>
	/// Replacement for the cactus shown for id 18; obj_20 and obj_25 play the same role for ids 21
	/// and 25. Char_Off hides all three before each case turns on the one it needs.
	/// </summary>
	public GameObject obj_17;
	public GameObject obj_20;
	public GameObject obj_25;
	public GameObject obj_17_night;
	public GameObject obj_20_night;
	public GameObject obj_25_night;

	/// <summary>
	/// Character id chosen by Char_Setting, counting from 1. It drives both switches below and is
	/// read by Char_Off, so it must be set before Char_Off runs.
	/// </summary>
	private int select_num;
	
	/// <summary>
	/// Order matters here: m_list must exist before the scan fills it, and the scan must finish
	/// before Char_Setting can draw a random owned id. The sweat and force components are told the
	/// id only after Char_Setting has fixed it.
	/// </summary>
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install both reads give 0.
		// Whenever either key is 0, item 1 is saved as owned and m_28 is written as 0. If m_1 was
		// already 1 it stays 1, so after this block item 1 always counts as owned.
		if(PlayerPrefs.GetInt("m_1")==0 || PlayerPrefs.GetInt("m_28")==0){
			PlayerPrefs.SetInt("m_1",1);
			PlayerPrefs.SetInt("m_28",0);
		}

		m_list = new ArrayList();

		// Fills m_list and the count label first, because the random branch of Char_Setting
		// indexes into m_list.
		Have_item_check();
		Char_Setting();
	
		// Called after Char_Setting so these components see the final id, including one drawn at
		// random.
		sweat_object.GetComponent<Sweat_position>().sweat_position(select_num);
		addforce_object.GetComponent<AddForce>().character_value = select_num;
	}

	/// <summary>
	/// Walks ids from 1 up to MaxItemCount minus one and keeps those whose "m_" key is exactly 1;
	/// any other stored value counts as not owned. For example, keys m_1 = 1, m_2 = 0 and m_3 = 1
	/// make the list start 1, 3. Start has just saved m_1 as 1, so the list holds at least id 1
	/// whenever MaxItemCount is above 1.
	/// </summary>
	void Have_item_check(){
		for(int i=1;i<TempstaticMemory.MaxItemCount;i++){
				if(PlayerPrefs.GetInt("m_"+i)==1){
					m_list.Add(i);
				}
			}
			// The label update runs after the loop so the count covers every owned id.
			LabelSetting();
	}

	void LabelSetting(){
		// The total is MaxItemCount minus one because ids start at 1, matching the loop bounds of
		// the scan. If MaxItemCount were 39 and 5 ids were owned, the label would read "5 / 38".
		character_count_label.GetComponent<UILabel>().text = System.Convert.ToString(m_list.Count)+" / "+(TempstaticMemory.MaxItemCount-1);
	}

	/// <summary>
	/// Chooses select_num in priority order: a nonzero temp_character_num wins, then a random owned
	/// id when m_random is set, and otherwise the stored character_num. It then lays out the
	/// decorations for that id and starts the arm animations. It is public, so a later call reruns
	/// the whole setup with the current TempstaticMemory values.
	/// </summary>
	public void Char_Setting(){
		// A nonzero temporary id overrides both random mode and the stored choice, and it is also
		// written to random_character_num.
		if(TempstaticMemory.temp_character_num != 0){
			select_num = TempstaticMemory.temp_character_num;
			TempstaticMemory.random_character_num = select_num;
		 }
		else if(TempstaticMemory.m_random){	
			// The int overload of Random.Range excludes its upper bound, so index runs from 0 to
			// Count minus one; with three owned ids it is 0, 1 or 2. An empty list would make
			// Range return 0 and the lookup throw, but Start's write of item 1 keeps the list
			// non-empty when MaxItemCount is above 1.
			int index = UnityEngine.Random.Range(0,m_list.Count);
			select_num = (int)m_list[index];
			TempstaticMemory.random_character_num = select_num;
		}else{
			// In this branch random_character_num is cleared to 0, whereas the other two branches
			// store the chosen id in it.
			TempstaticMemory.random_character_num = 0;
			select_num = TempstaticMemory.character_num;
		}
	 
		// Default position for the happy/angry container; cases 7, 26, 27 and 28 move it elsewhere
		// later in the same call.
		characterWarning.transform.localPosition = new Vector2(-63.6f,242.8f);

		// Id 37 uses the two-part cactus2 objects in place of the normal cactus pair. Char_Off
		// repeats this same swap inside each case.
		if(select_num == 37){
			cactus.SetActive(false);
			cactus_night.SetActive(false);
			cactus2.SetActive(true);
			cactus2_night.SetActive(true);
		}else{
			cactus2.SetActive(false);
			cactus2_night.SetActive(false);
			cactus.SetActive(true);
			cactus_night.SetActive(true);
		}

		// The three atlases are fetched once and reused; deco_list is also needed again by case
		// 34.
		UIAtlas deco_list = deco_atlas.GetComponent<UIAtlas>();
		UIAtlas deco2_list = deco_2_atlas.GetComponent<UIAtlas>();
		UIAtlas deco3_list = deco_3_atlas.GetComponent<UIAtlas>();

		// Ids 1 to 33 take all four sprites from the first atlas. Above 33, the cactus sprites
		// come from the second atlas and the building sprites from the third, so the sprite names
		// set in the cases must exist in the atlas picked here. For example, id 35 looks up
		// "obj_04_35" in the third atlas.
		if(select_num <= 33) {
			cactus.GetComponent<UISprite>().atlas = deco_list;
			cactus_night.GetComponent<UISprite>().atlas = deco_list;
			building.GetComponent<UISprite>().atlas = deco_list;
			building_night.GetComponent<UISprite>().atlas = deco_list;
		}else {
			cactus.GetComponent<UISprite>().atlas = deco2_list;
			cactus_night.GetComponent<UISprite>().atlas = deco2_list;
			building.GetComponent<UISprite>().atlas = deco3_list;
			building_night.GetComponent<UISprite>().atlas = deco3_list;
		}

		// In the Game and TimeTrial scenes every day decoration change is mirrored on the night
		// copy. Other scenes besides Select skip both switches, but the atlas, pixel-perfect,
		// animator and arm steps still run. An id with no case leaves the current sprites and
		// characters as they are.
		if(Application.loadedLevelName.Equals("Game") || Application.loadedLevelName.Equals("TimeTrial")){	

		switch(select_num){ 
			// Each case follows the same order. Char_Off clears all characters and resets the
			// decoration objects, then the character at index id minus one is switched on, then
			// sprite names and local positions are set on each pair.
			case 1:
				Char_Off();
				characters[0].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_01";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_01_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_01";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_01_night";
				// Within each case the day and night copies get the same position, so the night
				// sprite sits exactly over the day one.
				building.transform.localPosition = new Vector3(160f,93f,0f);
				building_night.transform.localPosition = new Vector3(160f,93f,0f);

				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);
			   
			break;
						
			case 2:
				Char_Off();
				characters[1].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_02";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_02_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_01";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_01_night";
				building.transform.localPosition = new Vector3(160f,93f,0f);
				building_night.transform.localPosition = new Vector3(160f,93f,0f);

				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;

			case 3:
				Char_Off();
				characters[2].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_03";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_03_night";
				
				// The day building uses "obj_04_02" but the night copy keeps "obj_04_01_night";
				// ids 7 and 8 do the same with their own day sprites.
				building.GetComponent<UISprite>().spriteName = "obj_04_02";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_01_night";
				building.transform.localPosition = new Vector3(160f,93f,0f);
				building_night.transform.localPosition = new Vector3(160f,93f,0f);

				cactus.transform.localPosition = new Vector3(-180f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-180f,115f,0f);
			break;

			case 4:
				Char_Off();
				characters[3].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_04";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_04_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_03";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_03_night";
				building.transform.localPosition = new Vector3(160f,110f,0f);
				building_night.transform.localPosition = new Vector3(160f,110f,0f);

				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;
			
			case 5:
				Char_Off();
				characters[4].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_05";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_05_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_04";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_04_night";
				building.transform.localPosition = new Vector3(160f,115f,0f);
				building_night.transform.localPosition = new Vector3(160f,115f,0f);

				cactus.transform.localPosition = new Vector3(-184f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-184f,115f,0f);
			break;
				
			case 6:
				Char_Off();
				characters[5].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_06";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_06_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_04";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_04_night";
				building.transform.localPosition = new Vector3(160f,115f,0f);
				building_night.transform.localPosition = new Vector3(160f,115f,0f);

				cactus.transform.localPosition = new Vector3(-168f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-168f,115f,0f);
			break;
			
			case 7: 
				Char_Off();
				characters[6].SetActive(true);

				// Overrides the default warning position set before the switch, placing the
				// container at (-91.5, 200.6) for id 7.
				characterWarning.transform.localPosition = new Vector2(-91.5f,200.6f);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_07";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_07_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_06";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_01_night";
				
				building.transform.localPosition = new Vector3(160f,95f,0f);
				building_night.transform.localPosition = new Vector3(160f,95f,0f);
				cactus.transform.localPosition = new Vector3(-167f,75f,0f);
				cactus_night.transform.localPosition = new Vector3(-167f,75f,0f);

			break;
				
			case 8:
				Char_Off();
				characters[7].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_08";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_08_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_07";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_01_night";
				building.transform.localPosition = new Vector3(160f,97f,0f);
				building_night.transform.localPosition = new Vector3(160f,97f,0f);

				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;
				
			case 9:
				Char_Off();
				characters[8].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_09";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_09_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_08";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_08_night";

				cactus.transform.localPosition = new Vector3(-171f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-171f,115f,0f);

				building.transform.localPosition = new Vector3(160f,82f,0f);
				building_night.transform.localPosition = new Vector3(160f,82f,0f);
			break;
				
			case 10:
				Char_Off();
				characters[9].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_10";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_10_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_09";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_09_night";

				cactus.transform.localPosition = new Vector3(-180f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-180f,115f,0f);

				building.transform.localPosition = new Vector3(160f,115f,0f);
				building_night.transform.localPosition = new Vector3(160f,115f,0f);
			break;
			
			case 11:
				Char_Off();
				characters[10].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_11";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_11_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_10";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_10_night";

				cactus.transform.localPosition = new Vector3(-171f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-171f,115f,0f);

				building.transform.localPosition = new Vector3(178f,137f,0f);
				building_night.transform.localPosition = new Vector3(178f,137f,0f);
			break;
				
			case 12:
				Char_Off();
				characters[11].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_12";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_12_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_11";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_11_night";

				cactus.transform.localPosition = new Vector3(-174f,117f,0f);
				cactus_night.transform.localPosition = new Vector3(-174f,117f,0f);

				building.transform.localPosition = new Vector3(160f,114f,0f);
				building_night.transform.localPosition = new Vector3(160f,114f,0f);
			break;
				
			case 13:
				Char_Off();
				characters[12].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_13";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_13_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_12";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_12_night";

				cactus.transform.localPosition = new Vector3(-179f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-179f,115f,0f);

				building.transform.localPosition = new Vector3(160f,75f,0f);
				building_night.transform.localPosition = new Vector3(160f,75f,0f);
			break;
				
			case 14:
				Char_Off();
				characters[13].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_14";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_14_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_13";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_13_night";

				cactus.transform.localPosition = new Vector3(-185f,105f,0f);
				cactus_night.transform.localPosition = new Vector3(-185f,105f,0f);

				building.transform.localPosition = new Vector3(160,95,0f);
				building_night.transform.localPosition = new Vector3(160,95,0f);
			break;
				
			case 15:
				Char_Off();
				characters[14].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_15";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_15_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_14";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_14_night";

				cactus.transform.localPosition = new Vector3(-171f,91f,0f);
				cactus_night.transform.localPosition = new Vector3(-171f,91f,0f);

				building.transform.localPosition = new Vector3(160f,150f,0f);
				building_night.transform.localPosition = new Vector3(160f,150f,0f);
			break;
				
			case 16:
				Char_Off();
				characters[15].SetActive(true);
				// Id 16 uses the "obj_03_16_1" cactus sprite rather than a plain numbered one.
				cactus.GetComponent<UISprite>().spriteName = "obj_03_16_1";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_16_1_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_15";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_15_night";

				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);

				building.transform.localPosition = new Vector3(160f,100f,0f);
				building_night.transform.localPosition = new Vector3(160f,100f,0f);
			break;
				
			case 17:
				Char_Off();
				characters[16].SetActive(true);
				// From id 17 to id 21 the cactus and building sprite numbers run one below the id,
				// for example id 17 uses "obj_03_16" and "obj_04_16". From id 22 on they match the
				// id again.
				cactus.GetComponent<UISprite>().spriteName = "obj_03_16";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_16_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_16";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_16_night";

				cactus.transform.localPosition = new Vector3(-186.7f,137f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,137f,0f);

				// Id 17 places the building much further right, at x 280, than the usual x 160.
				building.transform.localPosition = new Vector3(280f,115f,0f);
				building_night.transform.localPosition = new Vector3(280f,115f,0f);
			break;
				
			case 18:
				Char_Off();
				characters[17].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_17";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_17_night";

				// Char_Off has just reactivated the cactus pair, so they can only be hidden after
				// it runs; obj_17 and its night copy stand in for them. The cactus sprite and
				// position are still written while hidden.
				cactus.SetActive(false);
				cactus_night.SetActive(false);
				obj_17.SetActive(true);
				obj_17_night.SetActive(true);
				
				building.GetComponent<UISprite>().spriteName = "obj_04_17";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_17_night";
				cactus.transform.localPosition = new Vector3(-184.7f,120f,0f);
				cactus_night.transform.localPosition = new Vector3(-184.7f,120f,0f);
				building.transform.localPosition = new Vector3(215f,150f,0f);
				building_night.transform.localPosition = new Vector3(215f,150f,0f);
			break;
				
			case 19:
				Char_Off();
				characters[18].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_18";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_18_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_18";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_18_night";

				cactus.transform.localPosition = new Vector3(-186.7f,122f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,122f,0f);
				// Turns on a child named "zini" under the night cactus for id 19; the day cactus
				// gets no such change.
				cactus_night.transform.FindChild("zini").gameObject.SetActive(true);
				building.transform.localPosition = new Vector3(185,130,0);
				building_night.transform.localPosition = new Vector3(185,130,0);
			break;
				
			case 20:
				Char_Off();

				characters[19].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_19";
			    cactus_night.GetComponent<UISprite>().spriteName = "obj_03_19_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_19";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_19_night";
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);
				building.transform.localPosition = new Vector3(160f,102f,0f);
				building_night.transform.localPosition = new Vector3(160f,102f,0f);
			break;
				
			case 21:
				Char_Off();
				characters[20].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_20";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_20_night";

				// Same pattern as id 18: after Char_Off, the cactus pair is hidden and obj_20 and
				// its night copy show instead.
				cactus.SetActive(false);
				cactus_night.SetActive(false);
				obj_20.SetActive(true);
				obj_20_night.SetActive(true);

				building.GetComponent<UISprite>().spriteName = "obj_04_20";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_20_night";
				building.transform.localPosition = new Vector3(184,93,0);
				building_night.transform.localPosition = new Vector3(184,93,0);
				cactus.transform.localPosition = new Vector3(-172.7f,116f,0f);
				cactus_night.transform.localPosition = new Vector3(-172.7f,116f,0f);
			break;
				
			case 22:
				Char_Off();
				characters[21].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_22";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_22_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_22";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_22_night";

				cactus.transform.localPosition = new Vector3(-186.7f,150f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,150f,0f);

				building.transform.localPosition = new Vector3(160,140,0);
				building_night.transform.localPosition = new Vector3(160,140,0);
			break;
				
			case 23:
				Char_Off();
				characters[22].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_23";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_23_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_23";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_23_night";

				cactus.transform.localPosition = new Vector3(-169f,106f,0f);
				cactus_night.transform.localPosition = new Vector3(-169f,106f,0f);

				building.transform.localPosition = new Vector3(160f,110f,0f);
				building_night.transform.localPosition = new Vector3(160f,110f,0f);
			break;
				
			case 24:
				Char_Off();
				characters[23].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_24";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_24_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_24";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_24_night";

				cactus.transform.localPosition = new Vector3(-178f,116f,0f);
				cactus_night.transform.localPosition = new Vector3(-178f,116f,0f);

				building.transform.localPosition = new Vector3(160f,97f,0f);
				building_night.transform.localPosition = new Vector3(160f,97f,0f);
			break;
				
			case 25:
				Char_Off();
				characters[24].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_25";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_25_night";

				// Same as ids 18 and 21, with obj_25 and its night copy standing in for the cactus
				// pair.
				cactus.SetActive(false);
				cactus_night.SetActive(false);
				obj_25.SetActive(true);
				obj_25_night.SetActive(true);

				building.GetComponent<UISprite>().spriteName = "obj_04_25";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_25_night";

				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-186.7f,115f,0f);

				building.transform.localPosition = new Vector3(160f,97f,0f);
				building_night.transform.localPosition = new Vector3(160f,97f,0f);
			break;
					
			case 26:
				Char_Off();

				// Id 26 reuses the id 1 sprites at its own positions, and later in this method its
				// decorations are scaled to 0.8.
				characters[25].SetActive(true);

				// Ids 26, 27 and 28 each give the warning container its own position, here (-50,
				// 148).
				characterWarning.transform.localPosition = new Vector2(-50f,148);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_01";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_01_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_01";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_01_night";
				cactus.transform.localPosition = new Vector3(-186.7f,95,0);
				cactus_night.transform.localPosition = new Vector3(-186.7f,95,0);
				building.transform.localPosition = new Vector3(180f,85f,0f);
				building_night.transform.localPosition = new Vector3(180f,85f,0f);
			break;

			case 27:
				Char_Off();

				characters[26].SetActive(true);
				
				characterWarning.transform.localPosition = new Vector2(-60f,178);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_27";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_27_night";
				
				building.GetComponent<UISprite>().spriteName = "obj_04_27";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_27_night";

				cactus.transform.localPosition = new Vector3(-161f,110,0);
				cactus_night.transform.localPosition = new Vector3(-161f,110,0);
				building.transform.localPosition = new Vector3(160f,97f,0f);
				building_night.transform.localPosition = new Vector3(160f,97f,0f);
			break;

			case 28:
				Char_Off();

				characters[27].SetActive(true);

				characterWarning.transform.localPosition = new Vector2(-64f,200);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_28";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_28_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_28";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_28_night";

				cactus.transform.localPosition = new Vector3(-180f,115f,0f);
				cactus_night.transform.localPosition = new Vector3(-180f,115f,0f);
				building.transform.localPosition = new Vector3(200f,97f,0f);
				building_night.transform.localPosition = new Vector3(200f,97f,0f);
			break;

			case 29:
				Char_Off();

				characters[28].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_29";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_29_night";
				// Id 29 reuses the "obj_04_03" building sprite of id 4, and id 30 reuses
				// "obj_04_09" from id 10, both at their own positions.
				building.GetComponent<UISprite>().spriteName = "obj_04_03";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_03_night";

				cactus.transform.localPosition = new Vector3(-205f,115,0);
				cactus_night.transform.localPosition = new Vector3(-205f,115,0);
				building.transform.localPosition = new Vector3(160f,110f,0f);
				building_night.transform.localPosition = new Vector3(160f,110f,0f);
			break;

			case 30:
				Char_Off();
				characters[29].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_30";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_30_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_09";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_09_night";

				cactus.transform.localPosition = new Vector3(-205,115,0);
				cactus_night.transform.localPosition = new Vector3(-205,115,0);
				building.transform.localPosition = new Vector3(170,110,0);
				building_night.transform.localPosition = new Vector3(170,110,0);
			break;

			case 31: 
				Char_Off();
				characters[30].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_31";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_31_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_31";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_31_night";

				cactus.transform.localPosition = new Vector3(-205,115,0);
				cactus_night.transform.localPosition = new Vector3(-205,115,0);
				building.transform.localPosition = new Vector3(160,110,0);
				building_night.transform.localPosition = new Vector3(160,110,0);
			break;

			case 32:
				Char_Off();
				characters[31].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_32";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_32_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_32";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_32_night";

				cactus.transform.localPosition = new Vector3(-205,115,0);
				cactus_night.transform.localPosition = new Vector3(-205,115,0);
				building.transform.localPosition = new Vector3(166,90,0);
				building_night.transform.localPosition = new Vector3(166,90,0);
			break;

			case 33:
				Char_Off();

				characters[32].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_33";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_33_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_33";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_33_night";
				// Ids 33 and 22 are the two ids whose decorations are animated further down, and
				// id 33's building is also scaled to 0.9.
				cactus.transform.localPosition = new Vector3(-209f,145f,0f);
				cactus_night.transform.localPosition = new Vector3(-209f,145f,0f);
				building.transform.localPosition = new Vector3(180f,194f,0f);
				building_night.transform.localPosition = new Vector3(180f,194f,0f);
			break;
			
			case 34:
				Char_Off();
				characters[33].SetActive(true);

				// Id 34 is above 33, so the atlas step put the cactus on the second atlas. This
				// switches both cactuses back to the first atlas, because they reuse the
				// "obj_03_03" sprites.
				cactus.GetComponent<UISprite>().atlas = deco_list;
				cactus_night.GetComponent<UISprite>().atlas = deco_list;
				cactus.GetComponent<UISprite>().spriteName = "obj_03_03";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_03_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_34";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_34_night";
				cactus.transform.localPosition = new Vector3(-187f,115,0);
				cactus_night.transform.localPosition = new Vector3(-187f,115,0);
				building.transform.localPosition = new Vector3(160f,100f,0);
				building_night.transform.localPosition = new Vector3(160f,100f,0);
			break;
			
			case 35: 
				Char_Off();

				characters[34].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_35";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_35_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_35";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_35_night";
				cactus.transform.localPosition = new Vector3(-187f,115,0);
				cactus_night.transform.localPosition = new Vector3(-187f,115,0);
				building.transform.localPosition = new Vector3(165f,120f,0);
				building_night.transform.localPosition = new Vector3(165f,120f,0);
			break;

			case 36:
				Char_Off();

				characters[35].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_36";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_36_night";

				building.GetComponent<UISprite>().spriteName = "obj_04_36";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_36_night";
				cactus.transform.localPosition = new Vector3(-187f,115,0);
				cactus_night.transform.localPosition = new Vector3(-187f,115,0);
				building.transform.localPosition = new Vector3(176f,87f,0);
				building_night.transform.localPosition = new Vector3(176f,87f,0);
			break;
				
			case 37:
				Char_Off();

				characters[36].SetActive(true);

				// For id 37 the sprite is set on the "cactus" child of cactus2, while Char_Off
				// keeps the normal cactus pair hidden. FindChild returns null if no such child
				// exists, and the GetComponent call would then throw.
				cactus2.transform.FindChild("cactus").GetComponent<UISprite>().spriteName = "obj_03_37";
				cactus2_night.transform.FindChild("cactus").GetComponent<UISprite>().spriteName = "obj_03_37_night";	

				cactus2.transform.localPosition = new Vector3(-198f,44,0);
				cactus2_night.transform.localPosition = new Vector3(-198f,44,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_37";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_37_night";
				building.transform.localPosition = new Vector3(160f,123.5f,0);
				building_night.transform.localPosition = new Vector3(160f,123.5f,0);
			break; 
				
			case 38:
				Char_Off();

				characters[37].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_38";
				cactus_night.GetComponent<UISprite>().spriteName = "obj_03_38_night";	

				// Id 38 takes its cactus from the second atlas and its building from the third, as
				// the atlas step chose.
				cactus.transform.localPosition = new Vector3(-198f,118f,0);
				cactus_night.transform.localPosition = new Vector3(-198f,118f,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_38";
				building_night.GetComponent<UISprite>().spriteName = "obj_04_38_night";
				building.transform.localPosition = new Vector3(196f,150f,0);
				building_night.transform.localPosition = new Vector3(196f,150f,0);
			break; 
	}
	}

		// The Select scene sets only the day objects, so each case updates the cactus and building
		// but not the night copies. Positions mostly match the Game and TimeTrial cases, with a
		// few differences. Id 19's building sits at y 100 instead of 130, id 34's building at y 93
		// instead of 100, and id 37's cactus2 at y 50 instead of 44.
		if(Application.loadedLevelName.Equals("Select")){
			switch(select_num){ 
			// Each case clears via Char_Off, which also switches the night cactus pair. It then
			// turns on the character at index id minus one and sets the day sprite and position.
			case 1:
				Char_Off();
				characters[0].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_01";
				building.GetComponent<UISprite>().spriteName = "obj_04_01";
				building.transform.localPosition = new Vector3(160f,93f,0f);
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;
				
			case 2:
				Char_Off();
				characters[1].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_02";
				building.GetComponent<UISprite>().spriteName = "obj_04_01";
				building.transform.localPosition = new Vector3(160f,93f,0f);
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;

			case 3:
				Char_Off();
				characters[2].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_03";   
				building.GetComponent<UISprite>().spriteName = "obj_04_02";
				building.transform.localPosition = new Vector3(160f,93f,0f);
				cactus.transform.localPosition = new Vector3(-180f,115f,0f);
			break;

			case 4:
				Char_Off();
				characters[3].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_04";   
				building.GetComponent<UISprite>().spriteName = "obj_04_03";
				building.transform.localPosition = new Vector3(160f,110f,0f);
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;
				
			case 5:
				Char_Off();
				characters[4].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_05";   
				building.GetComponent<UISprite>().spriteName = "obj_04_04";
				building.transform.localPosition = new Vector3(160f,115f,0f);
				cactus.transform.localPosition = new Vector3(-184f,115f,0f);
			break;
				
			case 6:
				Char_Off();
				characters[5].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_06";   
				building.GetComponent<UISprite>().spriteName = "obj_04_04";
				building.transform.localPosition = new Vector3(160f,115f,0f);
				cactus.transform.localPosition = new Vector3(-168f,115f,0f);
			break;

			case 7:
				Char_Off();
				characters[6].SetActive(true);

				characterWarning.transform.localPosition = new Vector2(-91.5f,200.6f);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_07";  
				building.GetComponent<UISprite>().spriteName = "obj_04_06";
				building.transform.localPosition = new Vector3(160f,95f,0f);
				cactus.transform.localPosition = new Vector3(-167f,75f,0f);
			break;
				
			case 8:
				Char_Off();
				characters[7].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_08";   
				building.GetComponent<UISprite>().spriteName = "obj_04_07";
				building.transform.localPosition = new Vector3(160f,97f,0f);
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
			break;

			case 9:
				Char_Off();
				characters[8].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_09";   
				building.GetComponent<UISprite>().spriteName = "obj_04_08";
				cactus.transform.localPosition = new Vector3(-171f,115f,0f);
				building.transform.localPosition = new Vector3(160f,82f,0f);
			break;
			
			case 10:
				Char_Off();
				characters[9].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_10";   
				building.GetComponent<UISprite>().spriteName = "obj_04_09";
				cactus.transform.localPosition = new Vector3(-180f,115f,0f);
				building.transform.localPosition = new Vector3(160f,115f,0f);
			break;
				
			case 11:
				Char_Off();
				characters[10].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_11";   
				building.GetComponent<UISprite>().spriteName = "obj_04_10";
				cactus.transform.localPosition = new Vector3(-171f,115f,0f);
				building.transform.localPosition = new Vector3(178f,137f,0f);
			break;
				
			case 12:
				Char_Off();
				characters[11].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_12";   
				building.GetComponent<UISprite>().spriteName = "obj_04_11";
				cactus.transform.localPosition = new Vector3(-174f,117f,0f);
				building.transform.localPosition = new Vector3(160f,114f,0f);
			break;
				
			case 13:
				Char_Off();
				characters[12].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_13";   
				building.GetComponent<UISprite>().spriteName = "obj_04_12";
				cactus.transform.localPosition = new Vector3(-179f,115f,0f);
				building.transform.localPosition = new Vector3(160f,75f,0f);
			break;
				
			case 14:
				Char_Off();
				characters[13].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_14";   
				building.GetComponent<UISprite>().spriteName = "obj_04_13";
				cactus.transform.localPosition = new Vector3(-185f,105f,0f);
				building.transform.localPosition = new Vector3(160,95,0f);
			break;
				
			case 15:
				Char_Off();
				characters[14].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_15";   
				building.GetComponent<UISprite>().spriteName = "obj_04_14";
				cactus.transform.localPosition = new Vector3(-171f,91f,0f);
				building.transform.localPosition = new Vector3(160f,150f,0f);
			break;
				
			case 16:
				Char_Off();
				characters[15].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_16_1";   
				building.GetComponent<UISprite>().spriteName = "obj_04_15";
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				building.transform.localPosition = new Vector3(160f,100f,0f);
			break;
				
			case 17:
				Char_Off();
				characters[16].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_16";   
				building.GetComponent<UISprite>().spriteName = "obj_04_16";
				cactus.transform.localPosition = new Vector3(-186.7f,137f,0f);
				building.transform.localPosition = new Vector3(280f,115f,0f);
			break;
				
			case 18:
				Char_Off();
				characters[17].SetActive(true);
				// Here obj_17 is turned on while the day cactus keeps the sprite "obj_03_17" and
				// is placed at y 100.
				obj_17.SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_17";   
				building.GetComponent<UISprite>().spriteName = "obj_04_17";
				cactus.transform.localPosition = new Vector3(-184.7f,100f,0f);
				building.transform.localPosition = new Vector3(215f,150f,0f);
			break;
				
			case 19:
				Char_Off();
				characters[18].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_18";   
				building.GetComponent<UISprite>().spriteName = "obj_04_18";
				cactus.transform.localPosition = new Vector3(-186.7f,122f,0f);
				building.transform.localPosition = new Vector3(185,100,0);
			break;
				
			case 20:
				Char_Off();
				characters[19].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_19";   
				building.GetComponent<UISprite>().spriteName = "obj_04_19";
				cactus.transform.localPosition = new Vector3(-186.7f,115f,0f);
				building.transform.localPosition = new Vector3(160f,102f,0f);
			break;
				
			case 21:
				Char_Off();
				characters[20].SetActive(true);
				// Only the day cactus is hidden and obj_20 shown; no cactus sprite or position is
				// set for this id in Select.
				cactus.SetActive(false);
				obj_20.SetActive(true);
				building.GetComponent<UISprite>().spriteName = "obj_04_20";
				building.transform.localPosition = new Vector3(184,93,0);
			break;
				
			case 22:
				Char_Off();
				characters[21].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_22";   
				building.GetComponent<UISprite>().spriteName = "obj_04_22";
				cactus.transform.localPosition = new Vector3(-186.7f,150f,0f);
				building.transform.localPosition = new Vector3(160,140,0);
			break;
				
			case 23:
				Char_Off();
				characters[22].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_23";   
				building.GetComponent<UISprite>().spriteName = "obj_04_23";
				cactus.transform.localPosition = new Vector3(-169f,106f,0f);
				building.transform.localPosition = new Vector3(160f,110f,0f);
			break;
				
			case 24:
				Char_Off();
				characters[23].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_24";   
				building.GetComponent<UISprite>().spriteName = "obj_04_24";
				cactus.transform.localPosition = new Vector3(-178f,116f,0f);
				building.transform.localPosition = new Vector3(160f,97f,0f);
			break;
				
			case 25:
				Char_Off();
				characters[24].SetActive(true);
				// Same pattern as id 21, with obj_25 shown in place of the day cactus.
				cactus.SetActive(false);
				obj_25.SetActive(true);
				building.GetComponent<UISprite>().spriteName = "obj_04_25";
				building.transform.localPosition = new Vector3(160f,97f,0f);
			break;
					
			case 26:
				Char_Off();

				characters[25].SetActive(true);

				characterWarning.transform.localPosition = new Vector2(-50f,148);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_01";
				building.GetComponent<UISprite>().spriteName = "obj_04_01";

				cactus.transform.localPosition = new Vector3(-186.7f,95,0);
				building.transform.localPosition = new Vector3(180f,85f,0f);
			break;

			case 27:
				Char_Off();

				characters[26].SetActive(true);
				
				characterWarning.transform.localPosition = new Vector2(-60f,178);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_27";
				building.GetComponent<UISprite>().spriteName = "obj_04_27";

				cactus.transform.localPosition = new Vector3(-161f,110,0);
				building.transform.localPosition = new Vector3(160f,97f,0f);
			break;

			case 28:
				Char_Off();

				characters[27].SetActive(true);

				characterWarning.transform.localPosition = new Vector2(-64f,200);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_28";
				building.GetComponent<UISprite>().spriteName = "obj_04_28";

				cactus.transform.localPosition = new Vector3(-180f,115f,0f);
				building.transform.localPosition = new Vector3(200f,97f,0f);
			break;

			case 29:
				Char_Off();

				characters[28].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_29";   
				cactus.transform.localPosition = new Vector3(-205f,115,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_03";
				building.transform.localPosition = new Vector3(160f,110f,0f);
			break;

			case 30:
				Char_Off();
				characters[29].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_30";   
				cactus.transform.localPosition = new Vector3(-205f,115,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_09";
				building.transform.localPosition = new Vector3(170,110,0);
			break;

			case 31: 
				Char_Off();
				characters[30].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_31";   
				cactus.transform.localPosition = new Vector3(-205f,115,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_31";
				building.transform.localPosition = new Vector3(160,110,0);
			break;

			case 32:
				Char_Off();
				characters[31].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_32";   
				cactus.transform.localPosition = new Vector3(-205f,115,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_32";
				building.transform.localPosition = new Vector3(166,90,0);
			break;

			case 33:
				Char_Off();

				characters[32].SetActive(true);
				cactus.GetComponent<UISprite>().spriteName = "obj_03_33";   
				cactus.transform.localPosition = new Vector3(-209f,145f,0f);
				building.GetComponent<UISprite>().spriteName = "obj_04_33";
				building.transform.localPosition = new Vector3(180f,194f,0f);
			break;
			
			case 34:
				Char_Off();
				characters[33].SetActive(true);

				// Id 34 reuses the "obj_03_03" cactus from the first atlas, so the atlas chosen
				// for ids above 33 is swapped back on the day cactus before the sprite is named.
				cactus.GetComponent<UISprite>().atlas = deco_list;
				cactus.GetComponent<UISprite>().spriteName = "obj_03_03";   
				cactus.transform.localPosition = new Vector3(-187f,115,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_34";
				building.transform.localPosition = new Vector3(160f,93f,0);
			break;
			
			case 35: 
				Char_Off();

				characters[34].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_35";   
				cactus.transform.localPosition = new Vector3(-187f,113,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_35";
				building.transform.localPosition = new Vector3(165f,120f,0);
			break;

			case 36:
				Char_Off();

				characters[35].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_36";   
				cactus.transform.localPosition = new Vector3(-187f,115,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_36";
				building.transform.localPosition = new Vector3(176f,87f,0);
			break;
				
			case 37:
				Char_Off();

				characters[36].SetActive(true);
 
				// Only the day cactus2 child gets the id 37 sprite here, placed slightly higher
				// than in the Game scenes.
				cactus2.transform.FindChild("cactus").GetComponent<UISprite>().spriteName = "obj_03_37";   
				cactus2.transform.localPosition = new Vector3(-198f,50,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_37";
				building.transform.localPosition = new Vector3(160f,123.5f,0);
			break; 
				
			case 38:
				Char_Off();

				characters[37].SetActive(true);

				cactus.GetComponent<UISprite>().spriteName = "obj_03_38";   
				cactus.transform.localPosition = new Vector3(-198f,118f,0);
				building.GetComponent<UISprite>().spriteName = "obj_04_38";
				building.transform.localPosition = new Vector3(196f,150f,0);
			break; 
			}
		}

		// Runs after every sprite name is set so each widget is sized to its new sprite; it also
		// runs on objects that are currently hidden.
		cactus.GetComponent<UISprite>().MakePixelPerfect(); 
		cactus_night.GetComponent<UISprite>().MakePixelPerfect(); 
		building.GetComponent<UISprite>().MakePixelPerfect(); 
		building_night.GetComponent<UISprite>().MakePixelPerfect(); 
	
		// These scale overrides check select_num. For example,
		// 26 gives 0.8 × 0.8. The Select scene has no night copies to scale.
		if(Application.loadedLevelName.Equals("Game")){
			// Vector3's two-argument constructor sets z to 0, so these scales have a z of 0.
			// TimeTrial matches neither branch, so its decorations keep their existing scale.
			if(select_num == 26){
				building.transform.localScale = new Vector3(0.8f,0.8f);
				building_night.transform.localScale = new Vector3(0.8f,0.8f);
				cactus.transform.localScale = new Vector3(0.8f,0.8f);
				cactus_night.transform.localScale = new Vector3(0.8f,0.8f);			
			}
		}else if(Application.loadedLevelName.Equals("Select")){
			if(select_num == 26){
				building.transform.localScale = new Vector3(0.8f,0.8f);
				cactus.transform.localScale = new Vector3(0.8f,0.8f);
			}
		}

		// Id 33 scales only the building pair to 0.9; its cactus keeps its scale.
		if(Application.loadedLevelName.Equals("Game")){
			if(select_num == 33){
				building.transform.localScale = new Vector3(0.9f,0.9f);
				building_night.transform.localScale = new Vector3(0.9f,0.9f);
			}
		}else if(Application.loadedLevelName.Equals("Select")){
			if(select_num == 33){
				building.transform.localScale = new Vector3(0.9f,0.9f);
			}
		}

		
		// For ids 22 and 33 the four Animators are switched on and each gets either the "catcus"
		// or the "building" trigger, followed by "Fly". Every other id disables the four
		// Animators, so the decorations stay at the positions set above. The cactus sprite name is
		// logged to the console first.
		if(select_num == 33 || select_num == 22){
			Debug.Log(cactus.GetComponent<UISprite>().spriteName);
			anim = cactus.GetComponent<Animator>();
			anim.enabled = true;
			anim.SetTrigger("catcus");
			anim.SetTrigger("Fly");

			// The night copies get the same triggers as the day ones, so both sets start their
			// animations together.
			anim = cactus_night.GetComponent<Animator>();
			anim.enabled = true;
			anim.SetTrigger("catcus");
			anim.SetTrigger("Fly");

			anim = building.GetComponent<Animator>();
			anim.enabled = true;
			anim.SetTrigger("building");
			anim.SetTrigger("Fly");

			anim = building_night.GetComponent<Animator>();
			anim.enabled = true;
			anim.SetTrigger("building");
			anim.SetTrigger("Fly");
		}else{
			anim = cactus.GetComponent<Animator>();
			anim.enabled = false;
			anim = cactus_night.GetComponent<Animator>();
			anim.enabled = false;
			anim = building.GetComponent<Animator>();
			anim.enabled = false;
			anim = building_night.GetComponent<Animator>();
			anim.enabled = false;
		}

		// GameObject.Find only returns active objects with that exact name and gives null
		// otherwise, so both arm objects must be active in the scene when this runs.
		GameObject arm1 = GameObject.Find("arm1_object");
		GameObject arm2 = GameObject.Find("arm2_object");

		// Sets the "start" bool on both arms at the end of every Char_Setting call, whatever id
		// was chosen.
		arm1.GetComponent<Animator>().SetBool("start",true);
		arm2.GetComponent<Animator>().SetBool("start",true);

	}

	public void Char_Off(){
		for(int i=0;i<characters.Length;i++){
			// Every slot is deactivated here, so only the character a case turns on afterwards
			// stays visible.
			characters[i].SetActive(false);
		}
		cactus.SetActive(false);
		// Turning the cactus off and straight back on makes Unity run its disable and enable
		// callbacks within this call.
		cactus.SetActive(true);

		if(select_num != 18 || select_num !=21 || select_num != 25){
			obj_17.SetActive(false);
			obj_20.SetActive(false);
			obj_25.SetActive(false);
		}
		// Repeats the id 37 swap done near the top of Char_Setting, so each case starts with the
		// matching cactus pair active.
		if(select_num == 37){
			cactus.SetActive(false);
			cactus_night.SetActive(false);
			cactus2.SetActive(true);
			cactus2_night.SetActive(true);
		}else{
			cactus2.SetActive(false);
			cactus2_night.SetActive(false);
			cactus.SetActive(true);
			cactus_night.SetActive(true);
		}
	}

	/// <summary>
	/// Shows the warning container and one mark: 'a' forces angry on and happy off, and 'h' shows
	/// happy only while angry is not active. Angry therefore takes precedence until
	/// _DisplayEffectCharacter clears both, and any other char only shows the container. For
	/// example, 'h' then 'a' ends with only angry visible, and 'a' then 'h' still shows only angry.
	/// </summary>
	public void DisplayEffectCharacter(char cmd){

		// FindChild looks up a direct child by name; both "happy" and "angry" must exist under
		// characterWarning or the gameObject access throws.
		GameObject happyObj = characterWarning.transform.FindChild("happy").gameObject;
		GameObject angryObj = characterWarning.transform.FindChild("angry").gameObject;

		characterWarning.SetActive(true);
		if(cmd == 'a'){
			if(happyObj.activeSelf){
				happyObj.SetActive(false);
			}
			angryObj.SetActive(true);

		}else if(cmd == 'h'){
			if(!angryObj.activeSelf){
				happyObj.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Clears both marks and hides the container, returning to the state in which 'h' can show
	/// happy again.
	/// </summary>
	public void _DisplayEffectCharacter(){

		GameObject happyObj = characterWarning.transform.FindChild("happy").gameObject;
		GameObject angryObj = characterWarning.transform.FindChild("angry").gameObject;
	
		// Both children are hidden before the parent, so the next DisplayEffectCharacter call
		// starts with neither mark active.
		happyObj.SetActive(false);
		angryObj.SetActive(false);

		characterWarning.SetActive(false);
	}
}
