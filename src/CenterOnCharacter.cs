/*
 * On trigger entry, tests the entering object's name against "Price" and whether its "Price" child
 * is active.
 */
using UnityEngine;

public class CenterOnCharacter : MonoBehaviour {
	public  Character_buy chb;

	void  OnTriggerEnter ( Collider  other  ){

		if (!other.gameObject.name.Equals ("Price") && !other.transform.FindChild("Price").gameObject.activeSelf) { 
		} 
	}

}
