/*
 * Drives an NGUI list of carriage items named "Item 1", "Item 2" and so on. Start fills each
 * item's label with a name from language_Setting. OnEnable unlocks owned items, then marks and
 * centers the current carriage.
 */
using UnityEngine;
using Assets.Scripts.Const;

public class Carriage_Manager : MonoBehaviour {
	
	public GameObject language_setting_object;

    public GameObject bellator_icon;
    public GameObject cross_icon;

	// Use this for initialization
	void OnEnable () {
		Carriage_Check_On ();
        Carriage_Select_Check();

	}

	void Start () {
		language_Setting lang_set = language_setting_object.GetComponent<language_Setting>();
		// Indices run from 1 up to MaxItemCount minus one, so a child named "Item i" with a
		// "label" child must exist for each i.
		for(int i=1; i<TempstaticMemory.MaxItemCount; i++){
			transform.FindChild("Item "+i).FindChild ("label").GetComponent<UILabel>().text = lang_set.getRidingName(i);
		}
	}

	public void Carriage_Select_Check()
	{
        cross_icon.SetActive(false);
        bellator_icon.SetActive(false);

		string cararrige_select = "Item " + TempstaticMemory.carriage_num;
        // Both icons are hidden first, so only the icon for number 28 (cross) or 27 (bellator)
        // stays on.
        if (TempstaticMemory.carriage_num == 28)
        {
            cross_icon.SetActive(true);
        }
        if (TempstaticMemory.carriage_num == 27)
        {
            bellator_icon.SetActive(true);
        }
		gameObject.transform.FindChild (cararrige_select.ToString ()).transform.FindChild ("check").gameObject.SetActive (true);
		gameObject.GetComponent<UICenterOnChild> ().CenterOn (gameObject.transform.FindChild (cararrige_select).transform);
	}

	public void Carriage_Check_On()
	{
            for(int i = 1; i < TempstaticMemory.MaxItemCount; i++)
            {
                // An owned item, one whose c_i is stored as 1, loses its Price child and gets its
                // sprite color reset.
                if (PlayerPrefs.GetInt("c_" + i, 0) == 1)
                {
                    string selectCarriageObj = "Item " + i;
                    gameObject.transform.FindChild(selectCarriageObj).transform.FindChild("Price").gameObject.SetActive(false);
                    gameObject.transform.FindChild(selectCarriageObj).transform.FindChild("UISprite").GetComponent<UISprite>().color = new Color(255f, 255f, 255f, 255f);
                }
            }

	}

	// Update is called once per frame
	void Update () {
	
	}
}
