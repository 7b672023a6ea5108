/*
 * Runs a scripted tutorial whose progress is kept in stage_count. At stages 0 and 1 the player
 * must hold the touch pointer until player_obj's rotation reaches a target, which Update checks;
 * from stage 2 on, each click on the pointer advances one stage. Tutorial_Process shows and hides
 * UI for each stage and starts coroutines that slide gold objects, award 50 and then 100 gold, and
 * finally open the gacha panel. A click on that panel loads the Gacha scene.
 */
using UnityEngine;
using System.Collections;

public class Tutorial_Controller : MonoBehaviour {

	private int stage_count;

	public GameObject character_obj;
	Animator character_animation;

	public UILabel gold_label;
	public Transform GoldGetObj;
	public Transform GoldGetObj2;

	//Button
	public GameObject touchPointer;
	public GameObject black_scene;
	public GameObject gacha_panel;
	public GameObject white_scene;
	public GameObject arrow;
	public GameObject player_obj;

	bool leftpress;
	bool rightpress;
	/// <summary>
	/// onetime and onetime2 let each hold stage advance only once, since Update keeps checking for
	/// as long as the press lasts.
	/// </summary>
	bool onetime;
	bool onetime2;

	// Use this for initialization
	void Start () {
		character_animation = character_obj.GetComponent<Animator> ();
		StartCoroutine (delay_start_tuto ());
		UIEventListener.Get (touchPointer).onClick += Button_On;
		UIEventListener.Get (touchPointer).onPress += onButtonPressed;
	}
	
	void Update () {
		if(rightpress == true)
		{
			character_animation.SetBool("Press",true);
			// This is the z component of the rotation quaternion, not an angle in degrees; holding
			// until it drops below 0.1 ends stage 0.
			if(player_obj.transform.localRotation.z < 0.1 && onetime == false)
			{
				Tutorial_Process(++stage_count);
				onetime = true;
			}
		}
		if(leftpress == true)
		{
			character_animation.SetBool("Press2",true);
			if(player_obj.transform.localRotation.z > -0.03 && onetime2 == false)
			{
				// Stage 1 needs z strictly between -0.03 and 0.03.
				if(player_obj.transform.localRotation.z < 0.03)
				{
					Tutorial_Process(++stage_count);
					onetime2 = true;
				}
			}
		}
	}

	void onButtonPressed (GameObject go, bool isDown) {
		
		// A release resets both press flags and the animator bool, so releasing before the target
		// leaves the stage unchanged and the player has to press again.
		if (go.Equals (touchPointer) && isDown == true && stage_count == 0) {
			Debug.Log ("Pressing");
			rightpress = true;
		}
		else if (go.Equals (touchPointer) && !isDown && stage_count == 0) {
			Debug.Log ("PressEnd");
			rightpress = false;
			leftpress = false;
			character_animation.SetBool("Press",false);
		}

		if (go.Equals (touchPointer) && isDown == true && stage_count == 1) {
			Debug.Log ("Pressing2");
			leftpress = true;
		}
		else if (go.Equals (touchPointer) && !isDown && stage_count == 1) {
			Debug.Log ("PressEnd2");
			leftpress = false;
			rightpress = false;
			character_animation.SetBool("Press2",false);
		}
	}

	void Button_On(GameObject go){
		// Clicks count only from stage 2 on, where no hold is needed; each valid click advances
		// one stage.
		if (go.Equals (touchPointer) && stage_count >= 2) {
			Debug.Log ("now : " + stage_count);
			Tutorial_Process (++stage_count);
			Debug.Log ("next : " + stage_count);
		}
	}

	// Processors!

	void Tutorial_Process(int stage)
	{
		// The switch reads the field; the stage argument equals it in every shown call, because
		// each call passes ++stage_count.
		switch(stage_count)
		{
			case 1:
				arrow.SetActive(false);
				character_animation.SetTrigger("Origin");
				break;
			case 2:
				arrow.SetActive(false);
				white_scene.SetActive(false);
				black_scene.SetActive(false);
				touchPointer.SetActive(false);
				character_animation.SetTrigger("Origin");
				StartCoroutine(gold_obj_move());
				break;
			case 3:
				touchPointer.SetActive(false);
				transform.root.FindChild("moneyEffect").gameObject.SetActive(true);
				// Stage 3 adds one to GameCount and sets gold to 50, saving both to PlayerPrefs;
				// earlier gold is replaced, not added to.
				PlayerPrefs.SetInt("GameCount", PlayerPrefs.GetInt("GameCount") + 1);
				TempstaticMemory.gold = 50;
				PlayerPrefs.SetInt("gold", TempstaticMemory.gold);
				gold_label.text = "50";
				StartCoroutine(gold_obj_out());
				break;
			case 4:
				touchPointer.SetActive(false);
				transform.root.FindChild("moneyEffect").gameObject.SetActive(true);
				transform.root.FindChild("moneyEffect").localPosition = new Vector3(-186.2f, 86.7f, 0f);
				TempstaticMemory.gold = 100;
				PlayerPrefs.SetInt("gold", TempstaticMemory.gold);
				gold_label.text = "100";
				StartCoroutine(gacha_panel_on());
				break;
			default:
				break;
		}
	}

	void Button_on(GameObject go){
		StartCoroutine(end_Scene());
	}

	IEnumerator delay_start_tuto()
	{
		yield return new WaitForSeconds(1.3f);
		character_animation.enabled = true;
	}

	IEnumerator gold_obj_move()
	{
		// stage_count is read when the coroutine starts. At 2 it slides GoldGetObj left until x is
		// 230 or less. At 3 (started from gold_obj_out) it slides GoldGetObj2 right until x is at
		// least -230. In both cases it then brings the pointer back.
		if (stage_count == 2) {
						yield return new WaitForSeconds (2f);
						Vector3 obj_pos = GoldGetObj.transform.localPosition; 
			
						do {
								
								obj_pos = GoldGetObj.transform.localPosition;
								// Each pass moves the object 10 units and waits one physics step.
								obj_pos.x -= 10;
								GoldGetObj.transform.localPosition = obj_pos;
								yield return new WaitForFixedUpdate ();
						} while(obj_pos.x > 230);
			
						yield return new WaitForSeconds (0.5f);
						touchPointer.SetActive (true);
						touchPointer.transform.localPosition = new Vector2 (193f, -15f);
						black_scene.GetComponent<UIWidget> ().SetDimensions (800, 600);
						black_scene.transform.localPosition = new Vector2 (0f, -272f);
				} else if (stage_count == 3) {
			
						Vector3 obj_pos = GoldGetObj2.transform.localPosition; 
			
						do {
				
								obj_pos = GoldGetObj2.transform.localPosition;
								obj_pos.x += 10;
								GoldGetObj2.transform.localPosition = obj_pos;
								yield return new WaitForFixedUpdate ();
						} while(obj_pos.x < -230);
			
						yield return new WaitForSeconds (1.5f);
						touchPointer.SetActive (true);
						touchPointer.transform.localPosition = new Vector2 (-193f, -15f);
						black_scene.GetComponent<UIWidget> ().SetDimensions (800, 600);
						black_scene.transform.localPosition = new Vector2 (0f, -272f);
				}
	}

	IEnumerator gold_obj_out()
	{
		Vector3 obj_pos = GoldGetObj.transform.localPosition; 
		
		do {
			
			obj_pos = GoldGetObj.transform.localPosition;
			obj_pos.x -= 10;
			GoldGetObj.transform.localPosition = obj_pos;
			yield return new WaitForFixedUpdate ();
		} while(obj_pos.x > -550);
		
		yield return new WaitForSeconds (1f);
		transform.root.FindChild("moneyEffect").gameObject.SetActive(false);
		StartCoroutine(gold_obj_move());
	}

	IEnumerator gacha_panel_on()
	{
		Vector3 obj_pos = GoldGetObj2.transform.localPosition; 
		
		do {
			
			obj_pos = GoldGetObj2.transform.localPosition;
			obj_pos.x += 10;
			GoldGetObj2.transform.localPosition = obj_pos;
			yield return new WaitForFixedUpdate ();
		} while(obj_pos.x < 350f );
		
		yield return new WaitForSeconds (1.5f);
		black_scene.transform.localPosition = new Vector2 (0f, 271f);
		yield return new WaitForSeconds (1f);
		gacha_panel.SetActive (true);
		yield return new WaitForSeconds (1f);
		touchPointer.SetActive (true);
		touchPointer.transform.localPosition = new Vector2 (0f, -350f);
		// The pointer reappears with its collider off, so only a click on the gacha panel, handled
		// by Button_on, can move on.
		touchPointer.GetComponent<BoxCollider>().enabled = false;
		UIEventListener.Get (gacha_panel).onClick += Button_on;
	}

	IEnumerator end_Scene()
	{
		yield return null;
		Application.LoadLevel ("Gacha");
	}

	void OnDisable()
	{
		// Unsubscribing stops the gacha panel from calling into this controller after it is
		// disabled.
		UIEventListener.Get (gacha_panel).onClick -= Button_on;
	}
}
