/*
 * Spawns a balloon prefab under this object at random moments while the round has really started.
 */
using UnityEngine;
using System.Collections;

public class Bellator_obejct_create : MonoBehaviour {

    public GameObject addforce;
    private bool bellator_bool;
    private int bellator_count;
    private int balloon_bool;
    private int balloon_count;
    // Use this for initialization
    void Start() {
        StartCoroutine("balloon_seconds_check");
        bellator_bool = false;
    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Self-restarting loop: every second, an integer roll of 1 to 29 (upper bound excluded) spawns
    /// a balloon on a 1, about a 1-in-29 chance. The loop then starts itself again.
    /// </summary>
    IEnumerator balloon_seconds_check() {
        yield return new WaitForSeconds(1f);
		balloon_bool = Random.Range(1, 30);
        if (balloon_bool == 1 && TempstaticMemory.real_start) {
            GameObject instantiatedPrefab = Instantiate(Resources.Load("Prefab/balloon")) as GameObject;
            instantiatedPrefab.transform.parent = gameObject.transform;
            instantiatedPrefab.transform.localPosition = new Vector3(500, 350, 0);
            instantiatedPrefab.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
            balloon_bool = 2;
        }
        StartCoroutine("balloon_seconds_check");
    }
}
