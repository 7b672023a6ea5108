/*
 * Once TempstaticMemory.end is true, start is false and the player's BoxCollider is enabled,
 * places the dust on one side; after 0.3 s it removes the player's and pan's Rigidbodies and shows
 * the dust, with onetime limiting this to once. Every frame, the dust is hidden whenever its
 * sprite animation isn't playing.
 */
using UnityEngine;
using System.Collections;

public class Dust_Ani : MonoBehaviour {

	public GameObject dust;
	public GameObject player_object;
	public GameObject pan_object;
	bool onetime = true;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if(TempstaticMemory.end==true)
		{
			if(TempstaticMemory.start==false && onetime==true && player_object.GetComponent<BoxCollider>().enabled == true)
			{
				StartCoroutine(one_sec_dust());
				// z is a quaternion component, not an angle: positive puts the dust at x -25,
				// negative at x 25, and exactly 0 leaves it in place.
				if(player_object.transform.localRotation.z > 0f)
				{
					if(player_object.transform.localRotation.z < 1f)
						dust.transform.localPosition = new Vector3(-25f,111f,0f);
				}
				else if(player_object.transform.localRotation.z > -1f)
                {
					if(player_object.transform.localRotation.z < 0f)
						dust.transform.localPosition = new Vector3(25f,111f,0f);
				}
                onetime = false;
			}

		}
		if(dust.GetComponent<UISpriteAnimation>().isPlaying == false)
		{
			dust.SetActive(false);
		}

	}

	IEnumerator one_sec_dust()
	{
		yield return new WaitForSeconds(0.3f);

		Destroy(player_object.GetComponent<Rigidbody>());
		Destroy(pan_object.GetComponent<Rigidbody>());
		dust.SetActive(true);
	}
}
