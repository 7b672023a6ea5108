using UnityEngine;

/// <summary>
/// Rotates the player by moveAngle degrees per frame from keyboard, screen-half touches or device
/// tilt, chosen by the "control_type" preference.
/// </summary>
public class TouchPad : MonoBehaviour
{
	public GameObject player;

	public static bool touched;

	private float moveAngle = 4f;

	private void Start()
	{
		TouchPad.touched = true;
	}

	public void reverseInput(bool check)
	{
		// Flips the steering direction on each call; check is ignored, so calls must come in pairs
		// to restore normal steering.
		this.moveAngle *= -1f;
	}

	public void blindEffect(bool check)
	{
		GameObject gameObject = base.transform.parent.FindChild("BlindEffect").FindChild("fireblind").gameObject;
		if (check)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	private void Update()
	{
		// Keyboard steering runs even while stopped or before the run starts.
		if (Input.GetKey(KeyCode.A))
		{
			this.player.transform.Rotate(new Vector3(0f, 0f, this.moveAngle));
		}
		else if (Input.GetKey(KeyCode.D))
		{
			this.player.transform.Rotate(new Vector3(0f, 0f, -1f * this.moveAngle));
		}
		if (PlayerPrefs.GetString("control_type", "touch") == "touch")
		{
			int touchCount = Input.touchCount;
			if (touchCount == 0)
			{
				return;
			}
			// Only a single touch steers; a touch exactly at the screen centre does nothing.
			if (Input.touchCount == 1 && TouchPad.touched && TempstaticMemory.stop && TempstaticMemory.real_start)
			{
				Touch touch = Input.GetTouch(0);
				Vector2 vector = touch.position;
				vector = Camera.main.ScreenToViewportPoint(vector);
				if ((double)vector.x > 0.5)
				{
					this.player.transform.Rotate(new Vector3(0f, 0f, -1f * this.moveAngle));
				}
				else if ((double)vector.x < 0.5)
				{
					this.player.transform.Rotate(new Vector3(0f, 0f, this.moveAngle));
				}
			}
		}
		else if (PlayerPrefs.GetString("control_type", "touch") == "acceleration")
		{
			if (!TempstaticMemory.stop || !TempstaticMemory.real_start)
			{
				return;
			}
			// Tilts within plus or minus 0.3 g form a dead zone with no rotation.
			if (Input.acceleration.x < -0.3f)
			{
				this.player.transform.Rotate(new Vector3(0f, 0f, this.moveAngle));
			}
			else if (Input.acceleration.x > 0.3f)
			{
				this.player.transform.Rotate(new Vector3(0f, 0f, -1f * this.moveAngle));
			}
		}
	}
}
