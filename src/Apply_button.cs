/*
 * When clicked, copies any pending gacha carriage or character choice into the current selection
 * and saves it to PlayerPrefs. It then clears both pending values and loads the Game scene
 * asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Apply_button : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
 
	void OnClick () {
		TempstaticMemory.first_on = false;

		// nagetokyuin
		if (TempstaticMemory.gacha_carriage_num != 0) {
			TempstaticMemory.carriage_num = TempstaticMemory.gacha_carriage_num;
			PlayerPrefs.SetInt("carriage_num", TempstaticMemory.carriage_num);
			// Both pending values are cleared here, so when a carriage was pending the character
			// branch below is skipped and the carriage result alone is applied.
			TempstaticMemory.gacha_carriage_num = 0;
			TempstaticMemory.gacha_character_num = 0;
		}

		// character
		if (TempstaticMemory.gacha_character_num != 0) {
			TempstaticMemory.character_num = TempstaticMemory.gacha_character_num;
			PlayerPrefs.SetInt("character_num", TempstaticMemory.character_num);
			TempstaticMemory.gacha_carriage_num = 0;
			TempstaticMemory.gacha_character_num = 0;
		}
		ChangeScene ();
	} 

	void ChangeScene ()
	{
		StartCoroutine (GoToNextScene ());
	}

	IEnumerator GoToNextScene () 
	{ 
		AsyncOperation async = Application.LoadLevelAsync ("Game");  

		while (!async.isDone) {
			yield return true;
		}  
	}
}
