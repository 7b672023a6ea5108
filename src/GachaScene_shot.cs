/*
 * Runs one gacha draw. The player clicks one of three boxes, the gun fires with a camera shake,
 * 100 gold is taken, and half a second later the prize appears. The prize is a carriage or a
 * character with even odds. Its number is drawn and remapped, its sprite and localised name are
 * shown, and an unlock key is saved. The number is left in TempstaticMemory for the apply button.
 */
using UnityEngine;
using System.Collections;

public class GachaScene_shot : MonoBehaviour {

    public GameObject gun;
    public GameObject gun_effect;
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;
    public GameObject box_effect_1;
    public GameObject box_effect_2;
    public GameObject box_effect_3;
    public GameObject box_arrow_1;
    public GameObject box_arrow_2;
    public GameObject box_arrow_3;
    public GameObject panpare;
    public GameObject white_back;
    public UISprite get_item;
    public GameObject camera;
    public GameObject drum;
    public GameObject language_setting_object;

    public UILabel item_name;
    public UILabel gold_label;
    private UIAtlas carriage_atlas;
    private UIAtlas character_atlas;
    private UIAtlas item_atlas;

    private bool onetime = true;

	// Use this for initialization
	void Start () {
        // Normal time scale is restored because the reveal delay uses WaitForSeconds, which runs
        // on scaled time.
        Time.timeScale = 1f;
        carriage_atlas = Resources.Load("carriages/carriages", typeof(UIAtlas)) as UIAtlas;
        character_atlas = Resources.Load("man_shot/man_shot", typeof(UIAtlas)) as UIAtlas;
        item_atlas = Resources.Load("01 Atlas/item/item", typeof(UIAtlas)) as UIAtlas;
        drum.SetActive(true);

        gold_label.text = PlayerPrefs.GetInt("gold").ToString();

        // Removing before adding ensures the handler is never attached to a box twice.
        UIEventListener.Get(box1).onClick -= Button_on;
        UIEventListener.Get(box1).onClick += Button_on;
        UIEventListener.Get(box2).onClick -= Button_on;
        UIEventListener.Get(box2).onClick += Button_on;
        UIEventListener.Get(box3).onClick -= Button_on;
        UIEventListener.Get(box3).onClick += Button_on;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void Button_on(GameObject go)
    {
        if (go.name == "box1")
        {
            box1.SetActive(false);
            box_effect_1.SetActive(true);

            // Unsubscribing all three boxes makes the first click the only draw; later clicks on
            // the remaining boxes do nothing.
            UIEventListener.Get(box1).onClick -= Button_on;
            UIEventListener.Get(box2).onClick -= Button_on;
            UIEventListener.Get(box3).onClick -= Button_on;
        }
        else if (go.name == "box2")
        {
            box2.SetActive(false);
            box_effect_2.SetActive(true);

            UIEventListener.Get(box1).onClick -= Button_on;
            UIEventListener.Get(box2).onClick -= Button_on;
            UIEventListener.Get(box3).onClick -= Button_on;
        }
        else if (go.name == "box3")
        {
            box3.SetActive(false);
            box_effect_3.SetActive(true);

            UIEventListener.Get(box1).onClick -= Button_on;
            UIEventListener.Get(box2).onClick -= Button_on;
            UIEventListener.Get(box3).onClick -= Button_on;
        }
        



        gun_effect.SetActive(true);
        drum.SetActive(false);
        gun.GetComponent<Animator>().SetTrigger("shot");
        camera.GetComponent<CameraShake>().originalPos = camera.GetComponent<CameraShake>().camTransform.localPosition;
        camera.GetComponent<CameraShake>().shake = 0.05f;



        StartCoroutine("one_sec_get_item");
        TempstaticMemory.gold = PlayerPrefs.GetInt("gold");
        // The 100 cost is taken only when it is affordable; with less gold, the stored total is
        // saved back unchanged. The reveal coroutine starts first but waits half a second, so the
        // label shows the new total before the prize.
        if (TempstaticMemory.gold >= 100)
        {
            TempstaticMemory.gold -= 100;
        }
        PlayerPrefs.SetInt("gold", TempstaticMemory.gold);
        gold_label.text = TempstaticMemory.gold.ToString();
    }
    IEnumerator one_sec_get_item()
    {
        // Pending results are cleared before the wait, so a number left from an earlier draw
        // cannot be applied during the reveal.
        TempstaticMemory.gacha_carriage_num = 0;
        TempstaticMemory.gacha_character_num = 0;
        yield return new WaitForSeconds(0.5f);

        int MaxCount = TempstaticMemory.MaxItemCount;

        box1.SetActive(false);
        box2.SetActive(false);
        box3.SetActive(false);
        box_effect_1.SetActive(false);
        box_effect_2.SetActive(false);
        box_effect_3.SetActive(false);
        box_arrow_1.SetActive(false);
        box_arrow_2.SetActive(false);
        box_arrow_3.SetActive(false);

        gun.SetActive(false);

        panpare.SetActive(true);

        white_back.SetActive(true);
        char row = 'm';
        string upper_string = string.Empty;

        // Random.Range(0, 2) gives 0 or 1, so carriage ('c') and character ('m') are equally
        // likely.
        if (Random.Range(0, 2) < 1)
        {
            row = 'c';
        }
        else
        {
            row = 'm';
        }
        if (row == 'c')
        {
            upper_string = "ridingName";
            // The integer range excludes MaxCount, so num runs from 3 to MaxCount - 1. The listed
            // numbers then become 3, and 27 or 28 become 4, which makes 3 and 4 more likely than
            // the rest.
            int num = Random.Range(3, MaxCount);
            switch(num)
            {
                case 10:
                case 23:
                case 2:
                case 6:
                case 30:
                case 36:
                    num=3;
                    break;
                default:
                    break;
            }
            if (num == 27 || num == 28)
            {
                num = 4;
            }
            get_item.atlas = carriage_atlas;
            // The "00#" format pads to three digits, so 5 gives ridingName005. Carriage 17 uses
            // its _2 sprite.
            get_item.spriteName = upper_string + num.ToString("00#");
            if(num==17)
                get_item.spriteName += "_2";

            item_name.text = language_setting_object.GetComponent<language_Setting>().getRidingName(num).ToString();
            // The unlock key joins the row letter and the number, for example c_5, in the same
            // format as the c_23 and m_23 keys set by balloon achievements.
            PlayerPrefs.SetInt(row + "_" + num, 1);
            TempstaticMemory.gacha_carriage_num = num;
        }
        else if (row == 'm')
        {
            upper_string = "characterName";
            int num = Random.Range(3, MaxCount);
            switch (num)
            {
                case 10:
                case 23:
                case 2:
                case 6:
                case 30:
                case 36:
                    num=3;
                    break;
                default:
                    break;
            }
            if (num == 27 || num == 28)
            {
                num = 4;
            }
            get_item.atlas = character_atlas;
            get_item.spriteName = upper_string + num.ToString("00#");

            item_name.text = language_setting_object.GetComponent<language_Setting>().getCharacterName(num).ToString();
            PlayerPrefs.SetInt(row + "_" + num, 1);
            TempstaticMemory.gacha_character_num = num;
        }

        
        // Resizes the sprite to the native size of the newly chosen atlas image.
        get_item.MakePixelPerfect();
    }
}
