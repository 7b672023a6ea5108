/*
 * Runs one balancing round. Update keeps a timer going while the player's rotation stays near
 * upright. On the first such frame it starts a chain of left_push and right_push coroutines: each
 * sets the player's angular velocity and starts the next push 0.05 seconds later. Pushes add to
 * power_count, and at 100 power_push gives a stronger shove and starts the explode buff. The
 * TempstaticMemory stop, start and real_start flags gate every push, so clearing them on game over
 * ends the chain before one_sec_game_over shows the panels and reports achievements.
 */
using UnityEngine;
using Assets.Scripts.Const;
using System.Collections;

public class AddForce : MonoBehaviour {
		float angle;
		public UILabel time;
		public UILabel best;
		public UILabel sum_time;
		public GameObject player;
		public GameObject ship;
		public GameObject gameover_panel;
		string time_text;
		public UILabel get_gold_label;
		public UILabel gold_label;
		public GameObject sweat;
		public GameObject music_effect;
		public GameObject pause_button;
		public GameObject easyhard;
		private bool left_power_attack;
		private bool right_power_attack;
		GameObject arm1;
		GameObject arm2;
		public float first_time;
		private bool onetime = true; // game_over 한번만 호출
		private bool onetime_start = true;
		public bool hard = false; // 난이도
		private int gold_count;
		public GameObject small_smoke;
		public GameObject car_smoke;
		public GameObject water_effect;
		private bool time_stop = true;
		public int character_value;
		public int carriage_value ;
		/// <summary>
		/// Set to 0.8 by testExploPower for the length of the buff and back to 0 when it ends.
		/// </summary>
		private float addPower = 0;
		public GameObject buff_angry_image;
		public GameObject revival_panel;
		/// <summary>
		/// Push points gathered since the last strong push; left_push and right_push add 1 to 5 per
		/// push depending on the time label, and power_push resets it to 0.
		/// </summary>
		public int power_count = 0;
		/// <summary>
		/// Strength multiplier for power_push, 1 to 3, taken from the time label at the moment of
		/// the strong push.
		/// </summary>
		private int time_level;
		private GameObject touch_panel_left;
		private GameObject touch_panel_right;

		/// <summary>
		/// Target length in seconds of the current explode buff loop in testExploPower; 0 means no
		/// buff is running, which is what the parameterless startExploPower checks.
		/// </summary>
		private float duringTime = 0f;
		private const float maxDuringTime = 100f;
		private const string timeTableId = "com.melvifen.wildrodeo.leaderboard.001";

		void Start () {
				// Seeds the label with time carried over from a revival, so the shown timer
				// continues from there; Update also adds revival_time when it recomputes the
				// label.
				time.text = TempstaticMemory.revival_time.ToString ("0#");
				Gold_Achievement ();
				// The hint panels are looked up once here, toggled by the push coroutines during
				// the first plays, and hidden on game over.
				touch_panel_left = GameObject.Find ("TouchPanel").transform.FindChild("touch_left").gameObject;
				touch_panel_right = GameObject.Find ("TouchPanel").transform.FindChild("touch_right").gameObject;
				Application.backgroundLoadingPriority = ThreadPriority.Low; 
				arm1 = GameObject.Find ("arm1_object");
				arm2 = GameObject.Find ("arm2_object");
				arm1.GetComponent<Animator> ().SetBool ("start", true);
				arm2.GetComponent<Animator> ().SetBool ("start", true);
				addPower = 0;
		}

		/// <summary>
		/// Strong push fired when power_count reaches 100. It starts or extends the explode buff,
		/// resets the count, then spins the player in a random direction at 1, 2 or 3 times the
		/// base rate. For example, a label of 22 gives level 2 and an angular velocity of 2 or -2
		/// about z.
		/// </summary>
		IEnumerator power_push() {
				if (TempstaticMemory.stop && TempstaticMemory.start && TempstaticMemory.real_start) {
						startExploPower ();
						ship.transform.FindChild ("carriage_object").FindChild ("carrige_sprite").gameObject.GetComponent<Carrige_Setting> ().angleHorse ();
						power_count = 0; // 강력한 힘 카운터 초기화
						// Random.Range with integers excludes the upper bound, so this yields only
						// 1 or 2.
						int random_vector = Random.Range (1, 3); // 방향 설정 1. 좌, 2. 우
						if (short.Parse (time.text) > 0 && short.Parse (time.text) <= 15) {
								time_level = 1;
						} else if (short.Parse (time.text) > 15 && short.Parse (time.text) <= 30) {
								time_level = 2;
						} else {
								time_level = 3;
						}

						if (random_vector == 1) {
								ship.transform.FindChild ("carriage_object")
            .FindChild ("carrige_sprite").gameObject.GetComponent<Animator> ().SetTrigger ("left");
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 1f * time_level);
						} else {
								ship.transform.FindChild ("carriage_object")
            .FindChild ("carrige_sprite").gameObject.GetComponent<Animator> ().SetTrigger ("right");
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, -1f * time_level);
						}

						// After 0.2 seconds the normal chain resumes, choosing the push by which
						// side the player now leans. A z angle above 180 degrees starts right_push
						// and one below 180 starts left_push; exactly 180 matches neither branch,
						// so the chain stops there.
						yield return new WaitForSeconds (0.2f);
						if (player.transform.eulerAngles.z < 360 && player.transform.eulerAngles.z > 180) {
								StartCoroutine ("right_push");
						} else if(player.transform.eulerAngles.z >= 0 && player.transform.eulerAngles.z < 180){
								StartCoroutine ("left_push");
						}  
				}
		}


		
		
		/// <summary>
		/// One step of the normal push chain toward positive z rotation, with strength growing with
		/// the elapsed time in the label. At 45 seconds each push adds 3 points and spins at 0.9,
		/// so 34 pushes bring power_count from 0 to 102 and the next step is power_push.
		/// </summary>
		IEnumerator left_push() {
				if (TempstaticMemory.stop && TempstaticMemory.start && TempstaticMemory.real_start) {
						if (short.Parse (time.text) >= 0 && short.Parse (time.text) <= 20) {
								power_count++;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0.6f);
						} else if (short.Parse (time.text) > 20 && short.Parse (time.text) <= 40) {
								power_count += 2;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0.6f);
						} else if (short.Parse (time.text) > 40 && short.Parse (time.text) <= 60) {
								power_count += 3;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0.9f);
						} else if (short.Parse (time.text) > 60 && short.Parse (time.text) <= 90) {
								power_count += 4;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 1.2f);
						} else {
								power_count += 5;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 1.5f);
						}
						//좌우 터치 이펙트 삭제
						if (PlayerPrefs.GetInt("play_count",0) <= 3) {
								// Only during the first three plays, the right hint shows while
								// the player leans between 10 and 180 degrees. play_count is
								// incremented at round start, so the first round sees 1.
								if(player.transform.eulerAngles.z > 10 && player.transform.eulerAngles.z < 180) {
										touch_panel_left.SetActive(false);
										touch_panel_right.SetActive(true);
								} else {
										touch_panel_left.SetActive(false);
										touch_panel_right.SetActive(false);
								}
						} else {
								touch_panel_left.SetActive(false);
								touch_panel_right.SetActive(false);
						}

						// The wait spaces the pushes out; the angle is read again after it, so the
						// next push follows the lean reached in the meantime.
						yield return new WaitForSeconds (0.05f);
						if (power_count >= 100) {
								StartCoroutine ("power_push");
						} else {
								if (player.transform.eulerAngles.z < 360 && player.transform.eulerAngles.z > 180) {
										StartCoroutine ("right_push");
								} else if (player.transform.eulerAngles.z >= 0 && player.transform.eulerAngles.z < 180) {
										StartCoroutine ("left_push");
								}
						}
				}
		}

		/// <summary>
		/// Mirror of left_push with negative angular velocities, and the left hint shown while the
		/// z angle sits between 180 and 350 degrees; the time tiers and point counts match
		/// left_push.
		/// </summary>
		IEnumerator right_push() {
				if (TempstaticMemory.stop && TempstaticMemory.start && TempstaticMemory.real_start) {
						if (short.Parse (time.text) >= 0 && short.Parse (time.text) <= 20) {
								power_count++;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, -0.6f);
						} else if (short.Parse (time.text) > 20 && short.Parse (time.text) <= 40) {
								power_count += 2;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, -0.6f);
						} else if (short.Parse (time.text) > 40 && short.Parse (time.text) <= 60) {
								power_count += 3;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, -0.9f);
						} else if (short.Parse (time.text) > 60 && short.Parse (time.text) <= 90) {
								power_count += 4;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, -1.2f);
						} else {
								power_count += 5;
								player.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, -1.5f);
						}

						if (PlayerPrefs.GetInt ("play_count", 0) <= 3) {
								if(player.transform.eulerAngles.z < 350 && player.transform.eulerAngles.z > 180) {
										touch_panel_left.SetActive(true);
										touch_panel_right.SetActive(false);
								} else {
										touch_panel_left.SetActive(false);
										touch_panel_right.SetActive(false);
								}
						} else {
								touch_panel_left.SetActive(false);
								touch_panel_right.SetActive(false);
						}


						yield return new WaitForSeconds (0.05f);						
						if (power_count >= 100) {
								StartCoroutine ("power_push");
						} else {
								if (player.transform.eulerAngles.z < 360 && player.transform.eulerAngles.z > 180) {
										StartCoroutine ("right_push");
								} else if(player.transform.eulerAngles.z > 0 && player.transform.eulerAngles.z < 180){
										StartCoroutine ("left_push");
								}
						}
				}
		}
	
		void Update () {
				// The label holds the localized prefix, a space and the stored hard_record.
				// hard_Achievement later splits it on spaces and reads the second part as the
				// score, which requires a prefix without spaces.
				best.text = language_Setting._bestScore +" "+ PlayerPrefs.GetInt ("hard_record", 0);
				//end에서 사물 제외하고 정지
				if (TempstaticMemory.stop && TempstaticMemory.start && TempstaticMemory.real_start) {
						// rotation is a quaternion, so for a pure z tilt its z component is
						// sin(angle/2); 0.5 corresponds to about 60 degrees either way. Staying
						// inside keeps the round alive, and leaving it runs the game-over branch.
						if (player.transform.rotation.z < 0.5f && player.transform.rotation.z > -0.5f) {
								// First in-range frame of the round: counts the play, reports play
								// achievements and starts the push chain on a random side.
								if (onetime_start) { 
										PlayerPrefs.SetInt ("play_count", PlayerPrefs.GetInt ("play_count", 0) + 1);
										PlayTime_Achievement ();
										int random = Random.Range (1, 3);
										if (random == 1) {
												StartCoroutine ("left_push");
										} else {
												StartCoroutine ("right_push");
										}
										onetime_start = false;
								}
								// Elapsed seconds minus a 2-second lead-in and first_time, plus
								// revival time, rounded to two digits. For example, 14.6 seconds
								// since load with first_time 0 and no revival gives 12.6, shown as
								// 13.
								time_text = string.Format ("{0:00}", Time.timeSinceLevelLoad - 2 - first_time + TempstaticMemory.revival_time);
								time.text = time_text;
						} else {
								// Runs once per round. Clearing start and real_start stops every
								// push coroutine at its next gate check. Dropping the rotation
								// constraints and enabling the collider lets the player fall under
								// the gravity that one_sec_game_over turns on.
								if (onetime) {
										onetime = false;
										TouchPad.touched = false;
										TempstaticMemory.end = true;
										TempstaticMemory.start = false;
										TempstaticMemory.real_start = false;
										pause_button.SetActive (false);
										easyhard.GetComponent<BoxCollider> ().size = new Vector3 (92, 42, 0);
										TempstaticMemory.temp_carriage_num = 0;
										TempstaticMemory.temp_character_num = 0;
										arm1.GetComponent<Animator> ().SetBool ("start", false);
										arm2.GetComponent<Animator> ().SetBool ("start", false);
										PlayerPrefs.SetString ("difficulty_share", PlayerPrefs.GetString ("difficulty", "easy"));
										sweat.SetActive (false);
										music_effect.SetActive (false);
										gameObject.transform.FindChild ("pan").gameObject.SetActive (false);
										player.transform.GetComponent<BoxCollider> ().enabled = true;
										player.transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
										player.GetComponentInChildren<Animator> ().SetTrigger ("die");
										gameObject.transform.FindChild ("carriage_object").transform.FindChild ("carrige_sprite").GetComponent<Animator> ().SetTrigger ("die");
										StartCoroutine ("one_sec_game_over");
								}
						} 
						// A z component within 0.2, about 23 degrees of tilt, runs the arm
						// animators at speed 2 with no sweat; more tilt speeds them up to 5 and
						// shows sweat.
						if (player.transform.rotation.z < 0.2f && player.transform.rotation.z > -0.2f) {
								arm1.GetComponent<Animator> ().speed = 2;
								arm2.GetComponent<Animator> ().speed = 2;
								sweat.SetActive (false);
						} else if (TempstaticMemory.stop && TempstaticMemory.start) {
								arm1.GetComponent<Animator> ().speed = 5;
								arm2.GetComponent<Animator> ().speed = 5;
								sweat.SetActive (true);
						}
				}
		}

		/// <summary>
		/// Random.Range(3, 4) with integers yields only 3, so this easy phase lasts 3 seconds
		/// before hard is set and hard_hard_to_easy runs.
		/// </summary>
		IEnumerator hard_easy_to_hard() {
				int hard_timing = Random.Range (3, 4);
				yield return new WaitForSeconds(hard_timing);
				hard = true;
				StartCoroutine ("hard_hard_to_easy");
		}

		/// <summary>
		/// Spawns the smoke and water effects as the hard phase begins, holds hard for 0 to 0.75
		/// seconds, then hands back to hard_easy_to_hard. The two coroutines restart each other
		/// with no stop condition of their own.
		/// </summary>
		IEnumerator hard_hard_to_easy() {
				float easy_timing = Random.Range (0f, 0.75f);
				Small_smoke();
				Small_water();
				yield return new WaitForSeconds(easy_timing);
				hard = false;
				StartCoroutine ("hard_easy_to_hard");
		}

		/// <summary>
		/// Slower form of the same cycle: the integer range gives 6 to 9 seconds of easy before
		/// hard_to_easy, whose hard phase lasts up to 1 second.
		/// </summary>
		IEnumerator easy_to_hard() {
				int hard_timing = Random.Range (6, 10);				
				yield return new WaitForSeconds(hard_timing);
				hard = true;
				StartCoroutine ("hard_to_easy");
		}
		
		IEnumerator hard_to_easy() {
				float easy_timing = Random.Range (0f, 1f);
				Small_smoke();
				Small_water();
				yield return new WaitForSeconds(easy_timing);
				hard = false;
				StartCoroutine ("easy_to_hard");
		}
		/// <summary>
		/// Chooses the effect by carriage_value. One set gets small smoke at the small_smoke
		/// anchor, another gets car smoke placed beside the carriage sprite, value 14 gets car
		/// smoke at the car_smoke anchor, and any other value spawns nothing.
		/// </summary>
		void Small_smoke() { // 마차 연기 효과
				if (carriage_value == 1 || carriage_value == 2 || carriage_value == 3 || carriage_value == 4 || carriage_value == 11 ||
						carriage_value == 15 || carriage_value == 16 || carriage_value == 20 || carriage_value == 29) {
						GameObject instantiatedPrefab = Instantiate (Resources.Load ("Prefab/small_smoke2"), small_smoke.transform.position, small_smoke.transform.rotation) as GameObject;
						instantiatedPrefab.transform.parent = gameObject.transform;
						instantiatedPrefab.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
				} else if (carriage_value == 17 || carriage_value == 25 || carriage_value == 28 || carriage_value == 32) {
						GameObject train_sprite = transform.FindChild("carriage_object").FindChild("carrige_sprite").gameObject;
						UISprite train_sprite_size = train_sprite.GetComponent<UISprite>();
						Vector3 guide = train_sprite.transform.localPosition;
						float size = train_sprite.transform.localScale.x;

						GameObject instantiatedPrefab = Instantiate(Resources.Load("Prefab/CarSmoke")) as GameObject;
						// The offset is half the sprite width times its x scale, plus 35. A
						// 200-wide sprite at scale 1 moves the smoke 135 units along x from the
						// sprite's local position.
						guide.x += train_sprite_size.width*0.5f*size + 35f;
						instantiatedPrefab.transform.parent = gameObject.transform;
						instantiatedPrefab.transform.localPosition = guide;
						instantiatedPrefab.transform.localScale = new Vector3(1.2f,1.2f,1.2f);
				} else if (carriage_value == 14) {
						GameObject instantiatedPrefab = Instantiate(Resources.Load("Prefab/CarSmoke"), car_smoke.transform.position, small_smoke.transform.rotation) as GameObject;
						instantiatedPrefab.transform.parent = gameObject.transform;
						// The negative x scale mirrors the smoke horizontally.
						instantiatedPrefab.transform.localScale = new Vector3(-1.2f,1.2f,1.2f);
				}
		}
		void Small_water() { // 마차 물 효과
				// Only characters 16 and 23 get the water effect. The prefab is parented to the
				// player first, so the fixed position and the scale apply in the player's local
				// space.
				if (character_value == 16 || character_value == 23) {
						GameObject instantiatedPrefab = Instantiate (Resources.Load ("Prefab/water_effect2"), water_effect.transform.position, water_effect.transform.rotation) as GameObject;
						instantiatedPrefab.name = "waterEffect";
						instantiatedPrefab.transform.parent = player.transform;
						if (character_value == 16) {
				instantiatedPrefab.transform.localPosition = new Vector3(5, 149, 0);
						}
						instantiatedPrefab.transform.localScale = new Vector3(0.4f,0.4f,0.4f);
				}
		}

		IEnumerator one_sec_game_over() {
				// Any non-zero removeAD value counts as purchased and suppresses the banner and
				// interstitial ads.
				bool isbuyRemove = PlayerPrefs.GetInt("removeAD", 0) == 0 ?  false  : true;
				touch_panel_left.SetActive(false);
				touch_panel_right.SetActive(false);
				player.GetComponent<Rigidbody>().useGravity = true;
				if(!isbuyRemove) {
						Advertise.AdvertiseManager.getInstance.HideBannerAdvertise();
				}
				hard_Achievement ();
				yield return new WaitForSeconds (0.5f);
				// A revival is offered only when none was used this round and the run lasted more
				// than 10 seconds after the 2.5-second offset; otherwise the stored revival time
				// is cleared.
				if (TempstaticMemory.revival_time == 0 && Time.timeSinceLevelLoad - 2.5f - first_time > 10) {
						revival_panel.SetActive (true);
				} else {
						TempstaticMemory.revival_time = 0;
						// Interstitials show at play count 5 and then at each odd count above 5
						// (7, 9, 11 and so on), and not at 0, 1 to 4 or even counts.
						switch (PlayerPrefs.GetInt ("play_count", 0)) {
						case 0:
								break;
						case 5:
								if (!isbuyRemove) {
										Advertise.AdvertiseManager.getInstance.ShowInterstitialAdvertise ();
								}
								break;
						default:
								if (PlayerPrefs.GetInt ("play_count", 0) > 5 && PlayerPrefs.GetInt ("play_count", 0) % 2 == 1) {
										if (!isbuyRemove) {
												Advertise.AdvertiseManager.getInstance.ShowInterstitialAdvertise ();
										}
								}
								break;
				}
	}
				// This sits outside the revival branch, so the game-over panel opens in both
				// cases.
				gameover_panel.SetActive (true);
		}


		/// <summary>
		/// The first call starts a 0.15-second buff, and each call while it runs adds 0.5 seconds.
		/// testExploPower rereads duringTime on every tick, so the running loop lengthens. Two
		/// calls give 0.65 seconds, which the 0.15-second ticks cover in five steps.
		/// </summary>
		public void startExploPower() {
				if(duringTime == 0) {
						duringTime = 0.15f;
						StartCoroutine("testExploPower");
				}
				else {
						duringTime += 0.5f;
				}    
		}

		/// <summary>
		/// true forces a 100-second buff and starts another loop. false takes 100 seconds off,
		/// clamped at 0, so a running loop ends at its next check.
		/// </summary>
		public void startExploPower(bool check) { //강제
				if (check) {
						duringTime = maxDuringTime;
						StartCoroutine("testExploPower");
				} else {
						duringTime -= maxDuringTime;
						if(duringTime<0) {
								duringTime=0;
						}
				}
		}

		
		/// <summary>
		/// Each 0.15-second tick spawns carriage smoke. Resetting duringTime to 0 at the end lets
		/// the next parameterless startExploPower start a fresh buff.
		/// </summary>
		IEnumerator testExploPower() {    
				float _time = 0;
				addPower = 0.8f;
				buff_angry_image.SetActive(true);
				while(_time < duringTime) {
						Small_smoke();
						yield return new WaitForSeconds(0.15f);
						_time+=0.15f;
				}
				buff_angry_image.SetActive(false);
				addPower = 0;
				duringTime =0;
				yield return new WaitForSeconds(0.02f);    
		}

		private void hard_Achievement() {
				// Reads the score back out of the best label built in Update.
				int bestscore_hard = int.Parse (best.text.Split (' ') [1]);
				if (Social.localUser.authenticated) {
						Social.ReportScore (bestscore_hard, timeTableId, result => {});
						// Progress is a percentage of each threshold and can exceed 100: a best of
						// 45 reports 150 for the 30 threshold and 90 for the 50 threshold.
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Time", 30), bestscore_hard / 30f * 100, result => { });
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Time", 50), bestscore_hard / 50f * 100, result => { });
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Time", 120), bestscore_hard / 120f * 100, result => { });
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Time", 150), bestscore_hard / 150f * 100, result => { });
				}
				// Each local reward is granted once, guarded by its own hard_ac flag in
				// PlayerPrefs.
				if (bestscore_hard >= 30 && PlayerPrefs.GetInt ("hard_ac_30", 0) == 0) {
						PlayerPrefs.SetInt ("c_2", 1);
						PlayerPrefs.SetInt ("m_2", 1);
						PlayerPrefs.SetInt ("hard_ac_30", 1);
				}
				if (bestscore_hard >= 50 && PlayerPrefs.GetInt ("hard_ac_50", 0) == 0) {
						PlayerPrefs.SetInt ("c_10", 1);
						PlayerPrefs.SetInt ("m_10", 1);
						PlayerPrefs.SetInt ("hard_ac_50", 1);
				}
				if (bestscore_hard >= 120 && PlayerPrefs.GetInt ("hard_ac_120", 0) == 0) {
						PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 0) + 100);
						PlayerPrefs.SetInt ("hard_ac_120", 1);
				}
				if (bestscore_hard >= 150 && PlayerPrefs.GetInt ("hard_ac_150", 0) == 0) {
						PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 0) + 300);
						PlayerPrefs.SetInt ("hard_ac_150", 1);
				}
		}

		/// <summary>
		/// Called once per round after play_count is incremented; it follows the same pattern as
		/// hard_Achievement, with thresholds of 30, 60 and 100 plays.
		/// </summary>
		private void PlayTime_Achievement() {
				int play_val = PlayerPrefs.GetInt ("play_count", 0);
				if (Social.localUser.authenticated) {
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Play", 30), play_val / 30f * 100, result => { });
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Play", 60), play_val / 60f * 100, result => { });
						Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Play", 100), play_val / 100f * 100, result => { });
				}
				if (play_val >= 30 && PlayerPrefs.GetInt ("play_ac_30", 0) == 0) {
						PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 0) + 30);
						PlayerPrefs.SetInt ("play_ac_30", 1);
				}
				if (play_val >= 60 && PlayerPrefs.GetInt ("play_ac_60", 0) == 0) {
						PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 0) + 60);
						PlayerPrefs.SetInt ("play_ac_60", 1);
				}
				if (play_val >= 100 && PlayerPrefs.GetInt ("play_ac_100", 0) == 0) {
						PlayerPrefs.SetInt ("c_36", 1);
						PlayerPrefs.SetInt ("m_36", 1);
						PlayerPrefs.SetInt ("play_ac_100", 1);
				}
		}

		/// <summary>
		/// Runs at Start and only for a signed-in user. gold_val is read before any bonus, so 990
		/// gold earns the 500 tier's 30 and is stored as 1020, but the 1000 tier waits for a later
		/// call.
		/// </summary>
		private void Gold_Achievement() {
				int gold_val = PlayerPrefs.GetInt ("gold", 0);
				if (Social.localUser.authenticated) {
						if (gold_val >= 500 && PlayerPrefs.GetInt ("gold_ac_500", 0) == 0) {
								Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Gold", 500), gold_val / 500f * 100, result => { });
								PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 0) + 30);
								PlayerPrefs.SetInt ("gold_ac_500", 1);
						}
						if (gold_val >= 1000 && PlayerPrefs.GetInt ("gold_ac_1000", 0) == 0) {
								Social.ReportProgress (AchivIdDatabase.GetAchiveID ("Gold", 1000), gold_val / 1000f * 100, result => { });
								PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold", 0) + 60);
								PlayerPrefs.SetInt ("gold_ac_1000", 1);
						}
				}
		}
}
