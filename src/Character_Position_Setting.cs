/*
 * Places a character's object, a pan object and a carriage sprite at fixed local offsets picked by
 * a selection number. character_position_setting stores the number, resets the object's local
 * rotation, then runs a switch in which each of cases 1 to 38 writes all three local positions.
 * Because these are local positions, each offset is relative to that object's parent. Any other
 * number matches no case, so all three positions stay as they were, while the rotation is still
 * reset.
 */
using UnityEngine;
using System.Collections;

public class Character_Position_Setting : MonoBehaviour {

	/// <summary>
	/// Must be assigned before any call with 1 to 38, since every case sets its local position.
	/// </summary>
	public GameObject pan;
	/// <summary>
	/// Mostly left at zero, but every case from 31 to 38 nudges it; for example, case 38 puts it at
	/// (10, -30).
	/// </summary>
	public GameObject carriage_sprite;
	/// <summary>
	/// Holds the last number passed in, whether or not a case matched it.
	/// </summary>
	int select_num;
	ArrayList c_list = new ArrayList();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each case writes absolute local positions rather than adding to the current ones, so calling
	/// twice with the same number gives the same layout.
	/// </summary>
	public void character_position_setting(int value)
	{
		select_num = value;
		// Quaternion (0, 0, 0, 1) is the identity rotation, so any earlier tilt is cleared before
		// placing; this happens even for a number no case matches.
		gameObject.transform.localRotation = new Quaternion (0f, 0f, 0f,1f);

		// There is no default branch: 0, negative numbers or anything above 38 leave the three
		// positions unchanged.
		switch(select_num)
		{
		// Cases 1 to 3 share one layout. Across the table the pan sits 105 to 107 units below the
		// object: here 135 - 30 = 105, case 5 gives 140 - 34 = 106 and case 8 gives 155 - 48 =
		// 107. A new case that keeps this gap matches the rest.
		case 1:
			gameObject.transform.localPosition = new Vector3(0f,135f,0f);
			pan.transform.localPosition = new Vector3(0f,30f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 2:
			gameObject.transform.localPosition = new Vector3(0f,135f,0f);
			pan.transform.localPosition = new Vector3(0f,30f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 3:
			gameObject.transform.localPosition = new Vector3(0f,135f,0f);
			pan.transform.localPosition = new Vector3(0f,30f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		// Sits 5 lower than cases 1 to 3, with the pan also 5 lower, so the gap stays 105.
		case 4:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 5:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 6:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 7:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 8:
			// The only case that shifts both the object and the carriage 10 units left while the
			// pan stays centred.
			gameObject.transform.localPosition = new Vector3(-10f,155f,0f);
			pan.transform.localPosition = new Vector3(0f,48f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-10f,0f,0f);
			break;
		case 9:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 10:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 11:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,10f,0f);
			break;
		case 12:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-10f,0f,0f);
			break;
		case 13:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 14:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 15:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			// Lifts the carriage 40 units, the highest carriage offset in the table.
			carriage_sprite.transform.localPosition = new Vector3(0f,40f,0f);
			break;
		case 16:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 17:
			// The highest layout, and the only one that also moves the pan sideways, matching the
			// object's 20-unit shift left.
			gameObject.transform.localPosition = new Vector3(-20f,175f,0f);
			pan.transform.localPosition = new Vector3(-20f,70f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 18:
			gameObject.transform.localPosition = new Vector3(0f,150f,0f);
			pan.transform.localPosition = new Vector3(0f,45f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,30f,0f);
			break;
		case 19:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-25f,10f,0f);
			break;
		case 20:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,5f,0f);
			break;
		case 21:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-10f,10f,0f);
			break;
		case 22:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,34f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 23:
			// The lowest layout; the pan drops just below its parent's origin, to y -1.
			gameObject.transform.localPosition = new Vector3(0f,104f,0f);
			pan.transform.localPosition = new Vector3(0f,-1f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 24:
			gameObject.transform.localPosition = new Vector3(0f,155f,0f);
			pan.transform.localPosition = new Vector3(0f,49f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 25:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 26:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 27:
			gameObject.transform.localPosition = new Vector3(0f,155f,0f);
			pan.transform.localPosition = new Vector3(0f,49f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 28:
			gameObject.transform.localPosition = new Vector3(0f,155f,0f);
			pan.transform.localPosition = new Vector3(0f,49f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 29:
			gameObject.transform.localPosition = new Vector3(0f,135f,0f);
			pan.transform.localPosition = new Vector3(0f,30f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 30:
			gameObject.transform.localPosition = new Vector3(0f,135f,0f);
			pan.transform.localPosition = new Vector3(0f,30f,0f);
			carriage_sprite.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 31:
			gameObject.transform.localPosition = new Vector3(0f,135f,0f);
			pan.transform.localPosition = new Vector3(0f,30f,0f);
			// From here through case 38, every layout also moves the carriage, sideways or on both
			// axes; y goes as low as -30 in case 38.
			carriage_sprite.transform.localPosition = new Vector3(-9f,-13f,0f);
			break;
		case 32:
			gameObject.transform.localPosition = new Vector3(0f,120f,0f);
			pan.transform.localPosition = new Vector3(0f,15f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-26f,-5f,0f);
			break;
		case 33:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-16f,-10f,0f);
			break;
		case 34:
			gameObject.transform.localPosition = new Vector3(0f,115f,0f);
			pan.transform.localPosition = new Vector3(0f,10f,0f);
			carriage_sprite.transform.localPosition = new Vector3(-8f,0f,0f);
			break;
		case 35:
			gameObject.transform.localPosition = new Vector3(0f,115f,0f);
			pan.transform.localPosition = new Vector3(0f,10f,0f);
			carriage_sprite.transform.localPosition = new Vector3(5f,0f,0f);
			break;
		case 36:
			gameObject.transform.localPosition = new Vector3(0f,130f,0f);
			pan.transform.localPosition = new Vector3(0f,25f,0f);
			carriage_sprite.transform.localPosition = new Vector3(9f,6f,0f);
			break;
		case 37:
			gameObject.transform.localPosition = new Vector3(0f,140f,0f);
			pan.transform.localPosition = new Vector3(0f,35f,0f);
			carriage_sprite.transform.localPosition = new Vector3(9f,-7.8f,0f);
			break;
		case 38:
			gameObject.transform.localPosition = new Vector3(0f,125f,0f);
			pan.transform.localPosition = new Vector3(0f,20f,0f);
			carriage_sprite.transform.localPosition = new Vector3(10f,-30f,0f);
			break;
		}
	}
}
