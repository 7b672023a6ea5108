/*
 * Mirrors the day fader with the fades swapped: this UISprite fades in at 10 past each multiple of
 * 20 and fades out at each nonzero multiple of 20. The time comes from the AddForce label, read
 * 1.1 seconds after each check starts. A fade runs only when the parsed time has changed since the
 * last read.
 */
using UnityEngine;
using System.Collections;

public class Opercity_night: MonoBehaviour
{
	public GameObject addforce;
	int time;
	int last_time;

	void Start(){
	}

	void Update(){

		// Starts a new coroutine every frame, so checks overlap; only the first to read a trigger
		// second starts its fade.
		StartCoroutine(FadeIn_and_Out(2f));
	}
	public IEnumerator FadeIn_and_Out(float duration){
		yield return new WaitForSeconds(1.1f);
		if(Application.loadedLevelName != "TimeTrial"){
			// The TimeTrial scene reads sum_time; other scenes read time. The text must be numeric
			// or short.Parse throws.
			time = short.Parse(addforce.GetComponent<AddForce>().time.text);
		}else if (Application.loadedLevelName == "TimeTrial"){
			time = short.Parse(addforce.GetComponent<AddForce>().sum_time.text);
		}
		if(time == last_time){
			yield break;
		}
		// Recording the value here makes later checks that read the same second stop at the
		// equality test above.
		last_time = time;

		if(time%20 == 10 && time != 0){
			// For example, 50 % 20 = 10 fades in and 60 % 20 = 0 fades out.
			StartCoroutine(FadeIn(duration));
		}
		else if(time%20 == 0 && time != 0){
			StartCoroutine(FadeOut (duration));
		}
	}


	public IEnumerator FadeOut(float duration){
		UISprite mat = gameObject.GetComponent<UISprite>();
		while( mat.color.a >0 ){
			Color newColor = mat.color;
			newColor.a -= Time.deltaTime / duration;
			mat.color = newColor;
			yield return null;
		}
	}

	public IEnumerator FadeIn(float duration){
		UISprite mat = gameObject.GetComponent<UISprite>();
		while( mat.color.a < 1f ){
			Color newColor = mat.color;
			newColor.a += Time.deltaTime / duration;
			mat.color = newColor;
			yield return null;
		}
	}
}
