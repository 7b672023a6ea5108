using UnityEngine;
using System.Collections;

public class Fever_coin : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine("four_seconds");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator four_seconds()
    {
        // The coin is removed after 5 seconds.
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }
}
