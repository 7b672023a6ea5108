/*
 * Hides the assigned object when this one is clicked.
 */
using UnityEngine;

public class Object_Deactive2 : MonoBehaviour {
	
	public GameObject deactivego;
	
	void OnClick()
	{
		deactivego.SetActive (false);
	}
}
