/*
 * Adjusts a character's parts once play stops, choosing what to change by the object's name.
 */
using UnityEngine;

public class Character_Die_Stop_anim : MonoBehaviour {
    private bool onetime = true;
    // Use this for initialization
    void Start () {
		
    }
	
    // Update is called once per frame
    void Update () {
        // While start is false, character007 sets its parent's box collider center to a fixed
        // offset on every frame.
        if (TempstaticMemory.start == false && gameObject.name == "character007") {
            gameObject.transform.parent.gameObject.GetComponent<BoxCollider>().center = new Vector3(-50, 80, 0);
        }

        // On the first frame after the round ends, the effects on character006 and character032
        // are turned off.
        if (TempstaticMemory.end && TempstaticMemory.start == false && onetime) {
            if (gameObject.name == "character006") {
                gameObject.transform.FindChild("effect_character006").gameObject.SetActive(false);
            }
            if (gameObject.name == "character032") {
                gameObject.transform.FindChild("Wolf").FindChild("ScrachEffect").gameObject.SetActive(false);
            }
            onetime = false;
        }
    }
}
