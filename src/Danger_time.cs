/*
 * Makes a countdown label flash red then white while its text reads 1 to 5, and holds the
 * animator's danger flag during each 0.2-second flash.
 */
using UnityEngine;
using System.Collections;

public class Danger_time : MonoBehaviour {

    private bool ing=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
        // The label text must parse as a short, or short.Parse throws. ing stops a second flash
        // from starting while one is running.
        if(short.Parse(gameObject.GetComponent<UILabel>().text) <=5 && short.Parse(gameObject.GetComponent<UILabel>().text) !=0 && ing==false)
        {
            ing = true;
            StartCoroutine("Danger_time_label");
        }
	}
    IEnumerator Danger_time_label()
    {
        this.gameObject.GetComponent<Animator>().SetBool("danger", true);
        this.gameObject.GetComponent<UILabel>().color = new Color(255, 0, 0);
        yield return new WaitForSeconds(0.1f);
        this.gameObject.GetComponent<UILabel>().color = new Color(255, 255, 255);
        yield return new WaitForSeconds(0.1f);
        // ing is still true at this point, so the else branch runs and clears it. The next Update
        // then starts another flash while the value stays in range.
        if (short.Parse(this.gameObject.GetComponent<UILabel>().text) <= 5 && short.Parse(this.gameObject.GetComponent<UILabel>().text) != 0 && ing==false)
        {
            StartCoroutine("Danger_time_label");
        }
        else
        {
            this.gameObject.GetComponent<Animator>().SetBool("danger", false);
            ing = false;
        }
    }
}
