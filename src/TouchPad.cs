/*
 * Rotates the player about z by moveAngle degrees per frame, driven by the keyboard, screen
 * touches or device tilt depending on the control_type preference. reverseInput and blindEffect
 * let other code flip the steering and toggle the fireblind overlay.
 */
using UnityEngine;

public class TouchPad : MonoBehaviour
{
	public GameObject player;

	public static bool touched;

	private float moveAngle = 4f;

	private void Start()
	{
		touched = true;
	}

	public void reverseInput(bool check)
	{
		// Each call negates the angle whatever check is, so two calls restore normal steering.
		moveAngle *= -1f;
	}

	public void blindEffect(bool check)
	{
		GameObject fireblind = transform.parent.FindChild("BlindEffect").FindChild("fireblind").gameObject;
		if (check)
		{
			fireblind.SetActive(true);
		}
		else
		{
			fireblind.SetActive(false);
		}
	}

	private void Update()
	{
		if (Input.GetKey(KeyCode.A))
		{
			player.transform.Rotate(new Vector3(0f, 0f, moveAngle));
		}
		else if (Input.GetKey(KeyCode.D))
		{
			player.transform.Rotate(new Vector3(0f, 0f, -1f * moveAngle));
		}
		// Touch and tilt steering act only while stop and real_start are true; the A and D keys
		// above skip those checks.
		if (PlayerPrefs.GetString("control_type", "touch") == "touch")
		{
			if (Input.touchCount == 0)
			{
				return;
			}
			if (Input.touchCount == 1 && touched && TempstaticMemory.stop && TempstaticMemory.real_start)
			{
				Vector2 viewport_point = Camera.main.ScreenToViewportPoint(Input.GetTouch(0).position);
				// A touch on the right half turns clockwise and one on the left half turns
				// counterclockwise. A touch at exactly 0.5, or two or more fingers, does nothing.
				if (viewport_point.x > 0.5f)
				{
					player.transform.Rotate(new Vector3(0f, 0f, -1f * moveAngle));
				}
				else if (viewport_point.x < 0.5f)
				{
					player.transform.Rotate(new Vector3(0f, 0f, moveAngle));
				}
			}
		}
		else if (PlayerPrefs.GetString("control_type", "touch") == "acceleration")
		{
			if (!TempstaticMemory.stop || !TempstaticMemory.real_start)
			{
				return;
			}
			// Tilting beyond 0.3 either way turns the player. For example, x -0.5 adds moveAngle,
			// which is 4 degrees unless reversed.
			if (Input.acceleration.x < -0.3f)
			{
				player.transform.Rotate(new Vector3(0f, 0f, moveAngle));
			}
			else if (Input.acceleration.x > 0.3f)
			{
				player.transform.Rotate(new Vector3(0f, 0f, -1f * moveAngle));
			}
		}
	}
}
