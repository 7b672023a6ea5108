/*
 * Provides helpers for the tutorial mask. hide_blackscene hides the black and white panels, the
 * hand pointer and the arrow. hide_leftSide and hide_rightSide show them in mirrored layouts, and
 * touchDisappear and touchAppear toggle the pointer's touch.
 */
using UnityEngine;

public class Tutorial_Character : MonoBehaviour {

	public int stage;

	public GameObject black_scene;
	public GameObject white_scene;
	public GameObject hand_pointer;
	public UISprite arrow;

	void hide_blackscene()
	{
		black_scene.SetActive (false);
		hand_pointer.SetActive (false);
		white_scene.SetActive (false);
		arrow.gameObject.SetActive (false);
	}

	void hide_leftSide()
	{
		black_scene.SetActive (true);
		hand_pointer.SetActive (true);
		white_scene.SetActive (true);
		arrow.gameObject.SetActive (true);
		// The black panel goes to x -150 and the white one to 150, with the pointer at 142.5 and
		// the right arrow; hide_rightSide negates each x and uses the left arrow.
		black_scene.transform.localPosition = new Vector3 (-150f, 0f,0f);
		hand_pointer.transform.localPosition = new Vector3 (142.5f, 0f,0f);
		white_scene.transform.localPosition = new Vector3 (150f, 0f,0f);
		arrow.spriteName = "tutorial_R_arrow";
	}

	void touchDisappear()
	{
		// Only the pointer's BoxCollider is toggled, so the pointer stays visible while it takes
		// no touches.
		hand_pointer.GetComponent<BoxCollider>().enabled = false;
	}

	void touchAppear(){
		hand_pointer.GetComponent<BoxCollider>().enabled = true;
	}

	void hide_rightSide()
	{
		black_scene.SetActive (true);
		hand_pointer.SetActive (true);
		white_scene.SetActive (true);
		arrow.gameObject.SetActive (true);
		black_scene.transform.localPosition = new Vector3 (150f, 0f,0f);
		hand_pointer.transform.localPosition = new Vector3 (-142.5f, 0f,0f);
		white_scene.transform.localPosition = new Vector3 (-150f, 0f,0f);
		arrow.spriteName = "tutorial_L_arrow";
	}
}
