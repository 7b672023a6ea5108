using UnityEngine;

/// <summary>
/// Has no fields or behaviour, and every callback is empty.
/// </summary>
public class GlobalValue : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
