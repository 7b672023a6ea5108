/*
 * Handles a tap on a moving pickup whose behaviour is chosen by its GameObject name and the stored
 * difficulty. Start sets the gold and time ranges and, on hard, rolls whether the object is a
 * bomb, which swaps its sprites and speeds up its Gold_object_move. OnPress acts once, while
 * TempstaticMemory.stop is true. Macha objects trigger IndianTouch. Other objects without
 * "indians" in the name reveal a coin, clock or dynamite under money_pos, then either explode or
 * award gold or time. Every revealed pickup bumps the fever count and a saved counter whose
 * achievement thresholds grant one-time rewards.
 */
using UnityEngine;
using Assets.Scripts.Const;

public class Gold_object_get_gold : MonoBehaviour {
	
	//벌버, 시간 오브젝트
	private int mini_time;
	/// <summary>
	/// Int range for the time roll, with the maximum excluded. It stays at 0 and 0 unless Start
	/// sets 1 and 4, which yields 1 to 3.
	/// </summary>
	private int max_time;
	
	//터지는 폭탄 판별용
	private bool isBoom;
	
	//값 가져오기
	private UILabel get_time_label;
    private UILabel gold_label;
    private UILabel get_gold_label;
    private GameObject item_panel;

    //벌버 벌버ㅓㄹ버
    public AudioClip clock;

	// 골드
	//일단 능력 얻기전까진 1~3
	private int mini_gold = 1;
	/// <summary>
	/// Random.Range with ints excludes the maximum, so 1 and 3 give a gold roll of 1 or 2.
	/// </summary>
	private int max_gold = 3;
	
	//한번만!
	private bool one_touch = true;
	
	// Use this for initialization
	void Start () {
        // Found by name when each object starts, so money_label and get_money_label must be active
        // then, because GameObject.Find skips inactive objects.
        gold_label = GameObject.Find("money_label").GetComponent<UILabel>();
        get_gold_label = GameObject.Find("get_money_label").GetComponent<UILabel>();
		
		gold_label.text = TempstaticMemory.gold.ToString();
		
        item_panel = GameObject.Find("Item_panel");
		
		//이름으로 판별하여 시간, 골드 판단
		if(gameObject.name.Contains("rabbit")){
			mini_time = 1;
			max_time = 4;
		}

		if(PlayerPrefs.GetString("difficulty", "easy") == "hard" && !gameObject.name.Contains("rabbit")){
			// 80 of the 100 possible values fall below 80, so a non-rabbit object on hard is a
			// bomb 80% of the time before the train and macha overrides.
			if(Random.Range(0,100) < 80){
				isBoom = true;
			}else{
				isBoom = false;
			}
			
			if(gameObject.name == "macha(Clone)" || gameObject.name.Contains("miner")){
				mini_time = 1;
				max_time = 4;
			}else if(gameObject.name == "train(Clone)"){
				// Because the maximum is excluded, 10 and 11 always give 10 gold per train on
				// hard.
				mini_gold = 10;
				max_gold = 11;
			}
		}
		
		//기차는 폭탄 안터짐
		if(gameObject.name.Equals("train(Clone)")){
			// Trains and any name containing macha are forced off bomb after the roll, so on hard
			// only other non-rabbit names can be bombs.
			isBoom = false;
		}
		
        if (gameObject.name.Contains("macha"))
        {
			isBoom = false;
			
			//원주민은 따로
			if(gameObject.name .Equals("macha")){
				//원주민 상점 레벨에 따라 붙는 효과!
				ObjectBridge.getInstance("indian").IndianEffect('s', true);
			} 
        }
		else if(isBoom){
			//폭탄이라면!
			this.gameObject.GetComponent<UIPlaySound>().enabled = false;

            // With the bomb's UIPlaySound turned off, the named clones swap to their bomb sprites.
            if (gameObject.name == "horse(Clone)")
            {
                UISprite mat = transform.FindChild("man").GetComponent<UISprite>();
                mat.spriteName = "horse02_2";
                mat.MakePixelPerfect();

                transform.FindChild("horse_body").GetComponent<UISprite>().spriteName = "horse01";
                transform.FindChild("horse_leg 1").GetComponent<UISprite>().spriteName = "horse01_01";
                transform.FindChild("horse_leg 2").GetComponent<UISprite>().spriteName = "horse01_01";
                transform.FindChild("horse_leg 3").GetComponent<UISprite>().spriteName = "horse01_01";
                transform.FindChild("horse_leg 4").GetComponent<UISprite>().spriteName = "horse01_01";
            }
            else if (gameObject.name == "macha(Clone)")
            {
                UISprite mat = transform.FindChild("macha01").GetComponent<UISprite>();
                mat.spriteName = "macha01_2";
                mat.MakePixelPerfect();

                transform.FindChild("macha01").localPosition = new Vector2(102, 49);
            }
            else if (gameObject.name.Contains("miner"))
            {
                transform.FindChild("miner_body").gameObject.GetComponent<UISprite>().spriteName = "miner01";
                transform.FindChild("miner_body").gameObject.GetComponent<UISprite>().MakePixelPerfect();

                transform.FindChild("miner_boomb").gameObject.SetActive(true);
                transform.FindChild("miner_money").gameObject.SetActive(false);

                transform.FindChild("miner_arm01").gameObject.GetComponent<UISprite>().spriteName = "miner04";
                transform.FindChild("miner_arm01").gameObject.transform.FindChild("miner_arm02").gameObject.GetComponent<UISprite>().spriteName = "miner03";
            }

            // Both move bounds grow by 1.5 for a bomb; a tap later multiplies them by 8, so a
            // tapped bomb ends at 12 times its spawned values.
            this.gameObject.GetComponent<Gold_object_move>().minimum = this.gameObject.GetComponent<Gold_object_move>().minimum * 1.5f;
            this.gameObject.GetComponent<Gold_object_move>().maximum = this.gameObject.GetComponent<Gold_object_move>().maximum * 1.5f;
        }
	}
	
	void Update () {
		// After the first tap the sound volume drops by 0.1 every frame, for example from 1.0 to 0
		// in ten frames.
		if(!one_touch){
			this.gameObject.GetComponent<UIPlaySound>().volume -= 0.1f;
			}
	}
		
	void OnPress(){
		
		// Works only while TempstaticMemory.stop is true and only until the macha or pickup branch
		// clears one_touch, which blocks every later press.
		if(one_touch && TempstaticMemory.stop){
			
			if(gameObject.name.Contains("macha")){
				//소리 켜짐
				this.gameObject.GetComponent<UIPlaySound>().enabled = true;
				
				// Macha objects get no reward: they only turn on their sound, call IndianTouch and
				// multiply the move bounds by 5.
				this.GetComponent<Gold_object_move>().IndianTouch();
				one_touch = false;
				this.gameObject.GetComponent<Gold_object_move>().minimum = this.gameObject.GetComponent<Gold_object_move>().minimum * 5f;
				this.gameObject.GetComponent<Gold_object_move>().maximum = this.gameObject.GetComponent<Gold_object_move>().maximum * 5f;
			}
			else if(!gameObject.name.Contains("indians")){
				int gold_control_method;
				int time_control_method;
				
				gold_control_method = Random.Range(mini_gold, max_gold);
				// Both rolls happen on every pickup, but coins use only the gold roll and timers
				// only the time roll. A name that matched no time rule keeps 0 and 0, and
				// Random.Range(0, 0) returns 0.
				time_control_method = Random.Range(mini_time, max_time);
				
				//아이템 패널은 제거됨 필요없음
				Transform money_touch_item_panel = gameObject.transform.FindChild("money_pos");
				
				//폭탄 판별부
				if(!isBoom){
				
					//시계면 시계
					if(gameObject.name.Contains("timer")){
						this.gameObject.GetComponent<UIPlaySound>().audioClip = clock;
						this.gameObject.GetComponent<UIPlaySound>().enabled = true;
						
						//시계 나와라
						money_touch_item_panel.FindChild("clock").gameObject.SetActive(true);
						//짠!
						money_touch_item_panel.transform.FindChild("touch_effect").gameObject.SetActive(true);
					}else{
					//아니면 돈
						//아래같은애들은 이팩트 없음
						money_touch_item_panel.FindChild("coin").gameObject.SetActive(true);
						// Train coins show no touch effect; every other coin does.
						if(!gameObject.name.Contains("train")){
							money_touch_item_panel.transform.FindChild("touch_effect").gameObject.SetActive(true);	
						}
					}
				}else{
					//폭탄
					money_touch_item_panel.FindChild("dynamite").gameObject.SetActive(true);
					//짠!
					money_touch_item_panel.transform.FindChild("touch_effect").gameObject.SetActive(true);	
				}
				
				// 시계, 코인, 폭탄 중 하나는 나오는데 왜냐면 터치했으니깐
				money_touch_item_panel.gameObject.SetActive(true);
				
				// 회전 방향으로 글자 회전
				if(this.gameObject.GetComponent<Gold_object_move>().right){
					// The reveal is mirrored on x when right is false, with trains at full size
					// and others at 0.4.
					if(gameObject.name == "train(Clone)" ){
						money_touch_item_panel.localScale = new Vector3(1, 1, 1);
					}else{
						//캔은 이쪽
						money_touch_item_panel.localScale = new Vector3(0.4f, 0.4f, 1);
					}
				}else{
					if(gameObject.name == "train(Clone)" ){
						money_touch_item_panel.localScale = new Vector3(-1, 1, 1);
					}else{
						//캔은 이쪽
						money_touch_item_panel.localScale = new Vector3(-0.4f, 0.4f, 1);
					}
				}
			
		
				//골드와 애니메이션이 나왔고 이제 이들을 담을 곳에 넣어야지?
				
				// 트윈 담아주기 전에······ 먼저 나오는 컨트롤 해줌
				one_touch = false;
				
				// Setting parent keeps the world position, so the reveal stays where the tap
				// happened under the fever panel instead of moving on with the object.
				GameObject location = GameObject.Find("background_panel");
				
				//아래가 fever
				money_touch_item_panel.transform.parent = location.transform.FindChild("FEVER!!").FindChild("fever_0_to_10");
				
				//한번만 터치가 가능함
				if(isBoom){
					//폭탄이라서 새로운 오브젝트를 /
					
					GameObject exp = Instantiate(Resources.Load("Prefab/Explosion")) as GameObject;
					
					// The explosion takes the object's world x with a fixed world y; miners
					// instead use their local position raised by 60.
					Vector2 exp_pos = gameObject.transform.position;
					exp_pos.y = 0.2832031f;
					
					exp.transform.SetParent(transform.root);
					exp.transform.localScale = new Vector3(1, 1, 1);
					
					if(gameObject.name.Contains("miner")){
						
						exp_pos = gameObject.transform.localPosition;
						//x는 상관없지만 y는 반드시 올려줘야함 (이것때문에 광산 오브젝트가 커진것)
						exp_pos.y = exp_pos.y + 60;
						
						exp.transform.localPosition = exp_pos;
					}else{
						
						exp.transform.position = exp_pos;
					}
					
					exp.SetActive(true);
					
				    //파워 셋팅
					//점수셋팅
				    GameObject.Find("carrige_object(add force)").GetComponent<AddForce>().power_count += 30;
					//이동 제어
					this.gameObject.GetComponent<Gold_object_move>().minimum *= 8;
					this.gameObject.GetComponent<Gold_object_move>().maximum *= 8;
                    
                    // 진동 알림 여부 확인
                    if (PlayerPrefs.GetString("vibrate", "true") == "true")
                    {
                        Handheld.Vibrate();
                    }
					
					//퍼즈셋팅
                    GameObject.Find("fever_0_to_10").GetComponent<Fever_count>().fever_count ++;
                    GameObject.Find("fever_0_to_10").GetComponent<Fever_count>().Setting_fever_count();
					
					// Each bomb tap adds one to the saved thief_count before Thief_Achievement
					// reads it.
					PlayerPrefs.SetInt("thief_count", PlayerPrefs.GetInt("thief_count", 0) + 1);
                    
                    Thief_Achievement();
                }else {
					//돈이다아

					//나올시간 설정
					if(gameObject.name.Contains("timer")){
						//시간 증가
						TempstaticMemory.trial_time += time_control_method;
						
						get_time_label = GameObject.Find("get_time_label").GetComponent<UILabel>();
						// The time roll goes straight into TempstaticMemory.trial_time, and the
						// label shows the same amount.
						get_time_label.text = "+ " + time_control_method.ToString ();
						get_time_label.GetComponent<Animator>().SetTrigger("start");
					}else{
						//돈!
						//원주민 상점 레벨에 따라 금화가 더 나오는 효과
						TempstaticMemory.gold = PlayerPrefs.GetInt("gold", 0);
						// Gold is reloaded from the "gold" key first, so reward gold that the
						// achievement methods write straight to PlayerPrefs is included. The label
						// shows only the roll: a roll of 2 with IndianGoldMoreEffect 2 adds 4 but
						// displays "+ 2".
						TempstaticMemory.gold += gold_control_method * TempstaticMemory.IndianGoldMoreEffect;
											
						get_gold_label.text = "+ " + gold_control_method.ToString();
						get_gold_label.GetComponent<Animator>().SetTrigger("start");
						
						gold_label.text = TempstaticMemory.gold.ToString();
						// Saved before Indian_Achievement runs, which may then add reward gold to
						// the same key.
						PlayerPrefs.SetInt("gold", TempstaticMemory.gold);
					}
					
					// Tapped coins and timers move off 8 times faster for miners and 4 times
					// faster for others.
					if(gameObject.name.Contains("miner")){
						//이동 제어
						this.gameObject.GetComponent<Gold_object_move>().minimum *= 8;
						this.gameObject.GetComponent<Gold_object_move>().maximum *= 8;
					}else{
						//이동 제어
						this.gameObject.GetComponent<Gold_object_move>().minimum *= 4;
						this.gameObject.GetComponent<Gold_object_move>().maximum *= 4;
					}
						
					GameObject item_panel = GameObject.Find("Gold_get_object");
					
					//퍼즈셋팅
                    GameObject.Find("fever_0_to_10").GetComponent<Fever_count>().fever_count ++;
                    GameObject.Find("fever_0_to_10").GetComponent<Fever_count>().Setting_fever_count();
					
					// 업적 처리하기 for indian
					PlayerPrefs.SetInt("indian_count", PlayerPrefs.GetInt("indian_count", 0) + 1);

                    // Every non-bomb pickup, coin or timer, counts toward the indian achievements.
                    Indian_Achievement();
                }
			}
		}
		
		//소리
		if(!one_touch){
		}
	}
    // Indian업적 처리
    private void Indian_Achievement()
    {
        // Progress is the count over the goal as a percent: 15 reports 50, 25 and 15 for the 30,
        // 60 and 100 goals. It is sent only when signed in, and the result callbacks do nothing.
        int value = PlayerPrefs.GetInt("indian_count", 0);

        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Indian", 30), (float)value / 30 * 100, (bool result) =>
            {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Indian", 60), (float)value / 60 * 100, (bool result) =>
            {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Indian", 100), (float)value / 100 * 100, (bool result) =>
            {
            });
        }
		// The rewards below do not depend on sign-in. Each indian_ac_ key is set once, so a
		// threshold pays only the first time it is reached, and the gold goes to the "gold" key
		// rather than TempstaticMemory.gold.
		if(value >= 30 && PlayerPrefs.GetInt("indian_ac_30", 0) == 0){
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) + 30);
			PlayerPrefs.SetInt("indian_ac_30", 1);
		}
		if(value >= 60 && PlayerPrefs.GetInt("indian_ac_60", 0) == 0){
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) + 60);
			PlayerPrefs.SetInt("indian_ac_60", 1);
		}
		if(value >= 100 && PlayerPrefs.GetInt("indian_ac_100", 0) == 0){
			// At 100 the reward is setting the c_30 and m_30 keys instead of gold.
			PlayerPrefs.SetInt("c_30", 1);
			PlayerPrefs.SetInt("m_30", 1);
			PlayerPrefs.SetInt("indian_ac_100", 1);
		}
    }
    private void Thief_Achievement()
    {
        // Follows the same scheme as Indian_Achievement, with thief_count, the "Theif" IDs and
        // thief_ac_ keys; at 100 it sets c_6 and m_6.
        int value = PlayerPrefs.GetInt("thief_count", 0);

        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Theif", 30), (float)value / 30 * 100, (bool result) =>
            {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Theif", 60), (float)value / 60 * 100, (bool result) =>
            {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Theif", 100), (float)value / 100 * 100, (bool result) =>
            {
            });
        }

		if(value >= 30 && PlayerPrefs.GetInt("thief_ac_30", 0) == 0){
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) + 30);
			PlayerPrefs.SetInt("thief_ac_30", 1);
		}
		if(value >= 60 && PlayerPrefs.GetInt("thief_ac_60", 0) == 0){
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold", 0) + 60);
			PlayerPrefs.SetInt("thief_ac_60", 1);
		}
		if(value >= 100 && PlayerPrefs.GetInt("thief_ac_100", 0) == 0){
			PlayerPrefs.SetInt("c_6", 1);
			PlayerPrefs.SetInt("m_6", 1);
			PlayerPrefs.SetInt("thief_ac_100", 1);
		}
    }
}
