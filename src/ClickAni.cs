using UnityEngine;

/// <summary>
/// Holds ani_go only. Start and Update are empty.
/// </summary>
public class ClickAni : MonoBehaviour {
	public GameObject ani_go;

	public ClickAni(){

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
