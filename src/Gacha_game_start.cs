using UnityEngine;

public class Gacha_game_start : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Both branches clear first_on and load the "Game" scene.
	/// </summary>
	void OnClick()
	{
		if (gameObject.name == "eq_start_button") {
			TempstaticMemory.first_on = false;
			Application.LoadLevel ("Game");
		} else {
			TempstaticMemory.first_on = false;
			Application.LoadLevel ("Game");
		}
	}
}
