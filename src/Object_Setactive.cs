using UnityEngine;

public class Object_Setactive : MonoBehaviour {

	public GameObject active_obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shows the assigned object; a click while it is already shown changes nothing.
	/// </summary>
	void OnClick()
	{
		active_obj.SetActive (true);
	}
}
