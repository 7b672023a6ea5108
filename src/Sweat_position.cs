/*
 * Places this object at a fixed local offset chosen by a character index, and for two indices
 * moves it out of view and switches on the music effect instead; nothing runs per frame, so the
 * position changes only when sweat_position is called.
 */
using UnityEngine;

public class Sweat_position : MonoBehaviour
{
	/// <summary>
	/// Only ever turned on here and never off, so once index 21 or 25 shows it, it stays active
	/// after later calls unless other code hides it.
	/// </summary>
	public GameObject music_effect;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Places the sweat marker for character index value; 21 and 25 move it far off screen and show
	/// the music effect instead. Values outside 1 to 28 leave it where it is.
	/// </summary>
	public void sweat_position(int value)
	{
		// Most indices share one of three offsets: (25, -115) for 1 to 6, (25, -120) for 8, 10,
		// 13, 14 and 23, and (25, -140) for the other ordinary indices, while 7, 26, 27 and 28
		// each have their own.
		switch (value)
		{
		case 1:
			gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 2:
			gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 3:
			gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 4:
			gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 5:
			gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 6:
			gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 7:
			gameObject.transform.localPosition = new Vector3(-44f, -170f, 0f);
			break;
		case 8:
			gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 9:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 10:
			gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 11:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 12:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 13:
			gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 14:
			gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 15:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 16:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 17:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 18:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 19:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 20:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 21:
			// The marker is moved off screen rather than deactivated, so it stays active;
			// music_effect must be assigned in the inspector or this line throws.
			gameObject.transform.localPosition = new Vector3(2500f, -1200f, 0f);
			music_effect.SetActive(true);
			break;
		case 22:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 23:
			gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 24:
			gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 25:
			gameObject.transform.localPosition = new Vector3(2500f, -1200f, 0f);
			music_effect.SetActive(true);
			break;
		case 26:
			gameObject.transform.localPosition = new Vector3(-10f, -220f, 0f);
			break;
		case 27:
			gameObject.transform.localPosition = new Vector3(0f, -160f, 0f);
			break;
		case 28:
			gameObject.transform.localPosition = new Vector3(-5f, -155f, 0f);
			break;
		}
	}
}
