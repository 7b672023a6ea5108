using UnityEngine;
using System.Collections;

public class Buff_Shield_setActive : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine("active_false");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator active_false()
    {
        // The shield stays visible for 2 seconds and is then hidden.
        yield return new WaitForSeconds(2f);
        this.gameObject.SetActive(false);
    }
}
