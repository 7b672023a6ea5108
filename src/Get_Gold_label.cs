/*
 * Fades the attached UILabel's alpha in or out over two seconds when another script sets fade_in
 * or fade_out; a finished fade-in holds for two seconds and then queues a fade-out.
 */
using UnityEngine;
using System.Collections;

public class Get_Gold_label : MonoBehaviour {
	
	public bool fade_in = false;
	public bool fade_out = false;
	
    void Start()
    {
    }
	
	void Update(){
		
		// Each flag starts one fade and is cleared, so fades do not stack.
		if (fade_in){
			fade_in = false;
			StartCoroutine (FadeIn (2f));
		}else if(fade_out){
			fade_out = false;
			StartCoroutine (FadeOut (2f));
		}
	}
	
    public IEnumerator FadeOut(float duration) {
        UILabel mat = this.gameObject.GetComponent<UILabel>();
        while (mat.color.a > 0) {
            Color newColor = mat.color;
            // Each frame moves alpha by deltaTime/duration, so a full change takes about duration
            // seconds; for example, 2 s at 60 fps is about 0.008 per frame.
            newColor.a -= Time.deltaTime / duration;
            mat.color = newColor;
            yield return null;
        }
	}
    public IEnumerator FadeIn(float duration) {
        UILabel mat = this.gameObject.GetComponent<UILabel>();
		while (mat.color.a < 1){
            Color newColor = mat.color;
            newColor.a += Time.deltaTime / duration;
            mat.color = newColor;
			yield return null;
		}
		yield return new WaitForSeconds(2f);
		
		fade_in = false;
		fade_out = true;
	}
}
