/*
 * Spawns moving objects as children of this object from three coroutines. horse_seconds_check and
 * miner_checker each wait, roll a random number whose odds depend on now_time, spawn on a roll of
 * 1 once TempstaticMemory.real_start is set, and then restart themselves. Update starts a fresh
 * one_seconds_time_checker every frame; each one waits 1.1 s, copies the AddForce label into
 * now_time, and spawns any train or macha whose second, drawn in Start, equals the label. Miners
 * share the thief_path_use lane flags with path_use_on, which frees a lane a miner claimed.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns horses and miners on repeating random timers and schedules trains and natives against
/// the countdown shown by AddForce.
/// </summary>
public class Create_Gold_object : MonoBehaviour {
	public GameObject addforce;

	const int horse_min_value = 4;
	const int macha_min_value = 0;
	const int thief_min_value = 3;
	const int train_min_value = 0;
	const int indian_min_value = 0;
	const int indians_min_value = 0;

	int indian_count;
	int indians_count;

	int macha_count;
	int train_count;
	int thief_count;
	/// <summary>
	/// Sized 11, while Start draws at most 9 macha; train_time holds the single train Start can
	/// draw.
	/// </summary>
	int[] macha_time = new int[11];
	int[] train_time = new int[1];
	int[] indians_time;
	int[] indian_time;
	int[] thief_time;
	float now_time;
	bool[] indian_check;
	bool[] indians_check;
	bool[] macha_check;
	bool[] train_check;
	bool[] thief_check;

	/// <summary>
	/// Lane heights for miners; the miner draw picks only indices 0 to 3.
	/// </summary>
	float[] thief_path = {-60f,-152f,-245f,-340f,-442f};
	/// <summary>
	/// True means the lane is free for a new miner.
	/// </summary>
	bool[] thief_path_use;

	int horse_bool;
	int miner_bool;
	int rabbit_bool;

	IEnumerator horse_seconds_check()
	{
		yield return new WaitForSeconds(0.8f);

		// Integer Random.Range excludes the upper bound, so the chance of a 1 is 1 in 9 below 20,
		// 1 in 7 below 40, 1 in 4 below 60 and 1 in 2 from 60 on.
		if(now_time < 20f)
		{
			horse_bool = Random.Range(1,10);
		}
		else if(now_time < 40f)
		{
			horse_bool = Random.Range(1,8);
		}
		else if(now_time < 60f)
		{
			horse_bool = Random.Range(1,5);
		}
		else
		{
			horse_bool = Random.Range(1,3);
		}
		
		// If the label text isn't a whole number within short range, Parse throws and this
		// coroutine ends without restarting.
		int time = short.Parse(addforce.GetComponent<AddForce>().time.text);
		if(horse_bool==1 && TempstaticMemory.real_start)
		{
			GameObject horse = Instantiate(Resources.Load("Prefab/horse")) as GameObject;
			horse.transform.parent = gameObject.transform;
			
			int temp = Random.Range(1,3);
			
			// Left-side spawns at x -450 are mirrored with a negative x scale and get right =
			// false; right-side spawns at 450 get right = true. Miners, trains and macha follow
			// the same pattern.
			if(temp==1)
			{
				horse.transform.localPosition = new Vector3(-450f,50f,0f);
				horse.transform.localScale = new Vector3(-1f,1f,1f);
				horse.GetComponent<Gold_object_move>().right = false;
			}
			else
			{
				horse.transform.localPosition = new Vector3(450f,50f,0f);
				horse.transform.localScale = new Vector3(1f,1f,1f);
				horse.GetComponent<Gold_object_move>().right = true;
				
			}
			
			horse_bool = 2;
		}
		// Restarting by name keeps this roll repeating every 0.8 s.
		StartCoroutine("horse_seconds_check");
	}

	void Start () {
		

		StartCoroutine("horse_seconds_check");
		StartCoroutine("miner_checker");
		// Default draws for other scenes; the easy, hard and trial scenes replace the thief and
		// indian counts and the scheduling bound below.
		thief_count = Random.Range(3,18);
		macha_count = Random.Range(0,10);
		train_count = Random.Range(0,2);

		indian_count = Random.Range(0,6);
		indians_count = Random.Range(0,2);
		// Exclusive upper bound for scheduled seconds: 150 gives seconds 1 to 149, and trial's 100
		// gives 1 to 99.
		int random_value = 150;
		
		if(Application.loadedLevelName == "easy" || Application.loadedLevelName == "hard")
		{
			random_value = 150;
		
			thief_count = Random.Range(13,30);
			indian_count = Random.Range(2,8);
		}
		else if(Application.loadedLevelName == "trial")
		{
			random_value = 100;
			thief_count = Random.Range(5,10);
			indian_count = Random.Range(2,8);
		}
		

		if(thief_count>0)
		{
			thief_check = new bool[thief_count];
			thief_time = new int[thief_count];
			// Five lanes start free. This block runs in every scene because the smallest possible
			// thief_count is 3, so miner_checker always finds the array allocated.
			thief_path_use = new bool[5];
			for(int i = 0; i < 5; i ++)
			{
				thief_path_use[i] = true;
			}
			for(int i =0 ;i < thief_count; i ++)
			{
				thief_check[i] = true;
				
				thief_time[i] = Random.Range(1,random_value);
			}
		}
		if(indian_count>0)
		{
			indian_check = new bool[indian_count];
			indian_time = new int[indian_count];
			for(int i =0 ;i < indian_count; i ++)
			{
				indian_check[i] = true;
				
				indian_time[i] = Random.Range(5,random_value);
			}
		}
		if(indians_count>0)
		{
			indians_check = new bool[indians_count];
			indians_time = new int[indians_count];
			for(int i =0 ;i < indians_count; i ++)
			{
				indians_check[i] = true;
			
				indians_time[i] = Random.Range(7,random_value+8);
			}
		}
		if(macha_count >0)
		{
			macha_check = new bool[macha_count];
			
			
			for(int i = 0 ; i < macha_count;i ++)
			{
				macha_check[i] = true;
				
				macha_time[i] = Random.Range(1,random_value);
			}
		}
		if(train_count >0)
		{
			train_check = new bool[train_count];
			
			
			
			for(int i = 0 ; i< train_count;i ++)
			{
				train_check[i] = true;
				
				train_time[i] = Random.Range(1,random_value);
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// A new checker starts every frame, so many overlap and several finish within the same
		// second; the check flags are what limit each scheduled spawn to one.
		StartCoroutine("one_seconds_time_checker");
	}

	public void path_use_on(int number)
	{
		// number must be 0 to 4; the lane then becomes available to the next miner.
		thief_path_use[number] = true;
	}

	IEnumerator miner_checker()
	{
		yield return new WaitForSeconds(1f);
			
			
		// The chance of a 1 is 1 in 29 below 10, 1 in 19 below 30 and 1 in 9 otherwise.
		if(now_time < 10f)
		{
			miner_bool = Random.Range(1,30);
		}
		else if(now_time < 30f)
		{
			miner_bool = Random.Range(1,20);
		}
		else
		{
			miner_bool = Random.Range(1,10);
		}
		
		int time = short.Parse(addforce.GetComponent<AddForce>().time.text);
		if(miner_bool==1 && TempstaticMemory.real_start)
		{
			bool path_free= false;
			// Only lanes 0 to 3 are checked, matching the lanes the draw below can pick; without a
			// free one, the do-while would never end.
			for(int i = 0 ; i < 4;i ++)
			{
				path_free |= thief_path_use[i];
			}
			if(path_free)
			{
			GameObject miner = Instantiate(Resources.Load("Prefab/miner")) as GameObject;
			miner.transform.parent = gameObject.transform;
			
			int temp = Random.Range(1,3);
			int set = 0;
				do
				{
					set = Random.Range(0,4);
				}while(thief_path_use[set] == false);
				thief_path_use[set] = false;

			// The lane index is carried in the name; for example, miner_2 spawns at y -245.
			miner.name = "miner_" + set;
				float temp2 = 0f;
			if(temp==1)
			{
				temp2 = -450f;
				miner.transform.localScale = new Vector3(-0.9f,0.9f,1f);
				miner.GetComponent<Gold_object_move>().right = false;
			}
			else
			{
					temp2 = 450f;
				miner.transform.localScale = new Vector3(0.9f,0.9f,1f);
				miner.GetComponent<Gold_object_move>().right = true;
				
				}
				miner.transform.localPosition = new Vector3(temp2,thief_path[set],0f);
			miner_bool = 2;
			}
		}
		StartCoroutine("miner_checker");
	}
	
	IEnumerator one_seconds_time_checker()
	{
		yield return new WaitForSeconds(1.1f);
		
		
		int time = short.Parse(addforce.GetComponent<AddForce>().time.text);
		// The spawn odds of horses and miners follow the round's clock.
		now_time = time;
	
		
		for(int i =0; i < train_count;i ++)
		{
			if(!train_check[i])
				continue;
			
			// A train scheduled for second 15 or earlier never appears.
			if(train_time[i]>15 && train_time[i] == time)
			{
				GameObject train = Instantiate(Resources.Load("Prefab/train")) as GameObject;
				train.transform.parent = gameObject.transform;

				
				int temp = Random.Range(1,3);
				
				if(temp==1)
				{
					train.transform.localPosition = new Vector3(-1550f,50f,0f);
					train.transform.localScale = new Vector3(-0.4f,0.4f,1f);
					train.GetComponent<Gold_object_move>().right = false;
				}
				else
				{
					train.transform.localPosition = new Vector3(1550f,50f,0f);
					train.transform.localScale = new Vector3(0.4f,0.4f,1f);
					train.GetComponent<Gold_object_move>().right = true;
					
				}
				
				train_check[i] = false;
			}
		}
		
		for(int i =0; i < macha_count;i ++)
		{
			if(!macha_check[i])
				continue;
			
			// A native appears at its drawn second as one of the five kinds.
			if(macha_time[i] == time)
			{
				GameObject macha = Instantiate(Resources.Load("Prefab/macha")) as GameObject;
				macha.transform.parent = gameObject.transform;
				
				int kind = Random.Range(0,5);
				// Kinds 0 and 1 append to the clone's name, which Unity gives as the prefab name
				// plus (Clone), while kinds 2 to 4 replace the name outright.
				if(kind==0) macha.name += "_Reverse";
				else if(kind==1) macha.name += "_Blind";
				else if(kind==2) macha.name = "macha_Gold";
				else if(kind==3) macha.name = "macha_zzz";
				else macha.name = "macha";
				
				int temp = Random.Range(1,3);
				
				if(temp==1)
				{
					macha.transform.localPosition = new Vector3(-450f,50f,0f);
					macha.transform.localScale = new Vector3(-1f,1f,1f);
					macha.GetComponent<Gold_object_move>().right = false;
				}
				else
				{
					macha.transform.localPosition = new Vector3(450f,50f,0f);
					macha.transform.localScale = new Vector3(1f,1f,1f);
					macha.GetComponent<Gold_object_move>().right = true;
				}
				
				macha_check[i] = false;
			}
		}
	}


}
