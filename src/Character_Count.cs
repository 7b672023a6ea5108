/*
 * Counts how many of 27 characters are owned and shows the result as "count / 27" on the UILabel
 * of this same object. Ownership is read from the PlayerPrefs keys m_1 to m_27, and a key counts
 * only when it holds exactly 1. The total is also stored in the static
 * TempstaticMemory.carriage_havingnum.
 */
using UnityEngine;
using System;
public class Character_Count : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The count is taken once, when the object starts. Later purchases leave the label
		// unchanged until Character_count is called again.
		Character_count(); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Character_count(){

		// The static field keeps its value between calls, so it must restart at zero or each call
		// would add onto the previous total.
		TempstaticMemory.carriage_havingnum=0;
			
		// GetInt returns 0 for a missing key, so a character never bought is skipped, and a stored
		// value of 2 would be skipped as well.
		if(PlayerPrefs.GetInt("m_1")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_2")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_3")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_4")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_5")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_6")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_7")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_8")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_9")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		
		if(PlayerPrefs.GetInt("m_10")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_11")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_12")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_13")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_14")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_15")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_16")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_17")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_18")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		
		// The keys stop at m_27, matching the fixed 27 in the label text.
		if(PlayerPrefs.GetInt("m_19")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_20")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_21")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_22")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_23")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_24")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_25")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_26")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }
		if(PlayerPrefs.GetInt("m_27")==1){	TempstaticMemory.carriage_havingnum=TempstaticMemory.carriage_havingnum+1; }

		// With m_3 and m_10 set to 1 and every other key 0 or absent, the label reads "2 / 27".
		gameObject.GetComponent<UILabel>().text=Convert.ToString(TempstaticMemory.carriage_havingnum) + " / 27";
	}	
}
