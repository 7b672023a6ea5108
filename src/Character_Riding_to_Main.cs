using UnityEngine;

public class Character_Riding_to_Main : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Clears the race-state flags before loading "Intro" so the next screen starts fresh.
	/// </summary>
	void OnClick(){

		TempstaticMemory.first_on  = true;
		TempstaticMemory.start 	   = false;
		TempstaticMemory.real_start= false;
		TempstaticMemory.end	   = false;
		Application.LoadLevel("Intro");		
		
	}
}
