using UnityEngine;

public class Bellator_obejct_move : MonoBehaviour {

    float minimum = 0.004f;
    float maximum = 0.008f;

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
		
        // Time.time is past 1 after the first second, so Lerp is clamped and the rise settles at
        // 0.008 units per frame, making it frame-rate dependent.
        gameObject.transform.position +=
            new Vector3(0, Mathf.Lerp(minimum, maximum, Time.time), 0);
    }
    /// <summary>
    /// Tapping the balloon unlocks item 27 in both the c_ and m_ sets.
    /// </summary>
    private void OnClick() {
        PlayerPrefs.SetInt("m_27", 1);
        PlayerPrefs.SetInt("c_27", 1);
    }
}
