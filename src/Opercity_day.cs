/*
 * Fades this object's UISprite in and out on a 20-second cycle driven by a time label on the
 * AddForce component. Each check waits 1.1 seconds, parses the shown time and acts only when it
 * differs from the last value read. The sprite fades out at 10 past each multiple of 20 and fades
 * back in at each nonzero multiple of 20.
 */
using UnityEngine;
using System.Collections;

public class Opercity_day : MonoBehaviour
{
	public GameObject addforce;
	int time;
	int last_time;

	void Update(){

		// Starts a new coroutine every frame, so many checks overlap; only the first to read a
		// trigger second starts its fade.
		StartCoroutine(FadeIn_and_Out(2f));

	}

	public IEnumerator FadeIn_and_Out(float duration){
		yield return new WaitForSeconds(1.1f);
		if(Application.loadedLevelName != "TimeTrial"){
			// short.Parse accepts only numeric text and throws FormatException otherwise; the
			// TimeTrial scene reads sum_time instead of time.
			time = short.Parse(addforce.GetComponent<AddForce>().time.text);
		}else if (Application.loadedLevelName == "TimeTrial"){
			time = short.Parse(addforce.GetComponent<AddForce>().sum_time.text);
		}
		if(time == last_time){
			yield break;
		}
		last_time = time;

		// For example, 30 % 20 = 10 fades out and 40 % 20 = 0 fades in; 0 is excluded even though
		// it passes the % 20 == 0 test.
		if(time%20 == 10 && time != 0){
			StartCoroutine(FadeOut(duration));
		}
		else if(time%20 == 0 && time != 0){
			StartCoroutine(FadeIn (duration));
		}
	}


	public IEnumerator FadeOut(float duration){
		UISprite mat = gameObject.GetComponent<UISprite>();
		while( mat.color.a > 0f ){
			Color newColor = mat.color;
			// Alpha drops by deltaTime/duration each frame, so with duration 2 a fade from 1 to 0
			// takes about two seconds.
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
