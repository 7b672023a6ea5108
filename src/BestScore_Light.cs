using UnityEngine;

public class BestScore_Light : MonoBehaviour {
    public UILabel time;
    public GameObject best;
    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
        // Raises the stored best the moment the running time passes it. Because the record is
        // updated at once, the trigger fires only once per new second of record.
        int now_value = int.Parse(time.text);
        if (now_value > PlayerPrefs.GetInt("hard_record")){
            gameObject.GetComponent<Animator>().SetTrigger("start");
            best.SetActive(true);
            PlayerPrefs.SetInt("hard_record", now_value);
        }
    }
}
