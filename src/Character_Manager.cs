/*
 * Marks owned characters in a scrollable list, checks and centers the current one, and shows one
 * of two icons for characters 27 and 28. Ownership comes from the PlayerPrefs keys m_N and the
 * selection from TempstaticMemory.character_num, and both are reapplied each time the object is
 * enabled.
 */
using UnityEngine;

public class Character_Manager : MonoBehaviour {	
	public GameObject bellator_icon;
	public GameObject cross_icon;
	public GameObject language_setting_object;


	void OnEnable () {		
		Character_Check_On();
		Character_Select_Check();
	}

	void Start () {

		language_Setting language_scr = language_setting_object.GetComponent<language_Setting>();		
		for(int i=1; i<TempstaticMemory.MaxItemCount; i++){
			transform.FindChild("Item " + i.ToString()).FindChild("label").GetComponent<UILabel>().text = language_scr.getCharacterName(i);
		}
	}

	public void Character_Select_Check(){
		cross_icon.SetActive(false);
		bellator_icon.SetActive(false);

		string characterName = "Item " + TempstaticMemory.character_num;

		// Both icons were hidden just above, so at most one shows: the cross for 28, the bellator
		// for 27.
		if(TempstaticMemory.character_num == 28){
			cross_icon.SetActive(true);
		}
		if(TempstaticMemory.character_num == 27){
			bellator_icon.SetActive(true);
		}

		gameObject.transform.FindChild(characterName.ToString()).transform.FindChild("check").gameObject.SetActive(true);		//선택된 캐릭터 체크 표시
		this.gameObject.GetComponent<UICenterOnChild>().CenterOn(gameObject.transform.FindChild(characterName).transform); 
	}

	public void Character_Check_On(){

		for(int i=1; i<TempstaticMemory.MaxItemCount; i++){
			// Only hides the prices of owned items; an unowned item's price visibility is left as
			// it was.
			if(PlayerPrefs.GetInt("m_"+ i.ToString(),0) ==1){						//체크되다

				string character_check = "Item " + i.ToString();
				gameObject.transform.FindChild(character_check).transform.FindChild("Price").gameObject.SetActive(false);		//가격표시 사라짐

				gameObject.transform.FindChild(character_check).transform.FindChild("UISprite").GetComponent<UISprite>().color = new Color(255f,255f,255f,255f);	//그림 선명하게
			}
		}
	}
}
