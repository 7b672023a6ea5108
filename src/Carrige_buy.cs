/*
 * Builds and runs a horizontal picker of 37 riding items. Awake clones each prefab under this
 * object, Start fills the labels and reselects the stored choice, and Button_on handles taps. The
 * choice is kept in TempstaticMemory.carriage_num and in the PlayerPrefs key carriage_num, and
 * ownership comes from the keys c_N. Each tap clears every check, marks the tapped item, saves it,
 * refreshes the sprite through Carrige_Setting and reapplies price visibility. Unity calls Awake
 * before OnEnable, so the clones exist before OnEnable looks them up by name.
 */
using UnityEngine;
using System;
public class Carrige_buy : MonoBehaviour {
	
	public UISprite carriage_sprite;
	/// <summary>
	/// Prefabs for items 0 to 36. Each name must be "Item N", because the clones copy it and later
	/// code both finds children by that name and parses N from it.
	/// </summary>
	public GameObject[] carriage_button = new GameObject[37];		
	public GameObject character_object;
	public GameObject language_setting_object;
	public GameObject bellator_icon;
	public GameObject cross_icon;

	void OnEnable() {		
		Carriage_Select_Check();	
		Carriage_Check_On();
	}

	void Awake () {		

		float buttonXLocationStandard = 0f;

		// Each clone sits 150 units to the right of the previous one, so item 36 lands at x = 5400
		// in local space.
		for(int i=0; i<37; i++){
			GameObject temp_CM =Instantiate(carriage_button[i].gameObject,new Vector3(0,0,0),Quaternion.identity) as GameObject;
			temp_CM.name = carriage_button[i].name;				
			temp_CM.transform.parent = transform; 
			temp_CM.transform.localPosition = new Vector3(buttonXLocationStandard,0,0);
			temp_CM.transform.localScale= new Vector3(1.1f,1.1f,1f);
			// Removing the handler before adding it keeps a single Button_on subscription on each
			// clone's listener.
			UIEventListener.Get(temp_CM).onClick -= Button_on;
			UIEventListener.Get(temp_CM).onClick += Button_on;
			buttonXLocationStandard+=150f;	
		}
	}
	void Start () {		

		language_Setting language_scr = language_setting_object.GetComponent<language_Setting>();		
		// The loop starts at 1, so item 0 keeps its prefab label. For "Item 12", the second
		// space-separated token gives 12 for getRidingName.
		for(int i=1; i<37 ; i++){
			string button_name = carriage_button[i].name;
			UILabel button_label = gameObject.transform.FindChild(button_name).transform.FindChild("label").GetComponent<UILabel>();
			button_label.text = language_scr.getRidingName(short.Parse(carriage_button[i].name.Split(' ')[1]));
		}

		// A missing carriage_num key reads as 0, which selects "Item 0".
		Button_on(gameObject.transform.FindChild("Item " + PlayerPrefs.GetInt("carriage_num")).gameObject);
		Carriage_Select_Check();
	}

	public void Button_on(GameObject go){


		TempstaticMemory.c_random = false;
	
		if(go.name.Equals("Item 0")){
			TempstaticMemory.carriage_num = 0;					//라이딩 번호 넘기기
			// Item 0 stands for no fixed riding: it only raises c_random, which the first
			// statement lowers for every other item.
			TempstaticMemory.c_random = true;
			Initialize();								//모든 체크 표시 끄기
			go.transform.FindChild("check").gameObject.SetActive(true);		//선택된 라이딩 체크 표시
			go.transform.FindChild("label").gameObject.SetActive(true);

		}else{
			// Strips the prefix, so "Item 7" gives 7.
			int num = int.Parse(go.name.Replace("Item ",string.Empty));
			TempstaticMemory.carriage_num = num;	
			Initialize();								//모든 체크 표시 끄기	
			go.transform.FindChild("Price").gameObject.SetActive(false);	//가격표시 감추기
			go.transform.FindChild("check").gameObject.SetActive(true);		//선택된 라이딩 체크 표시
			go.transform.FindChild("label").gameObject.SetActive(true);
		}			
		PlayerPrefs.SetInt("carriage_num" , TempstaticMemory.carriage_num);		
		carriage_sprite.MakePixelPerfect();						//카라이지 가로세로길이 조정
		carriage_sprite.gameObject.GetComponent<Carrige_Setting>().Carriage_Setting();	//선택된 라이딩 따라 바꾸기		

		character_object.GetComponent<Rigidbody>().useGravity = false;					//캐릭터 상하 움직임 조정		
		// Runs after the selection, so the price visibility of items 1 to 36, the selected one
		// included, ends up following their c_N flags.
		Carriage_Check_On();											//구매된 라이딩일 경우 가격표시 없애기
	}

	/// <summary>
	/// Only turns marks on and never clears other items' checks; Button_on clears them first
	/// through Initialize.
	/// </summary>
	public void Carriage_Select_Check(){
		string carriageName = "Item " + PlayerPrefs.GetInt("carriage_num");
		gameObject.transform.FindChild(carriageName.ToString()).transform.FindChild("check").gameObject.SetActive(true);		//선택된 라이딩 체크 표시
		gameObject.transform.FindChild(carriageName.ToString()).transform.FindChild("label").gameObject.SetActive(true);
		this.gameObject.GetComponent<UICenterOnChild>().CenterOn(gameObject.transform.FindChild(carriageName).transform); 
	}
		
		
	public void Purchased(GameObject go){	//구매되었을 시
		go.transform.FindChild("Price").gameObject.SetActive(false);		//가격표시 사라짐
		go.transform.FindChild("UISprite").GetComponent<UISprite>().color = new Color(255f,255f,255f,255f);	//그림 선명하게
	}

	public void Carriage_Check_On(){

		for(int i=1; i<37; i++){

			// A missing c_N key reads as 0, so that item counts as unbought and shows its price.
			if(PlayerPrefs.GetInt("c_"+ carriage_button[i].name.Split(' ')[1],0) ==1){						//체크되다

				string button_name = carriage_button[i].name;
				
				gameObject.transform.FindChild(button_name).transform.FindChild("Price").gameObject.SetActive(false);		//가격표시 사라짐

				gameObject.transform.FindChild(button_name).transform.FindChild("UISprite").GetComponent<UISprite>().color = new Color(255f,255f,255f,255f);	//그림 선명하게

			}else{																		//미체크

				string button_name = carriage_button[i].name;
				
				gameObject.transform.FindChild(button_name).transform.FindChild("Price").gameObject.SetActive(true);		//가격표시 보이기

			}
		}
	}
	/// <summary>
	/// Covers item 0 too, unlike the purchase loop, and ends by reapplying price visibility from
	/// the c_N flags.
	/// </summary>
	public void Initialize(){								//모든 체크 표시 끄기 
		for(int i=0; i<37; i++){
			string button_name = carriage_button[i].name;
			gameObject.transform.FindChild(button_name).transform.FindChild("check").gameObject.SetActive(false);		
		}
		Carriage_Check_On();		//구매된 라이딩일 경우 가격표시 없애기
	}
}
