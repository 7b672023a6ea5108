using UnityEngine;

public class IAP_PupUp_Close : MonoBehaviour {

	public GameObject pop_up;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides the assigned popup, the same as the back key does.
	/// </summary>
	void OnClick()
	{
		pop_up.SetActive (false);
	}
}
