using UnityEngine;

public class Character_Down : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Stops the arm animation when the body enters a zone-tagged trigger, or on any trigger
    /// contact while the round is not running.
    /// </summary>
    void OnTriggerEnter(Collider other){
        if (other.tag == "zone" || TempstaticMemory.start == false) {
            GameObject.Find("arm1_object").GetComponent<Animator>().SetBool("start", false);
            GameObject.Find("arm2_object").GetComponent<Animator>().SetBool("start", false);
        }
    }
}
