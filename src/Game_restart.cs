/*
 * Reloads the Game scene after saving the local positions of three objects into TempstaticMemory
 * and clearing its first_on flag.
 */
using UnityEngine;

public class Game_restart : MonoBehaviour {

	public GameObject c_1;
	public GameObject c_2;
	public GameObject c_3;
	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		TempstaticMemory.first_on = false;
		// Positions are copied before the load because a single-mode scene load destroys these
		// objects.
		TempstaticMemory.c_1 = c_1.transform.localPosition;
		TempstaticMemory.c_2 = c_2.transform.localPosition;
		TempstaticMemory.c_3 = c_3.transform.localPosition;


		ChangeScene ();
	}

	void ChangeScene(){
		UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
	}

}
