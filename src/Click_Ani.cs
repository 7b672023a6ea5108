/*
 * Starts Google Play Games sign-in if needed, waits 2.5 seconds, resets game flags in
 * TempstaticMemory and loads the "Game" scene asynchronously. Sign-in runs alongside this. On
 * success, the callback reports achievement progress and unlocks characters for completed
 * achievements through PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Click_Ani : MonoBehaviour {
	public GameObject animation_object;

	const string firstStart = "ACHIEVEMENT_ID_PLACEHOLDER";	// 1성
	void Start(){
		Initialize();
	}
	
	
	void OnClick(){
		
	}

	public void Initialize(){
		
		if (!IsUserAuthenticated()) {
			Debug.Log ("Initialize() Trying to Authenticate User");
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate(ProcessAuthentication);
		}

		// Started whether or not sign-in was needed, so the scene change never waits for the
		// authentication answer.
		StartCoroutine( three_seconds_scene_change());
	}

	private IEnumerator three_seconds_scene_change(){
		yield return new WaitForSeconds(2.5f);

		TempstaticMemory.game_first_start = false;
		TempstaticMemory.first_on = true;
		TempstaticMemory.start = false;
		TempstaticMemory.real_start = false;
		TempstaticMemory.end = false;

		PlayerPrefs.SetString("difficulty","hard");

		AsyncOperation async = Application.LoadLevelAsync("Game");
		Application.backgroundLoadingPriority = ThreadPriority.Low;
		
		// Yields once per frame until the asynchronous load reports done.
		while (!async.isDone)
		{
			yield return true;
		}
	}

	private void ProcessAuthentication(bool success) {
		
		if (success) {
			Debug.Log("Authenticated, checking achievements");
			// A late answer finds the logo scene, and its animation, already gone.
			if (animation_object != null)
				animation_object.GetComponent<Animator>().SetTrigger("start");
			UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);

			Social.LoadAchievementDescriptions(achievements => {
				foreach (IAchievementDescription achievement in achievements) {
					// Progress is the record divided by the achievement's points, times 100,
					// computed in float: a record of 30 with 60 points gives 50.
					Social.ReportProgress(achievement.id,PlayerPrefs.GetInt("record",0)/((float)achievement.points)*100, report_result =>{
						});
				}
			});

			Social.LoadAchievements (achievements => {
				foreach( IAchievement achievement in achievements ){
				if (achievement.completed) {
						// Ids are expected as "achv" plus a number, e.g. "achv2" gives 2, which
						// sets m_10 and c_10; int.Parse throws on any other id.
						int result = int.Parse(achievement.id.Replace("achv",string.Empty));

						if(result == 1){
							PlayerPrefs.SetInt("m_2", 1);
							PlayerPrefs.SetInt("c_2", 1);
							
						}else if(result == 2){
							PlayerPrefs.SetInt("m_10", 1);
							PlayerPrefs.SetInt("c_10", 1);
							
						}else if(result == 3){
							PlayerPrefs.SetInt("m_23", 1);
							PlayerPrefs.SetInt("c_23", 1);
						}else{

						}
					}
				}
			});
		}else
			Debug.Log("Failed to authenticate");
	}

	public bool IsUserAuthenticated() {
		if(Social.localUser.authenticated == true) {
			Debug.Log("User Authenticated");
			return true;
		}
		else {
			Debug.Log("User not Authenticated");
			return false;
		}
	}



}
