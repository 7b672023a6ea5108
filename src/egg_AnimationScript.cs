/*
 * SetDisable hides this object, and any disable destroys its parent object.
 */
using UnityEngine;

public class egg_AnimationScript : MonoBehaviour {

	void SetDisable()
	{
		gameObject.SetActive (false);  
	}
	
	void OnDisable()
	{
		Destroy(transform.parent.gameObject);
	}
}
