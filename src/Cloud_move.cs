/*
 * Drifts a cloud sideways and wraps it from local x beyond 480 back to -480, keeping its height.
 * Start puts named clouds at fixed spots in the Select scene, or at positions held in
 * TempstaticMemory in any scene other than Home, and Update picks the speed by name.
 */
using UnityEngine;

public class Cloud_move : MonoBehaviour {

	private float minimum = 0.03f;
	private float maximum = 0.06f;

	void Start()
	{
		if(Application.loadedLevelName=="Select")
		{
			if(name=="cloud1")
			{
				gameObject.transform.localPosition = new Vector3(-160f,230f,0f);
			}
			else if(name =="cloud2")
			{
				gameObject.transform.localPosition = new Vector3(155f,220f,0f);
			}
			else if(name == "cloud3")
			{
				gameObject.transform.localPosition = new Vector3(-190f,215f,0f);
			}
		}
		else if(Application.loadedLevelName !="Home")
		{
			if(name=="cloud1")
			{
				gameObject.transform.localPosition = TempstaticMemory.c_1;
			}
			else if(name =="cloud2")
			{
				gameObject.transform.localPosition = TempstaticMemory.c_2;
			}
			else if(name == "cloud3")
			{
				gameObject.transform.localPosition = TempstaticMemory.c_3;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if(name=="cloud1")
		{
			minimum = 0.04f;
			maximum = 0.08f;
		}
		else if(name == "cloud3")
		{
			minimum = 0.02f;
			maximum = 0.04f;
		}
		
		
		// Moves the world position at minimum units per second, for example 0.04 for cloud1 and
		// 0.03 for other names, while the wrap test reads the local position.
		gameObject.transform.position += new Vector3 (minimum*Time.deltaTime,0f,0f);
		if(gameObject.transform.localPosition.x > 480)
		{
			gameObject.transform.localPosition = new Vector3(-480f,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}
	}
}
