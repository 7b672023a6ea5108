/*
 * Sets up the scene around the chosen carriage and runs the red flashing effect on its rider
 * sprite. Start reads the owned-item flags from PlayerPrefs into c_list and writes the count to a
 * label. It then calls Carriage_Setting, which picks select_num from TempstaticMemory as an
 * explicit pick, a random owned id or the stored choice, and passes it to the BGM,
 * character-position and AddForce components. Carriage_Setting restyles the rider, mountain, sky,
 * stand and cloud sprites. It uses a full switch in the Game and TimeTrial scenes and a day-only
 * switch in Select, then applies shared scaling and depth rules. The two angleHorse overloads
 * share duringTime with the _angleHorse coroutine: a value of 0 means no flashing is running, and
 * any other value is the target the coroutine's counter runs up to.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Expects to sit on a GameObject that has a UISprite, which is the rider sprite that gets renamed,
/// moved and tinted. It also needs a child named sub_sprite with a UISprite and an Animator. Every
/// Inspector reference below is dereferenced directly, so an unassigned one throws when the code
/// reaches it.
/// </summary>
public class Carrige_Setting : MonoBehaviour {
	
	/// <summary>
	/// Day mountain sprite, with its night counterpart below. Carriage_Setting renames and moves
	/// both, then scales each to 1.7 after making it pixel-perfect. Both have a child named bubble
	/// that is switched off on every call and switched on only for id 36.
	/// </summary>
	public GameObject mt;
	public GameObject mt_night;

	/// <summary>
	/// Day and night sky sprites. sky has a child named sun that is shown only for id 21.
	/// sky_night's parent also holds the night clouds cloud1 to cloud3 and a child named sky, and
	/// the code finds all of these by name.
	/// </summary>
	public GameObject sky;
	public GameObject sky_night;
	/// <summary>
	/// star is turned off on every call and turned on only for id 33. star_night is turned on in
	/// Game and TimeTrial, except that id 33 switches it off again in favour of star.
	/// </summary>
	public GameObject star;
	public GameObject star_night;
	/// <summary>
	/// Holds three entries. Every loop in the class runs over indexes 0 to 2, so any unassigned
	/// slot throws a NullReferenceException.
	/// </summary>
	public GameObject[] cloud = new GameObject[3];
	
	/// <summary>
	/// Sprite under the rider. Most ids use carriage_01 at (0,67); ids 17 and 23 use carriage_02 at
	/// lower positions.
	/// </summary>
	public GameObject stand;
	/// <summary>
	/// Must carry a UILabel; LabelSetting writes the owned count into it.
	/// </summary>
	public GameObject carriage_count_label;
	/// <summary>
	/// Its Character_Position_Setting component receives select_num in every scene.
	/// </summary>
	public GameObject character_position_setting_object;
	/// <summary>
	/// Its GameStart_BGM component is only looked up in the Game and TimeTrial scenes.
	/// </summary>
	public GameObject sound_setting_object;

	/// <summary>
	/// Boxed int ids of owned items, in ascending order, filled once in Start. The random branch of
	/// Carriage_Setting reads from it, so Have_item_check must run before the first
	/// Carriage_Setting call.
	/// </summary>
	private ArrayList c_list;
	/// <summary>
	/// Its AddForce component is only looked up in the Game and TimeTrial scenes.
	/// </summary>
	public GameObject addforce_object;

	/// <summary>
	/// Hidden on every Carriage_Setting call unless the id is 17; case 17 in both switches shows
	/// it.
	/// </summary>
	public GameObject rain_object;
	/// <summary>
	/// Id of the carriage in use, set in Carriage_Setting. _angleHorse also reads it to drive the
	/// sub_sprite Animator for id 33.
	/// </summary>
	private int select_num;

	
	/// <summary>
	/// Counter that _angleHorse resets to 0 on entry and advances by one frame delta per blink.
	/// </summary>
	private float time;
	/// <summary>
	/// Target for the _angleHorse loop. A value of 0 means no loop is running; both angleHorse
	/// overloads test for that to decide between starting a coroutine and extending the current
	/// one.
	/// </summary>
	private float duringTime;
	/// <summary>
	/// Amount that angleHorse(bool) adds or removes per call, compared against the same counter as
	/// the 0.15 and 0.4 used by the parameterless angleHorse.
	/// </summary>
	private const float maxDuringTime = 100;

	/// <summary>
	/// Shown for as long as _angleHorse runs and hidden when the coroutine finishes.
	/// </summary>
	public GameObject Warning;


	/// <summary>
	/// Runs once, and the order of steps matters. The flags are corrected first, c_list is built
	/// from them second, and the carriage is chosen third from c_list and TempstaticMemory.
	/// </summary>
	void Start () {
		c_list = new ArrayList ();
		star.SetActive (false);
		//유물 보정 - [관리자가 유물을 임의로 변경함]
		if (PlayerPrefs.GetInt ("c_1") == 0  || PlayerPrefs.GetInt ("c_28") == 0) {
			// GetInt returns 0 for a missing key, so on a fresh profile this branch runs. Traced:
			// c_1=0 and c_28=1 gives c_1=1 and c_28=0; c_1=1 and c_28=0 gives the same values
			// again; only c_1=1 with c_28=1 leaves both untouched.
			PlayerPrefs.SetInt ("c_1",1);
			PlayerPrefs.SetInt("c_28",0);
		}

		// Because of the correction above, c_list holds at least id 1 whenever
		// TempstaticMemory.MaxItemCount is above 1.
		Have_item_check ();
		Carriage_Setting ();
		// Forwards the final id to AddForce. The branch has to come after Carriage_Setting,
		// because select_num is only set there.
		if(Application.loadedLevelName.Equals("Game") || Application.loadedLevelName.Equals("TimeTrial"))
		{
			addforce_object.GetComponent<AddForce>().carriage_value = select_num;
		}
	}

	/// <summary>
	/// Checks ids 1 to MaxItemCount-1 and never checks id 0, which fits Carriage_Setting treating 0
	/// as "no explicit pick". Each call appends without clearing, so it is meant to run once per
	/// component.
	/// </summary>
	void Have_item_check() // 보유유물 확인.
	{
		for (int i = 1; i < TempstaticMemory.MaxItemCount; i++)
		{
			// Only a stored value of exactly 1 counts as owned; 0 or any other number is skipped.
			if (PlayerPrefs.GetInt("c_"+i)==1)
			{
				c_list.Add(i);
			}
		}
		// Refreshes the label right after the list is built, so the count shown matches c_list.
		LabelSetting ();
	}

	void LabelSetting() // 가진 유물 개수
	{
		// The denominator is the fixed text 38 and does not depend on MaxItemCount. For example, 5
		// owned items display as "5 / 38".
		carriage_count_label.GetComponent<UILabel>().text = System.Convert.ToString(c_list.Count)+" / 38";
	}

	/// <summary>
	/// Public, so it can run again after Start. Its reset block hides sub_sprite, the sun, both
	/// bubbles and the rain, and restores sky_night and the night clouds. Other changes carry over
	/// between calls: mtchild under mt_night, the sky child of sky_night's parent, the rider's
	/// position and scale, and any sprite a branch leaves unset.
	/// </summary>
	public void Carriage_Setting() // 유물 설정
	{
		// Picks the id by priority. A nonzero temp_carriage_num wins. Otherwise c_random selects a
		// random owned id. Otherwise the stored carriage_num is used.
		if (TempstaticMemory.temp_carriage_num != 0) {
			//카드 선택창에서 준비버튼 누르면 입력받은 것으로 바꾼다.
			int id = TempstaticMemory.temp_carriage_num;
			// The chosen id is also copied to random_carriage_num, so an explicit pick is recorded
			// the same way as a random one.
			select_num = id;
			TempstaticMemory.random_carriage_num = id;
		} else if(TempstaticMemory.c_random == true)
		{
			// The int overload of Random.Range excludes its upper bound. With five owned items the
			// index is 0 to 4, and the id is whatever c_list holds at that index, for example 1,
			// 3, 7, 12 or 28.
			int c_list_random_num = Random.Range(0, c_list.Count);
			int id = (int)c_list[c_list_random_num];
			select_num = id;
			TempstaticMemory.random_carriage_num = id;
		}
		else if(TempstaticMemory.c_random == false)
		{
			// Writing 0 here marks that the stored choice was used instead of a random or explicit
			// pick.
			TempstaticMemory.random_carriage_num = 0;
			select_num = TempstaticMemory.carriage_num;
		}

		// Clears star before the switches, because only case 33 turns it back on.
		star.SetActive(false); 

		// Scene-specific hookup. TimeTrial has no case of its own and falls through to the Game
		// handling.
		switch(Application.loadedLevelName)
		{
			case "Game" :
			case "TimeTrial":
				star_night.SetActive(true); //for showing star
				// sound_check receives the id, so the BGM is chosen per carriage.
				sound_setting_object.GetComponent<GameStart_BGM>().sound_check(select_num); // sound_setting
				break;
		}

		// Called in every scene, before any sprite changes.
		character_position_setting_object.GetComponent<Character_Position_Setting> ().character_position_setting (select_num); // character_position_setting
	

		// Start of the reset block. Each element that a single id turns on is switched off here,
		// so a previous call's extras do not remain visible.
		GameObject sub_sprite = this.gameObject.transform.FindChild ("sub_sprite").gameObject;
		
		sub_sprite.SetActive (false);
		
		sky.transform.FindChild ("sun").gameObject.SetActive (false);
		mt_night.transform.FindChild ("bubble").gameObject.SetActive (false);
		// sky01_2 is the night sky's default. Only cases 27 and 36 replace it; several other cases
		// assign sky01_2 again.
		sky_night.GetComponent<UISprite> ().spriteName = "sky01_2";
		mt.transform.FindChild ("bubble").gameObject.SetActive (false);

		//=========================================[carriage_sprite, 하늘, 구름, 다리]
		GameObject subtemp = this.gameObject.transform.FindChild ("sub_sprite").gameObject;
		subtemp.SetActive (false);
		if (select_num!=17)
		{
			rain_object.SetActive(false);
		}

		// Night clouds are looked up by name (cloud1, cloud2, cloud3) under sky_night's parent, so
		// renaming those children throws here. All three are reset to cloud01_2 on every call. In
		// the Game/TimeTrial switch, only cases 33 and 36 change them.
		UISprite[] sky_night_cloud = new UISprite[3];
		for (int i =0;i<3;i++)
		{
			sky_night_cloud[i]=sky_night.transform.parent.FindChild("cloud"+(i+1)).GetComponent<UISprite>();;
			sky_night_cloud[i].spriteName = "cloud01_2";

		}
		// Full setup for the play scenes. Each case sets the rider to ridingName plus the
		// three-digit id, chooses the day and night mountains and the day sky, positions mt,
		// mt_night and stand, and names the three day clouds.
		if (Application.loadedLevelName.Equals ("Game")|| Application.loadedLevelName.Equals ("TimeTrial")) {
						switch (select_num) 
						{
						// In this switch, ids 1 to 12 also position the rider, mostly at (0,30).
						// From id 13 on the rider keeps whatever local position it already had.
						case 1 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName001";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";

							// In most cases mt and mt_night share one position so the day and
							// night layers line up. Ids 21, 27 and 32 place them differently.
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							// Id 1 sets mt_night's sprite after its position; ids 2 to 4 use the
							// same values in a different order, and the result is the same.
							mt_night.GetComponent<UISprite> ().spriteName = "obj_02_01_night"; 

										break;
						// Ids 1 to 4 differ only in the rider sprite and the day sky.
						case 2 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName002";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						case 3 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName003";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						case 4 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName004";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_03";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						// Ids 5 and 6 share the obj_02_02 mountain, the obj_01_04 sky and the
						// cloud03 clouds.
						case 5 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName005";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_02";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_04";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud03";
								
							}
							break;
						case 6 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName006";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_02";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_04";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud03";
								
							}
							break;
						case 7 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName007";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_03";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_05";
				
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud05";
								
							}
							break;
						// Id 8 is the only carriage_01 case here that shifts the stand left to x
						// -6.6 while keeping y at 67. The Select switch uses (-6.6,51) for the
						// same id.
						case 8 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName008";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_04";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_06";
					
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (-6.6f,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud04";
								
							}
							break;
						case 9 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName009";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_05";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						// Id 10 lifts the rider only to y 20 instead of 30. Its scale is cut to
						// 0.8 after the switches.
						case 10 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName010";
							this.gameObject.transform.localPosition = new Vector3 (0,20,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_06";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						// From id 11 on, most cases pair the day mountain with a matching night
						// sprite named by the same number plus _night, at the same position, such
						// as (0,138) here.
						case 11 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName011";
							this.gameObject.transform.localPosition = new Vector3 (0,30,0);


							mt.GetComponent<UISprite> ().spriteName = "obj_02_07";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";

							mt.transform.localPosition = new Vector3 (0, 138, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_07_night"; 
							mt_night.transform.localPosition=new Vector3(0,138,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						case 12 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName012";
							// Id 12 is the only case that moves the rider sideways, by x -10.
							this.gameObject.transform.localPosition = new Vector3 (-10,30,0);

							mt.GetComponent<UISprite> ().spriteName = "obj_02_08";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";

							mt.transform.localPosition = new Vector3 (0, 70, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_08_night"; 
							mt_night.transform.localPosition=new Vector3(0,70,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						// No rider position is set from this case on, so the rider stays where it
						// was placed before this call.
						case 13 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName013";


							mt.GetComponent<UISprite> ().spriteName = "obj_02_09";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";

							mt.transform.localPosition = new Vector3 (0, 120, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_09_night"; 
							mt_night.transform.localPosition=new Vector3(0,120,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						// Id 14 adds a static extra sprite. sub_sprite shows fire_korea, resized
						// to the sprite's native size and placed at (-127,25).
						case 14 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName014";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_10";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";

							mt.transform.localPosition = new Vector3 (-20, 150, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_10_night"; 
							mt_night.transform.localPosition=new Vector3(-20,150,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud05";
								
							}
							subtemp.GetComponent<UISprite>().spriteName="fire_korea";
							subtemp.GetComponent<UISprite>().MakePixelPerfect();
							// The Vector2 is widened to a Vector3 with z 0 when assigned to
							// localPosition.
							subtemp.transform.localPosition=new Vector2(-127f,25f);
							subtemp.SetActive(true);
								
							break;
						case 15 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName015";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_11";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";

							mt.transform.localPosition = new Vector3 (0, 125, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_11_night"; 
							mt_night.transform.localPosition=new Vector3(0,125,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						case 16 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName016";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_12";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";

							mt.transform.localPosition = new Vector3 (0, 135, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_12_night"; 
							mt_night.transform.localPosition=new Vector3(0,135,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						// Id 17 is the rainy layout. It uses the carriage_02 stand at (-25,50), an
						// overlay on sub_sprite, and rain_object. It is also the one id whose
						// sub_sprite gets tinted in _angleHorse.
						case 17 :
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName017";
						
							mt.GetComponent<UISprite> ().spriteName = "obj_02_13";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_09";

							mt.transform.localPosition = new Vector3 (0, 105, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_13_night"; 
							mt_night.transform.localPosition=new Vector3(0,105,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_02";
							stand.transform.localPosition = new Vector3 (-25,50,0);

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud05";
								
							}

							subtemp.GetComponent<UISprite>().spriteName="ridingName017_1";
							// The Animator is turned off so the overlay shows the ridingName017_1
							// sprite as a still image. Case 33 turns the same Animator back on.
							subtemp.GetComponent<Animator>().enabled=false;
							subtemp.transform.localPosition=new Vector2(-35f,-4f);
							subtemp.GetComponent<UISprite>().MakePixelPerfect();
							subtemp.SetActive(true);
							// Re-enables the rain that the reset block hid, because the id here is
							// 17.
							rain_object.SetActive(true);
							break;
						case 18 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName018";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_14";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";

							mt.transform.localPosition = new Vector3 (-76, 83, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_14_night"; 
							mt_night.transform.localPosition=new Vector3(-76,83,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						case 19 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName019";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_15";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";
					
							mt.transform.localPosition = new Vector3 (-35, 67, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_15_night"; 
							mt_night.transform.localPosition=new Vector3(-35,67,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud05";
								
							}
							break;
						case 20 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName020";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_16";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";

							mt.transform.localPosition = new Vector3 (0, 115, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_16_night"; 
							mt_night.transform.localPosition=new Vector3(0,115,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						// Id 21 shows the sun child that the reset block hid.
						case 21 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName021";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";
							sky.transform.FindChild ("sun").gameObject.SetActive (true);


							// The day mountain is offset to x -10, while the night mountain stays
							// at x 0.
							mt.transform.localPosition = new Vector3 (-10, 97, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt_night.transform.localPosition=new Vector3(0,97,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							
							break;
						// Id 22 uses the day sprite obj_02_22 for both mountain layers at y 222.
						// The depth rules after the switches lift both layers to 2 for this id.
						case 22:
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName022";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_22";
							mt.transform.localPosition = new Vector3 (0, 222, 0);
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_22"; 
							mt_night.transform.localPosition=new Vector3(0,222,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							
							break;
						case 23 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName023";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_23";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
				
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_23_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							// Id 23 also uses the carriage_02 stand, placed at (-6.6,51).
							stand.GetComponent<UISprite> ().spriteName = "carriage_02";
							stand.transform.localPosition = new Vector3 (-6.6f,51,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						case 24 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName024";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_24";
							// Id 24 uses its own sky sprite, obj_01_24, which no other case uses.
							sky.GetComponent<UISprite> ().spriteName = "obj_01_24";

							mt.transform.localPosition = new Vector3 (0, 150, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_24_night"; 
							mt_night.transform.localPosition=new Vector3(0,150,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						case 25 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName025";
							// Turns on mtchild under the night mountain. The reset block never
							// turns it off, so it stays visible on any later call in the same
							// scene.
							mt_night.transform.FindChild ("mtchild").gameObject.SetActive (true);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_04";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_06";

							mt.transform.localPosition = new Vector3 (0, 97, 0);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night";
							mt_night.transform.localPosition=new Vector3(0,97,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud05";
								
							}
							break;
						case 26 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName026";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_26";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_06";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_26_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud04";
								
							}
							break;
						// Id 27 swaps both skies: the day sky to obj_01_27 and the night sky to
						// obj_01_27_night.
						case 27 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName027";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_99";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_27";

							// The day mountain is raised to y 299, while the night mountain below
							// stays at 99.
							mt.transform.localPosition = new Vector3 (0, 299, 0);

							mt_night.GetComponent<UISprite>().spriteName = "obj_02_27_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							sky_night.GetComponent<UISprite>().spriteName = "obj_01_27_night";

							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud05";
								
							}
							break;
						case 28 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName028";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_28";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";

							mt.transform.localPosition = new Vector3 (0, 99, 0);

							mt_night.GetComponent<UISprite>().spriteName = "obj_02_28_night"; 
							mt_night.transform.localPosition=new Vector3(0,99,0);
							// Assigns the same value the reset block already set, so the night sky
							// stays at its default for id 28.
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						case 29 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName029";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_03";

							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						case 30 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName030";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_06";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";

							mt_night.GetComponent<UISprite>().spriteName = "obj_02_06_night"; 
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						
						case 31 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName031";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_03";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_05";

							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						// Id 32 turns on the sky child of sky_night's parent, then positions it at
						// (128,359) and stretches it to twice its width. Nothing in this class
						// turns it off again.
						case 32 :
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName032";

							mt.GetComponent<UISprite> ().spriteName = "obj_02_32";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_11";
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";

							sky_night.transform.parent.FindChild("sky").gameObject.SetActive(true);
							sky_night.transform.parent.FindChild("sky").localPosition=new Vector3(128,359,0);
							sky_night.transform.parent.FindChild("sky").localScale=new Vector3(2f,1f,1f);
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_32_night"; 
							// Day and night mountains sit at different heights here: 120 for day
							// and 99 for night.
							mt.transform.localPosition = new Vector3 (0, 120, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							
							for(int i =0;i<3;i++)

							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						// Id 33 gets the most changes. It swaps star_night for star, uses cloud06
						// for both cloud sets with reduced scales, and plays an animated effect on
						// sub_sprite.
						case 33 :
				
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName033";
							
							// star_night was switched on a few steps earlier for the play scenes,
							// so it must be switched off again here.
							star_night.SetActive(false);
							star.SetActive(true);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_99";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_12";
							sky_night.GetComponent<UISprite> ().spriteName = "sky01_2";
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_99_night"; 
							
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							
							for(int i =0;i<3;i++)
							{
								// Both cloud sets are resized to the cloud06 sprite's native size
								// before the scales below are applied.
								cloud[i].GetComponent<UISprite>().spriteName = "cloud06";
								sky_night_cloud[i].spriteName="cloud06";
								cloud[i].GetComponent<UISprite>().MakePixelPerfect();
								sky_night_cloud[i].GetComponent<UISprite>().MakePixelPerfect();
							}

							// cloud[0] and sky_night_cloud[0] keep their scale. Clouds 1 and 2
							// shrink to 70% and 50%.
							cloud[1].transform.localScale = new Vector3(0.7f,0.7f,1f);
							cloud[2].transform.localScale = new Vector3(0.5f,0.5f,1f);
							// The first night cloud is given an explicit size of 106 by 66 instead
							// of a scale.
							sky_night_cloud[0].SetDimensions(106,66);
							sky_night_cloud[1].transform.localScale = new Vector3(0.7f,0.7f,1f);
							sky_night_cloud[2].transform.localScale = new Vector3(0.5f,0.5f,1f);
							subtemp.GetComponent<UISprite>().spriteName="ridingName033Effect";
							// The Animator is turned on here. _angleHorse later sets its angry
							// flag for this id only.
							subtemp.GetComponent<Animator>().enabled=true;
							// Places the effect at (146,-1.5) relative to the rider.
							subtemp.transform.localPosition=new Vector2(146f,-1.5f);
							subtemp.GetComponent<UISprite>().MakePixelPerfect();
							subtemp.SetActive(true);
							break;
						case 34 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName034";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";


							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							

							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}
							break;
						case 35 :
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName035";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_35";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_09";
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";
							
							
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night"; 
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud02";
								
							}
							break;
						// Id 36 uses separate sprites for each cloud and night cloud, shows both
						// mountain bubbles, and gives the night mountain a day sprite, obj_02_05.
						case 36 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName036";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_06";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_36";
							sky_night.GetComponent<UISprite> ().spriteName = "obj_01_36_night";
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_05";
							mt.transform.FindChild ("bubble").gameObject.SetActive (true);
							mt_night.transform.FindChild ("bubble").gameObject.SetActive(true);
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);

							cloud[0].GetComponent<UISprite>().spriteName="cloud07";
							cloud[1].GetComponent<UISprite>().spriteName="cloud07_1";
							cloud[2].GetComponent<UISprite>().spriteName="cloud07_2";
							// Restores cloud[2] to full scale. In the Game scene the shared block
							// further down skips its cloud rescale for id 36, so this value is
							// kept.
							cloud[2].transform.localScale = new Vector3 (1f, 1f, 1f);
							sky_night_cloud[0].GetComponent<UISprite>().spriteName="cloud07_night";
							sky_night_cloud[1].GetComponent<UISprite>().spriteName="cloud07_1_night";
							sky_night_cloud[2].GetComponent<UISprite>().spriteName="cloud07_2_night";
							// Resizes all six clouds to their new sprites' native sizes.
							for(int i =0;i<3;i++)

							{
								cloud[i].GetComponent<UISprite>().MakePixelPerfect();
								sky_night_cloud[i].GetComponent<UISprite>().MakePixelPerfect();
							}
							break;
						case 37 :
					
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName037";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_03";
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_01_night";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_05";
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";

							mt.transform.localPosition = new Vector3 (0, 99, 0);
							mt_night.transform.localPosition=new Vector3(0,99,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud01";
								
							}							
							break;
						case 38 :
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName038";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_38";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_04";
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";
							sky_night.transform.parent.FindChild("sky").gameObject.SetActive(true);
							sky_night.transform.parent.FindChild("sky").localPosition=new Vector3(0,250,0);
							sky_night.transform.parent.FindChild("sky").localScale=new Vector3(1.5f,1.5f,1.5f);
							
							mt_night.GetComponent<UISprite>().spriteName = "obj_02_38_night"; 
							mt.transform.localPosition = new Vector3 (0, 120, 0);
							mt_night.transform.localPosition=new Vector3(0,120,0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0,67,0);
							
							
							for(int i =0;i<3;i++)
							{
								cloud[i].GetComponent<UISprite>().spriteName = "cloud03";
								
							}
							break;

		
		
		
		
					// Any id outside 1 to 38, including 0, only changes the rider sprite. The
					// mountains, sky, stand and clouds keep whatever they had before this call.
					default : 
									
								this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName001";
				
											break;
										}
				}

		// Select-scene setup. It covers the same ids as the switch above but mostly leaves the
		// night layers alone; only ids 27 and 28 set sky_night.
		if (Application.loadedLevelName.Equals ("Select")) {
						switch (select_num) {
						case 1:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName001";
							
							// As in the play scenes, only ids 1 to 12 set the rider's position
							// here.
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
									cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							
							break;
						case 2:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName002";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 3:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName003";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 4:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName004";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_03";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 5:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName005";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_02";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_04";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud03";
								
							}
							break;
						case 6:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName006";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_02";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_04";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud03";
								
							}
							break;
						case 7:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName007";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_03";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_05";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud05";
								
							}
							break;
						case 8:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName008";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_04";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_06";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							// In Select, id 8 places the stand at (-6.6,51), the same position id
							// 23 uses.
							stand.transform.localPosition = new Vector3 (-6.6f, 51, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud04";
								
							}
							break;
						case 9:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName009";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_05";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 10:

								this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName010";
								this.gameObject.transform.localPosition = new Vector3 (0, 20, 0);
								mt.GetComponent<UISprite> ().spriteName = "obj_02_06";
								sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
								mt.transform.localPosition = new Vector3 (0, 99, 0);
								stand.GetComponent<UISprite> ().spriteName = "carriage_01";
								stand.transform.localPosition = new Vector3 (0, 67, 0);
								for (int i = 0; i < 3; i++) {
										cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
									
								}
								break;
						case 11:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName011";
							this.gameObject.transform.localPosition = new Vector3 (0, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_07";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
							mt.transform.localPosition = new Vector3 (0, 138, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 12:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName012";
							this.gameObject.transform.localPosition = new Vector3 (-10, 30, 0);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_08";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";
							mt.transform.localPosition = new Vector3 (0, 70, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
				
						case 13:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName013";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_09";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";
							mt.transform.localPosition = new Vector3 (0, 120, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 14:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName014";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_10";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";
							mt.transform.localPosition = new Vector3 (-20, 150, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud05";
								
							}
							break;
						case 15:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName015";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_11";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";
							mt.transform.localPosition = new Vector3 (0, 125, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 16:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName016";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_12";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";
							mt.transform.localPosition = new Vector3 (0, 135, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						// The Select version of id 17 sets up the same rain, stand and static
						// sub_sprite overlay as the play-scene case.
						case 17:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName017";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_13";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_09";
							mt.transform.localPosition = new Vector3 (0, 105, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_02";
							stand.transform.localPosition = new Vector3 (-25, 50, 0);
							// Turns the rain back on after the reset block hid it for every other
							// id.
							rain_object.SetActive(true);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud05";
								
							}
							subtemp.GetComponent<UISprite>().spriteName="ridingName017_1";
							subtemp.GetComponent<Animator>().enabled=false;
							
							subtemp.transform.localPosition=new Vector2(-35f,-4f);
							subtemp.GetComponent<UISprite>().MakePixelPerfect();
							subtemp.SetActive(true);
							break;
						case 18:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName018";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_14";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";
							mt.transform.localPosition = new Vector3 (-76, 83, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 19:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName019";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_15";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_08";
							mt.transform.localPosition = new Vector3 (-35, 67, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud05";
								
							}
							break;
						case 20:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName020";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_16";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";
							mt.transform.localPosition = new Vector3 (0, 115, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 21:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName021";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";
							// Shows the sun child for id 21, as in the play scenes.
							sky.transform.FindChild ("sun").gameObject.SetActive (true);
							mt.transform.localPosition = new Vector3 (-10, 97, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							
							break;
						case 22:
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName022";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_22";
							mt.transform.localPosition = new Vector3 (0, 222, 0);
							sky.GetComponent<UISprite> ().spriteName = "obj_01_01";
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							
							break;
						case 23:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName023";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_23";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_02";
							stand.transform.localPosition = new Vector3 (-6.6f, 51, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 24:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName024";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_24";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_24";
							mt.transform.localPosition = new Vector3 (0, 150, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 25:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName025";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_04";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_06";
							mt.transform.localPosition = new Vector3 (0, 97, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud05";
								
							}
							break;
						case 26:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName026";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_26";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_06";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud04";
								
							}
							break;
						case 27:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName027";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_99";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_27";
							mt.transform.localPosition = new Vector3 (0, 299, 0);
							// Sets the night sky even though the night mountain is left unchanged
							// in this scene.
							sky_night.GetComponent<UISprite>().spriteName = "obj_01_27_night";
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud05";
								
							}
							break;
						case 28:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName028";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_28";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							sky_night.GetComponent<UISprite>().spriteName = "sky01_2";
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 29:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName029";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_03";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 30:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName030";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_06";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_07";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
				
						case 31:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName031";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_03";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_05";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 32:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName032";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_32";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_11";
							mt.transform.localPosition = new Vector3 (0, 120, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						// Select shows star for id 33 but leaves star_night unchanged.
						case 33:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName033";
							star.SetActive(true);
							mt.GetComponent<UISprite> ().spriteName = "obj_02_99";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_12";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud06";
								// Resizes each cloud here. The shared block after this switch
								// resizes and rescales all three clouds again.
								cloud[i].GetComponent<UISprite>().MakePixelPerfect();
								
							}
							subtemp.GetComponent<UISprite>().spriteName="ridingName033Effect";
							subtemp.GetComponent<Animator>().enabled=true;
							subtemp.transform.localPosition=new Vector2(146f,-1.5f);
							subtemp.GetComponent<UISprite>().MakePixelPerfect();
							
							subtemp.SetActive(true);
							break;
						case 34:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName034";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_01";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_02";

							mt.transform.localPosition = new Vector3 (0, 99, 0);

							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 35:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName035";
							
							mt.GetComponent<UISprite> ().spriteName = "obj_02_35";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_09";
							
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud02";
								
							}
							break;
						case 36:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName036";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_06";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_36";

							// Only the day bubble is shown in Select.
							mt.transform.FindChild ("bubble").gameObject.SetActive (true);
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);

							cloud[0].GetComponent<UISprite>().spriteName="cloud07";
							cloud[1].GetComponent<UISprite>().spriteName="cloud07_1";
							cloud[2].GetComponent<UISprite>().spriteName="cloud07_2";
							// The shared block after this switch sets cloud[2]'s scale to 0.5
							// after this line, so the 1.0 set here does not remain in Select.
							cloud[2].transform.localScale = new Vector3 (1f, 1f, 1f);
							
							break;
						case 37:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName037";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_03";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_05";
							mt.transform.localPosition = new Vector3 (0, 99, 0);
							
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							// Logs the rider's depth before the depth rules at the end of
							// Carriage_Setting change it.
							Debug.Log(this.gameObject.GetComponent<UISprite>().depth);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud01";
								
							}
							break;
						case 38:
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName038";
							mt.GetComponent<UISprite> ().spriteName = "obj_02_38";
							sky.GetComponent<UISprite> ().spriteName = "obj_01_04";
							
							mt.transform.localPosition = new Vector3 (0, 120, 0);
							
							stand.GetComponent<UISprite> ().spriteName = "carriage_01";
							stand.transform.localPosition = new Vector3 (0, 67, 0);
							for (int i = 0; i < 3; i++) {
								cloud [i].GetComponent<UISprite> ().spriteName = "cloud03";
								
							}
							break;
						// As in the play scenes, an unknown id only changes the rider sprite.
						default : 
							
							this.gameObject.GetComponent<UISprite> ().spriteName = "ridingName001";
				
							break;
				}
				// Applies to every id in Select. The clouds are resized to native size, then
				// scaled to 30%, 70% and 50%.
				for (int i = 0; i < 3; i++) {
					cloud [i].GetComponent<UISprite> ().MakePixelPerfect();
				}
				cloud[0].transform.localScale = new Vector3(0.3f,0.3f,1f);
				cloud[1].transform.localScale = new Vector3(0.7f,0.7f,1f);
				cloud[2].transform.localScale = new Vector3(0.5f,0.5f,1f);

		}
		// Runs in every scene. Each widget is resized to its sprite's native size, and then the
		// scale is assigned, so the values below are the ones the objects end with.
		stand.GetComponent<UISprite> ().MakePixelPerfect ();
		this.gameObject.GetComponent<UISprite> ().MakePixelPerfect ();
		mt.GetComponent<UISprite> ().MakePixelPerfect ();
		// Both mountain layers are enlarged to 1.7 times their native size.
		mt.transform.localScale=new Vector3(1.7f,1.7f,1f);
		mt_night.GetComponent<UISprite> ().MakePixelPerfect ();
		mt_night.transform.localScale=new Vector3(1.7f,1.7f,1f);
		sky.GetComponent<UISprite> ().MakePixelPerfect ();
		// Both skies are stretched to twice their width and kept at their native height.
		sky.transform.localScale = new Vector3 (2f, 1f, 1f);
		sky_night.GetComponent<UISprite> ().MakePixelPerfect ();
		sky_night.transform.localScale = new Vector3 (2f, 1f, 1f);
		// This applies only to the scene named Game; TimeTrial keeps the cloud sizes set inside
		// its switch case.
		switch(Application.loadedLevelName)
		{
			case "Game" : 
				for(int i = 0;i<3;i++)
				{
					cloud[i].GetComponent<UISprite>().MakePixelPerfect ();
				}

				// For every id except 36, clouds 1 and 2 return to 70% and 50%. For id 36 the
				// scales set in its case are kept.
				if(select_num != 36)
				{
					sky_night.transform.localScale = new Vector3 (2f, 1f, 1f);
					cloud[1].transform.localScale = new Vector3(0.7f,0.7f,1f);
					cloud[2].transform.localScale = new Vector3(0.5f,0.5f,1f);
				}
				break;
				
		}
		// These ids shrink the rider to 80%. No line in this class resets the rider's scale for
		// other ids.
		if ((select_num == 10)||(select_num==14)||(select_num==18)||(select_num==21)||(select_num==32))
		{
			this.gameObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		}
		// Id 33 also shrinks the rider to 80%, in a check of its own.
		if(select_num == 33)
		{
			this.gameObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		}
		// Ids 22, 23, 24, 25 and 37 draw the rider at depth 4, above layers that stay at 1 or 2.
		// Every other id gets depth 1.
		if( (select_num == 25)||(select_num==22)||(select_num==23)||(select_num==24)  || (select_num == 37))
		{
			this.gameObject.GetComponent<UISprite>().depth = 4;
		}
		else if((select_num!=25))
			this.gameObject.GetComponent<UISprite> ().depth = 1;
		// Id 21 raises all three day clouds to depth 2; every other id puts them back at 1.
		if(select_num==21)
		{
			for(int i =0;i<3;i++)
			{
				cloud[i].GetComponent<UISprite>().depth = 2;
			}
		}
		else if(select_num!=21)
		{
			for(int i = 0;i<3;i++)
			{
				cloud[i].GetComponent<UISprite>().depth = 1;
			}
		}
		// Id 22 raises both mountain layers to depth 2. Other ids reset only the day mountain to 1
		// and leave mt_night's depth as it is.
		if (select_num == 22) 
		{
			mt.GetComponent<UISprite> ().depth=2;
			mt_night.GetComponent<UISprite> ().depth=2;
		}
		else if(select_num!=22)
				mt.GetComponent<UISprite>().depth = 1;



	}

	/// <summary>
	/// Flashes the rider for a short time. If nothing is running, it sets a 0.15 target and starts
	/// the coroutine. If a run is in progress, it adds 0.4 to the target, so the loop already
	/// running lasts longer and no second coroutine starts. The log prints the target before it
	/// changes.
	/// </summary>
	public void angleHorse()
	{
		Debug.Log ("[ "+ this.GetType()+ ".cs] Time Horse Angry" + duringTime);
		if(duringTime == 0)
		{
			duringTime = 0.15f;
			// Started by method reference. The overload below starts it by name, so only runs
			// started that way can be stopped by name through StopCoroutine.
			StartCoroutine (_angleHorse()); 
		}
		else
			duringTime=duringTime+0.4f;
	}
	
	/// <summary>
	/// Turns on or cancels a long flashing run. true adds maxDuringTime to the target, or starts a
	/// coroutine when the target is 0. false removes maxDuringTime and clamps the target at 0. The
	/// running loop then fails its time &lt; duringTime test at the next check and ends.
	/// </summary>
	public void angleHorse(bool check)
	{
		if(check)
		{
			if(duringTime == 0)
			{
				duringTime = maxDuringTime;
				// Started by its name as a string, so a rename of _angleHorse must also update
				// this literal.
				StartCoroutine ("_angleHorse"); 
			}
			else
				duringTime=duringTime+maxDuringTime;
			
		}
		else
		{
			// Example: after one true call the target is 100, and a false call brings it to 0.
			// After a true call and one parameterless call the target is 100.4, and a false call
			// leaves 0.4.
			duringTime=duringTime-maxDuringTime;
			if(duringTime < 0)
				duringTime=0;
		}
		
	}
	
	/// <summary>
	/// Blinks the rider between red and white until time reaches duringTime. Each cycle waits 0.072
	/// s twice but adds only the current frame's Time.deltaTime to time. At about 0.016 s per
	/// frame, a 0.15 target takes 10 cycles of about 0.144 s each, roughly 1.44 s of flashing.
	/// </summary>
	IEnumerator _angleHorse()
	{
		// Resets the counter so that each new run starts from zero against the current target.
		time = 0;
		// For id 33 the sub_sprite Animator receives angry=true. Case 33 enabled that Animator.
		if(select_num==33)
		{
			GameObject subObject = this.gameObject.transform.FindChild("sub_sprite").gameObject;
			subObject.GetComponent<Animator>().SetBool("angry",true);
		}
		// Warning stays visible for the whole run and is hidden after the loop.
		Warning.SetActive(true);
		
		UISprite horse = this.gameObject.GetComponent<UISprite>();
		UISprite sub = this.transform.FindChild("sub_sprite").GetComponent<UISprite>();
		bool subcheck=false;
		// Among ridingName001 to ridingName038, only ridingName017 contains "17". This means the
		// sub_sprite overlay is tinted along with the rider only for id 17.
		if(horse.spriteName.Contains("17"))
		{
			subcheck=true;
		}
		
		
		// The Color constructor takes floats. Here origin has all three channels at 255 and red
		// has only its red channel at 255; alpha is 1 in both.
		Color origin = new Color(255,255,255);
		Color red = new Color(255,0,0);
		// duringTime is re-read on every check, so a change made by angleHorse during a run
		// lengthens or shortens the loop while it runs.
		while(time < duringTime)
		{
			
			horse.color = red; 
			
			if(subcheck)
			{
				sub.color = red;
			}
			// Each blink shows red for 0.072 s, then white for 0.072 s.
			yield return new WaitForSeconds(0.072f);
			
			
			horse.color = origin;
			if(subcheck)
			{
				sub.color = origin;
			}
			yield return new WaitForSeconds(0.072f);
			// Time.deltaTime here is the duration of the frame on which the second wait ended, not
			// the 0.144 s that actually passed.
			time+=Time.deltaTime;
			Debug.Log ("[ " + this.GetType() +".cs ]During Time :" + duringTime);
			
		}
		
		// Once the counter has passed the target, the target is cleared to 0 so the next
		// angleHorse call starts a fresh coroutine instead of extending a finished one.
		if(time > duringTime)
		{
			duringTime=0;
		}
		
		// Hides Warning, and for id 33 clears the angry flag, so the run ends in the same visual
		// state it started from.
		Warning.SetActive(false);
		if(select_num==33)
		{
			GameObject subObject = this.gameObject.transform.FindChild("sub_sprite").gameObject;
			subObject.GetComponent<Animator>().SetBool("angry",false);
		}
		// Waits one fixed-update step before the coroutine ends.
		yield return new WaitForFixedUpdate();
		
	}
}
