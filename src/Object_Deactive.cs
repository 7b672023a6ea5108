/*
 * Asks the Record_Menu_Buttons on Menu_board4 to run CheckGachaOn, then hides the target object.
 */
using UnityEngine;

public class Object_Deactive : MonoBehaviour {

	public GameObject deactive_obj;

	void OnClick()
	{
		// DontRequireReceiver means no error if CheckGachaOn does not exist; Menu_board4 must be
		// active for GameObject.Find to return it.
		GameObject.Find ("Menu_board4").GetComponent<Record_Menu_Buttons> ().SendMessage ("CheckGachaOn", SendMessageOptions.DontRequireReceiver);
		deactive_obj.SetActive (false);
	}
}
