using UnityEngine;
using System.Collections;

public class Touch_effect_delete : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this touch effect object 0.3 seconds after it appears.
		StartCoroutine("delete");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator delete(){
		yield return new WaitForSeconds(0.3f);
		Destroy (gameObject);
	}
}
