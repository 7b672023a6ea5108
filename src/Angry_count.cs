using UnityEngine;

public class Angry_count : MonoBehaviour {

    public GameObject addforce;
    private GameObject gage;

	// Use this for initialization
	void Start () {
        gage = gameObject.transform.FindChild("gage_anch").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
        // Above 100 the gauge keeps its last scale; for example, a count of 50 gives half width.
        if (addforce.GetComponent<AddForce>().power_count <= 100)
        {
            // The 0.01 factor maps 0-100 onto a scale of 0-1.
            gage.transform.localScale = new Vector3(addforce.GetComponent<AddForce>().power_count * 0.01f, 1, 1);
        }
	}
}
