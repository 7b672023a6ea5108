using UnityEngine;

public class TriggerEnter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Plays the entering object's AudioSource; an object without one throws here.
	/// </summary>
	void OnTriggerEnter(Collider col){

		if(col.gameObject.GetComponent<AudioSource>().isActiveAndEnabled)
		col.gameObject.GetComponent<AudioSource> ().Play ();


	}
}
