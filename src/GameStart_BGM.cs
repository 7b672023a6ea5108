/*
 * Plays the start and game-over sequences of a run. sound_check picks a start sound and one of
 * three background tracks for a numbered choice, and Update watches the flags in TempstaticMemory
 * to launch coroutines. While start is set, each frame shows the start sound and launches
 * one_second_bgm. After two seconds that coroutine turns on the music and gallop. On its first
 * completion only, it also sets real_start and starts the carriage and player animators. When end
 * is set and real_start is not, one_sec_gameover stops the audio and shows the game-over, best and
 * option objects.
 */
using UnityEngine;
using System.Collections;

public class GameStart_BGM : MonoBehaviour
{
	// 캐릭터랑 카메라 오브젝트
    public GameObject addforce;
    public GameObject player_object;
    public GameObject camera;

	// 일단 게임 시작 오브젝트
    public GameObject bgm;
    public GameObject start_sound;
	
	// 1배 bgm
    public GameObject bgm_1;
	
    // 2배 bgm
    public GameObject bgm_2;
    
	// 3배 bgm
	public GameObject bgm_3;
		
	// 동물음성
	public GameObject horse_sound;
	public GameObject cow_sound;
	public GameObject pig_sound;
	public GameObject goat_sound;
	
	// 탈것소리
	public GameObject ship_sound;
	public GameObject cannon_sound;
	public GameObject wolf_sound;
	public GameObject whistle_sound;
	public GameObject bicyclebell_sound;
	public GameObject wind_sound;
	public GameObject bell_sound;
	public GameObject carengine_sound;
	public GameObject cross_car_sound;
	public GameObject dog_sound;
	public GameObject goose_sound;
	public GameObject mine_sound;
	
	// 말소리 제거
	public GameObject gallop;
	
	// 게임오버 된 경우 판별
	public GameObject gameover;
	
	// 다 나타낸 뒤로는 뭘 숨기라고 할 수 없잖아?
	private bool onetime;
	
	// 소리 결정
	private int select_num;
	
	//fade in, out용 오브젝트
	public GameObject redline;
	public GameObject best;
	public GameObject start_label;
	public GameObject option_button;
	
	//벌버
	public UILabel sum_time;
	/// <summary>
	/// Cleared on every start frame and set one frame after a vibration by vib_off, so game-over
	/// coroutines that finish after that frame skip the vibration.
	/// </summary>
	private bool onetime_vib;
	/// <summary>
	/// Starts false, so the first one_second_bgm hides best. Once one_sec_gameover or that first
	/// start sets it, best is no longer hidden on restarts.
	/// </summary>
	private bool best_tf;

    void Start()
    {

    }

	/// <summary>
	/// Must run before TempstaticMemory.start turns true, because Update and the coroutines act on
	/// whatever start_sound and bgm hold at that moment. Values 1 to 38 each pick a pair, and any
	/// other value falls to default: bgm_1 with the wind sound. For example, 22 gives bell_sound
	/// with bgm_3.
	/// </summary>
	public void sound_check(int value){
		
		//당근
		gallop.GetComponent<AudioSource>().mute = false;
		
		//소리 결정
		switch(value){
		case 1: 
            //당근
            start_sound = horse_sound;
			bgm = bgm_1;
			break;
		case 2:
            //마차
            start_sound = cow_sound;
			bgm = bgm_1;
			break;
		case 3:
            //당근
            start_sound = horse_sound;
			bgm = bgm_1;
			break;
		case 4: 
            //마차
            start_sound = cow_sound;
			bgm = bgm_1;
			break;
		case 5: 
            //당근
            start_sound = pig_sound;
			bgm = bgm_1;
			break;
		case 6:
            //마차
            start_sound = pig_sound;
			bgm = bgm_1;
			break;
		case 7:
			start_sound = goat_sound;
				bgm = bgm_1;
			break;
		case 8:
			start_sound = bell_sound;
				bgm = bgm_1;
			break;
		case 9: 
			//캐논
			start_sound = cannon_sound;
			bgm = bgm_1;
			break;
		case 10:
            //울프
            start_sound = wolf_sound;
			bgm = bgm_1;
			break;
		case 11:
			//마차
			start_sound = cow_sound;
				bgm = bgm_2;
			break;
		case 12:
			//배
			start_sound = ship_sound;
			bgm = bgm_2;
			break;
        case 13:
			//기차기적
			start_sound = whistle_sound;
			bgm = bgm_2;
			break;
		case 14:
			//캐논
			start_sound = cannon_sound;
			bgm = bgm_2;
			break;
		case 15:
			//당근
			start_sound = horse_sound;
			bgm = bgm_2;
			break;
		case 16:
			//당근
			start_sound = horse_sound;
				bgm = bgm_2;
			break;
		case 17:
			//자전거 벨
			start_sound = bicyclebell_sound;
			bgm = bgm_2;
			break;
		case 18:
			//바람
			start_sound = wind_sound;
			bgm = bgm_2;
			break;
		case 19: 
			//바람
			start_sound = wind_sound;
			bgm = bgm_2;
			break;
        case 20:
			//당근
			start_sound = horse_sound;
			bgm = bgm_2;
			break;
		case 21: 
			//당근
			start_sound = horse_sound;
			bgm = bgm_2;
			break;
		case 22: 
			//안흔듦
			start_sound = bell_sound;
			bgm = bgm_3;
			gallop.GetComponent<AudioSource>().mute = true;
			break;
		case 23:
			//배
			start_sound = ship_sound;
				bgm = bgm_2;
			break;
        case 24: 
			//바람
			start_sound = wind_sound;
			bgm = bgm_2;
			break;
		case 25:
			//자동차
			start_sound = carengine_sound;
			bgm = bgm_2;
			break;
		case 26:
			//종
			start_sound = bell_sound;
			bgm = bgm_2;
			break;
		case 27:
			//자동차
			start_sound = carengine_sound;
				bgm = bgm_2;
			break;
		case 28:
			//차
			start_sound = cross_car_sound;
				bgm = bgm_2;
			gallop.GetComponent<AudioSource>().mute = true;
			break;
		case 29:
			//당근
			start_sound = horse_sound;
			bgm = bgm_1;
			break;
		case 30:
			//마차
			start_sound = wolf_sound;
			bgm = bgm_1;
			break;
		case 31: 
			//당근
			start_sound = goat_sound;
			bgm = bgm_1;
			break;
		case 32: 
			//자동차
			start_sound = carengine_sound;
			bgm = bgm_2;
			break;
		case 33: 
			//당근
			start_sound = wind_sound;
			bgm = bgm_2;
			break;
		case 34:
			//당근
			start_sound = goose_sound;
			bgm = bgm_1;
			break;
		case 35:
			//당근
			bgm = bgm_1;
			start_sound = dog_sound;
			break;
		case 36:
			//바람
			bgm = bgm_2;
			start_sound = wind_sound;
				break;
		case 37:
			//광산
			bgm = bgm_2;
			start_sound = mine_sound;
				break;
		case 38:
			//달리는차
			bgm = bgm_2;
			start_sound = wind_sound;
				break;
		default:
            bgm = bgm_1;
			start_sound = wind_sound;
			break;
		}
	}
	
    // Update is called once per frame
    void Update()
    {
		// Read every frame, so while start stays true a new one_second_bgm coroutine begins each
		// frame; onetime limits the animator start and real_start to the first one that finishes.
		if(TempstaticMemory.start){
			gameover.SetActive(false);
			
			start_sound.SetActive(true);
			
			onetime_vib = false;
			
			// A stored "sound" of 0 silences all audio through the listener; the default of 1
			// leaves the volume untouched.
			if(PlayerPrefs.GetInt("sound", 1) == 0){
				AudioListener.volume = 0;
			}
			
			StartCoroutine("one_second_bgm");
			
		}else if(TempstaticMemory.end && !TempstaticMemory.real_start){
			// Runs only after the run has ended while real_start is clear, and starts one
			// coroutine per frame for as long as that holds.
			StartCoroutine("one_sec_gameover");
		}
    }
	
	IEnumerator one_sec_gameover(){
		
		yield return new WaitForSeconds (.3f);
		
		option_button.SetActive(true);
		
		bgm.SetActive(false);
		
        best_tf = true;
        
		gallop.SetActive(false);
		
		start_sound.SetActive(false);
			
		gameover.SetActive(true);
		
		TweenAlpha.Begin(redline, .3f, 1);
		
        best.SetActive(true);
		
		//벌버 코드
		if(PlayerPrefs.GetString("vibrate", "true") == "true" && !onetime_vib){
			// Vibrates only when the "vibrate" pref is "true" (its default) and onetime_vib is
			// clear; vib_off then sets the flag a frame later.
			Handheld.Vibrate();
			StartCoroutine("vib_off");
		}else if(PlayerPrefs.GetString("vibrate", "true") == "false"){
		}
	}
	
	IEnumerator vib_off(){
		yield return null;
		onetime_vib = true;
	}
	
	IEnumerator one_second_bgm(){
		
		start_label.SetActive(true);
		
        if(!best_tf){
            best.SetActive(false);
            best_tf = true;
        }

        // The start label shows alone for two seconds before the music and gallop begin.
        yield return new WaitForSeconds (2);
		
		bgm.SetActive(true);
		
		gallop.SetActive(true);
		
		// 애님 on, 게임 시작
		if(!onetime){
			//출발신호!
			TempstaticMemory.real_start = true;
			// The carriage animator is reached through the child names carriage_object and then
			// carrige_sprite, so renaming either in the scene breaks this lookup.
			addforce.transform.FindChild("carriage_object").transform.FindChild("carrige_sprite").GetComponent<Animator>().SetBool("start", true);
			player_object.GetComponentInChildren<Animator>().SetTrigger("start");
			onetime = true;
			
			yield return new WaitForSeconds (.5f);
			
			// Half a second after the start animations, the redline fades back to transparent over
			// 0.3 s, undoing the fade-in shown at game over.
			TweenAlpha.Begin(redline, .3f, 0);
		}
	}
	
}
