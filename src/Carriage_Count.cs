/*
 * Counts how many of the 27 carriage flags, c_1 through c_27, are stored as 1 in PlayerPrefs. The
 * total goes into TempstaticMemory.carriage_havingnum and is shown on this object's UILabel as
 * "count / 27". The count runs once in Start and can be rerun through the public method.
 */
using UnityEngine;

public class Carriage_Count : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Start triggers the count as soon as this component starts, so the label is filled
		// without an outside call.
		Carriage_count ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Carriage_count()
	{
		// The total is reset first so that a repeated call recounts from zero instead of adding to
		// an earlier total.
		TempstaticMemory.carriage_havingnum = 0;
		
		// GetInt returns 0 for a missing key, so a carriage that was never set is not counted;
		// only the exact value 1 counts, not any other nonzero value.
		if (PlayerPrefs.GetInt ("c_1") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_2") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_3") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_4") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_5") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_6") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_7") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_8") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_9") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_10") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_11") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_12") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_13") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_14") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_15") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_16") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_17") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_18") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_19") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_20") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_21") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_22") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_23") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_24") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_25") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_26") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		if (PlayerPrefs.GetInt ("c_27") == 1) {
			TempstaticMemory.carriage_havingnum += 1;
		}
		
		// Example: with c_1, c_4 and c_9 set to 1, the label reads "3 / 27". The denominator is
		// fixed text and does not follow TempstaticMemory.MaxItemCount.
		gameObject.GetComponent <UILabel> ().text = System.Convert.ToString (TempstaticMemory.carriage_havingnum) + " / 27";
	}
}
