using UnityEngine;

public class Sweat_position : MonoBehaviour
{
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
		switch (value)
		{
		case 1:
			this.gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 2:
			this.gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 3:
			this.gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 4:
			this.gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 5:
			this.gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 6:
			this.gameObject.transform.localPosition = new Vector3(25f, -115f, 0f);
			break;
		case 7:
			this.gameObject.transform.localPosition = new Vector3(-44f, -170f, 0f);
			break;
		case 8:
			this.gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 9:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 10:
			this.gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 11:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 12:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 13:
			this.gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 14:
			this.gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 15:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 16:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 17:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 18:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 19:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 20:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 21:
			this.gameObject.transform.localPosition = new Vector3(2500f, -1200f, 0f);
			this.music_effect.SetActive(true);
			break;
		case 22:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 23:
			this.gameObject.transform.localPosition = new Vector3(25f, -120f, 0f);
			break;
		case 24:
			this.gameObject.transform.localPosition = new Vector3(25f, -140f, 0f);
			break;
		case 25:
			this.gameObject.transform.localPosition = new Vector3(2500f, -1200f, 0f);
			this.music_effect.SetActive(true);
			break;
		case 26:
			this.gameObject.transform.localPosition = new Vector3(-10f, -220f, 0f);
			break;
		case 27:
			this.gameObject.transform.localPosition = new Vector3(0f, -160f, 0f);
			break;
		case 28:
			this.gameObject.transform.localPosition = new Vector3(-5f, -155f, 0f);
			break;
		}
	}
}
