/*
 * Tests each collider entering this trigger: its name must not be "Price" and its "Price" child
 * must be inactive.
 */
using UnityEngine;

public class CenterOnRiding : MonoBehaviour {
	public Carrige_buy cab;
	// Use this for initialization
	void Start () {
	}

	void  OnTriggerEnter ( Collider  other  ){

		if (!other.gameObject.name.Equals ("Price") && !other.transform.FindChild("Price").gameObject.activeSelf) 
		{ 
		}



	}
}
