/*
 * Keeps the fever gauge. fever_count, raised by other scripts before they call
 * Setting_fever_count, lights that many of the ten child markers named "1" to "10". When the count
 * reaches 10, the gauge is cleared and Fever_ing runs as a self-restarting coroutine. It drops 15
 * coin prefabs at random x positions, one every 0.1 seconds, while fever_back is shown. Start must
 * find the ten children before Setting_fever_count can run.
 */
using UnityEngine;
using System.Collections;

public class Fever_count : MonoBehaviour {

    /// <summary>
    /// Public so balloons can increment it. Values outside 1 to 10 light no markers, and 10 or more
    /// triggers the fever.
    /// </summary>
    public int fever_count=0;

    public GameObject fever_back;
    /// <summary>
    /// Number of coins the current fever has dropped; reset to 0 when a fever starts.
    /// </summary>
    int gold_count;

    private GameObject f_1;
    private GameObject f_2;
    private GameObject f_3;
    private GameObject f_4;
    private GameObject f_5;
    private GameObject f_6;
    private GameObject f_7;
    private GameObject f_8;
    private GameObject f_9;
    private GameObject f_10;

	// Use this for initialization
	void Start () {
        f_1 = gameObject.transform.FindChild("1").gameObject;
        f_2 = gameObject.transform.FindChild("2").gameObject;
        f_3 = gameObject.transform.FindChild("3").gameObject;
        f_4 = gameObject.transform.FindChild("4").gameObject;
        f_5 = gameObject.transform.FindChild("5").gameObject;
        f_6 = gameObject.transform.FindChild("6").gameObject;
        f_7 = gameObject.transform.FindChild("7").gameObject;
        f_8 = gameObject.transform.FindChild("8").gameObject;
        f_9 = gameObject.transform.FindChild("9").gameObject;
        f_10 = gameObject.transform.FindChild("10").gameObject;
        //Fever_count -> fever_count 화면에 보여주기
        Setting_fever_count();
	}
    public void Setting_fever_count()
    {
        // Everything is hidden first so the switch only has to turn markers on, and a lower count
        // after a higher one leaves no stale markers.
        f_1.SetActive(false);
        f_2.SetActive(false);
        f_3.SetActive(false);
        f_4.SetActive(false);
        f_5.SetActive(false);
        f_6.SetActive(false);
        f_7.SetActive(false);
        f_8.SetActive(false);
        f_9.SetActive(false);
        f_10.SetActive(false);
        switch (fever_count)
        {
            case 1:
                f_1.SetActive(true);
                break;
            case 2:
                f_1.SetActive(true);
                f_2.SetActive(true);
                break;
            case 3:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                break;
            case 4:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                break;
            case 5:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                f_5.SetActive(true);
                break;
            case 6:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                f_5.SetActive(true);
                f_6.SetActive(true);
                break;
            case 7:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                f_5.SetActive(true);
                f_6.SetActive(true);
                f_7.SetActive(true);
                break;
            case 8:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                f_5.SetActive(true);
                f_6.SetActive(true);
                f_7.SetActive(true);
                f_8.SetActive(true);
                break;
            case 9:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                f_5.SetActive(true);
                f_6.SetActive(true);
                f_7.SetActive(true);
                f_8.SetActive(true);
                f_9.SetActive(true);
                break;
            case 10:
                f_1.SetActive(true);
                f_2.SetActive(true);
                f_3.SetActive(true);
                f_4.SetActive(true);
                f_5.SetActive(true);
                f_6.SetActive(true);
                f_7.SetActive(true);
                f_8.SetActive(true);
                f_9.SetActive(true);
                f_10.SetActive(true);
                break;
            // Zero, negative values and values above 10 fall through with all markers hidden.
            default:
                break;
        }
        // At 10 the switch lights all ten markers, and this same call hides them again, so a full
        // gauge is never drawn. The count restarts at 0 and the coin shower begins.
        if (fever_count >= 10)
        {
            fever_count = 0;
            gold_count = 0;
            f_1.SetActive(false);
            f_2.SetActive(false);
            f_3.SetActive(false);
            f_4.SetActive(false);
            f_5.SetActive(false);
            f_6.SetActive(false);
            f_7.SetActive(false);
            f_8.SetActive(false);
            f_9.SetActive(false);
            f_10.SetActive(false);
            StartCoroutine("Fever_ing");
        }
    }
    IEnumerator Fever_ing()
    {
        // Each run drops one coin and restarts itself after 0.1 seconds. gold_count goes from 1 to
        // 15 over about 1.5 seconds, and the sixteenth run hides fever_back and stops.
        if (gold_count < 15)
        {
            gold_count++;
            // The prefab is loaded from Resources and placed under TouchPanel/fever_point. Its
            // local scale is reset after reparenting so the parent's scale does not resize the
            // coin.
            GameObject fever_gold = Instantiate(Resources.Load("Prefab/fever_gold_pos")) as GameObject;
            fever_gold.transform.parent = GameObject.Find("TouchPanel").transform.FindChild("fever_point");
            // Integer Random.Range excludes the top, so x runs from -250 to 249 in the parent's
            // local space.
            float random_pos_x = Random.Range(-250, 250);
            fever_gold.transform.localScale = new Vector3(1, 1, 1);
            fever_gold.transform.localPosition = new Vector3(random_pos_x, 0, 0);

            fever_back.SetActive(true);

            yield return new WaitForSeconds(0.1f);

            StartCoroutine("Fever_ing");
        }
        else
        {
            fever_back.SetActive(false);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
