/*
 * Controls one totem. SetTotem scales it to 0.8 and places it: pos 'l' puts it at a random x from
 * 140 to 223.9, and any other letter at a random x from -231 to -138. It also picks the sprite for
 * its command, 'r', 'b' or 'g'. startEffectCor runs a 3-2-1 countdown, flashes a symbol, hides the
 * bubble and sends ReverseEffect, BlindEffect or DoubleEffect up the hierarchy. It then waits
 * persistance_time and fires the Animator's End trigger. Disabling the object destroys it.
 */
using UnityEngine;
using System.Collections;

public class TotemControl : MonoBehaviour {
	char command;
	UISprite body;
	UISprite effect;

	//Timerlabel
	UILabel Timerlabel;
	float durationTime;

	GameObject bubble;
	TotemManage manager;

	//persistance_time
	const float persistance_time = 3;
	Animator anim;
	GameObject buff_effect_panel;

	Vector2 left_position = new Vector2 (-191f, 36f);
	Vector2 right_position = new Vector2 (222f, 36f);
	bool oneTime = true;

	void OnEnable(){
		buff_effect_panel = GameObject.Find("Buff_Effect_panel");
		body = transform.FindChild ("totem").GetComponent<UISprite> ();
		effect = transform.FindChild ("Effect").GetComponent<UISprite> ();
		// Timerlabel and effect are both taken from the Effect child, so that child must carry a
		// UISprite and a UILabel.
		Timerlabel = transform.FindChild ("Effect").GetComponent<UILabel> ();
		anim = GetComponent<Animator> ();
		bubble = transform.FindChild ("Bubble").gameObject;
		effect.alpha = 0;
		Timerlabel.alpha = 1;
	}

	void Start()
	{
		manager = transform.parent.gameObject.GetComponent<TotemManage> (); 
	}

	public void SetTotem(char command, char pos)
	{
		transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		if (pos == 'l') {
			Vector2 temp = new Vector2(Random.Range(140f, 223.9f), 36f);
			transform.localPosition = temp;
		} else {
			Vector2 temp = new Vector2(Random.Range(-231f, -138f), 36f);
			transform.localPosition = temp;
		}
		this.command = command;
		switch (command) {
		case 'r':
			body.spriteName = "totem03";
			break;
		case 'b':
			body.spriteName = "totem01";
			break;
		case 'g':
			body.spriteName = "totem02";
			break;
		default:
			break;
		}
	}

	void startEffectCor(){
		// oneTime turns later calls into no-ops, so one totem starts its effect coroutine once.
		if (oneTime) {
			switch (command) {
			case 'r':
				StartCoroutine (reverse ());
				break;
			case 'b':
				StartCoroutine (blind ());
				break;
			case 'g':
				StartCoroutine (gold ());
				break;
			default:
				break;
			}
			oneTime = false;
		}
	}
	
	IEnumerator three_timer_check()
	{
		int count;
		count = 3;
		Timerlabel.alpha = 1;
		// The loop shows 3, 2, 1 for 0.7 s each: the pre-decrement test turns 3 into 2, then 1,
		// and stops at 0, about 2.1 s in all.
		do{
			Timerlabel.text = count.ToString();
			yield return new WaitForSeconds (0.7f);
		}while(--count > 0);
		Timerlabel.alpha = 0;
		yield return new WaitForFixedUpdate ();
	}

	IEnumerator reverse(){
		yield return StartCoroutine (three_timer_check ());
		effect.spriteName = "rever_symbol";
		effect.MakePixelPerfect ();
		effect.alpha = 1;
		yield return new WaitForSeconds(0.5f);
		effect.alpha = 0;
		bubble.SetActive (false);
		// DontRequireReceiver keeps this from failing when no parent handles the message. Only
		// reverse also shows the reverse icon on Buff_Effect_panel for persistance_time seconds.
		SendMessageUpwards ("ReverseEffect", SendMessageOptions.DontRequireReceiver);
		buff_effect_panel.transform.FindChild("reverse").gameObject.SetActive(true);
		yield return new WaitForSeconds(persistance_time);
		buff_effect_panel.transform.FindChild("reverse").gameObject.SetActive(false);
		anim.SetTrigger ("End");
	}

	IEnumerator blind(){
		yield return StartCoroutine (three_timer_check ());
		effect.spriteName = "fire_symbol";
		effect.MakePixelPerfect ();
		effect.alpha = 1;
		yield return new WaitForSeconds(0.5f);
		effect.alpha = 0;
		bubble.SetActive (false);
		SendMessageUpwards ("BlindEffect", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(persistance_time);
		anim.SetTrigger ("End");
	}
	
	IEnumerator gold(){
		yield return StartCoroutine (three_timer_check ());
		effect.spriteName = "gold_symbol";
		effect.MakePixelPerfect ();
		effect.alpha = 1;
		yield return new WaitForSeconds(0.5f);
		effect.alpha = 0;
		bubble.SetActive (false);
		SendMessageUpwards ("DoubleEffect", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(persistance_time);
		anim.SetTrigger ("End");
	}

	/// <summary>
	/// Disabling ends the totem for good, since the object is destroyed.
	/// </summary>
	void OnDisable(){
		Destroy (this.gameObject);
	}
}
