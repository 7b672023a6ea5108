/*
 * Credits one gold as soon as its object starts, updating the shared total, the gold label and
 * PlayerPrefs. It then removes its parent object after 5.5 seconds, or sooner when pressed.
 */
using UnityEngine;
using System.Collections;

public class Fever_coin_get_gold : MonoBehaviour {

    UILabel gold_label;
    UILabel get_gold_label;

	// Use this for initialization
	void Start () {
        gold_label = GameObject.Find("money_label").GetComponent<UILabel>();
        get_gold_label = GameObject.Find("get_money_label").GetComponent<UILabel>();
        // Re-reading stored gold first keeps the total in step with other awards saved directly to
        // PlayerPrefs.
        TempstaticMemory.gold = PlayerPrefs.GetInt("gold", 0);
        TempstaticMemory.gold += 1;
        get_gold_label.text = "+ 1";
        get_gold_label.GetComponent<Animator>().SetTrigger("start");
        gold_label.text = TempstaticMemory.gold.ToString();
        PlayerPrefs.SetInt("gold", TempstaticMemory.gold);

        StartCoroutine("five_seconds_destory");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator five_seconds_destory()
    {
        yield return new WaitForSeconds(5.5f);
        Destroy(this.gameObject.transform.parent.gameObject);
    }
    void OnPress()
    {
        // A press destroys the parent only when the parent's name contains "fever"; otherwise it
        // does nothing.
        if (gameObject.transform.parent.name.Contains("fever"))
        {
            Destroy(gameObject.transform.parent.gameObject);
        }
    }
}
