/*
 * Builds a shareable result card and sends it through an Android share intent. When the object
 * named "screenBackGround" is enabled, it loads a JSON text table and reads the character and
 * carriage numbers from TempstaticMemory. CharacterSet, share_build_setting and
 * share_background_setting then set the card's sprites, and smallDisplayImage puts a thumbnail
 * copy of the card under small_button. Clicking that button runs shareGameScene, which fades the
 * "Front" overlay, captures the screen into partialShare through screenShotPixel, and hands over
 * to sharePicture and SendSystem, which write Score.png and start the intent with localized text.
 * ShareState and Shared_Achievement keep gold, share counts and one-time bonus flags in
 * PlayerPrefs.
 */
using UnityEngine;
using Assets.Scripts.Const;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class TestScreenShot : MonoBehaviour
{
    /// <summary>
    /// Score is read once in OnEnable and its text is copied into displayScore. That copy is what
    /// SendSystem puts in front of the result share message.
    /// </summary>
    public UILabel Score, displayScore;
    public UISprite difficulty;
    public UILabel displayName;
    /// <summary>
    /// On the result card, OnEnable replaces black_Bg with the "BlackBG" sibling, so any value set
    /// in the inspector is only used on other objects. small_button is likewise overwritten on
    /// non-card objects.
    /// </summary>
    public GameObject player_objs, small_button, black_Bg;

    /// <summary>
    /// screenShotPixel writes this texture and SendSystem encodes it, so a capture must finish
    /// before SendSystem runs. Each capture replaces the reference with a new texture.
    /// </summary>
    private Texture2D partialShare;
    /// <summary>
    /// share_character and share_riding are the card's holders for the character copy and the
    /// carriage. display_small is the thumbnail clone; OnDisable destroys it.
    /// </summary>
    private GameObject share_character, share_riding, display_small;

    /// <summary>
    /// Parsed JSON, indexed as data["language"][code][key], where code comes from FindNationCode.
    /// </summary>
    private JsonData data;
    /// <summary>
    /// Set through SetMoneyGetEnable. ShareState grants the coin reward only while it is true.
    /// </summary>
    private bool isMoneyGet;

    /// <summary>
    /// share_build_setting uses deco for carriage numbers up to 33 and deco2 above that, for both
    /// the decoration object and the building.
    /// </summary>
    public UIAtlas deco, deco2;

    /// <summary>
    /// This field is reused: first it holds the thumbnail clone's sprite, then shareGameScene
    /// points it at the "Front" overlay it fades.
    /// </summary>
    private UISprite ScreenSprite;

    /// <summary>
    /// Names are built as prefix plus a three-digit number, for example "character" + "007" for the
    /// child under player_objs, and "ridingName" + "023" for the carriage sprite.
    /// </summary>
    private const string character_sprite_name = "character";
    private const string riding_sprite_name = "ridingName";
    private const string obj_sprite_name = "obj_03_";
    private const string building_sprite_name = "obj_04_";
    private const string sky_sprite_name = "obj_01_";

    /// <summary>
    /// The assignment inside the condition both stores the flag and tests it. True shows the Coin
    /// child under small_button, false leaves Coin as it is, and OnDisable hides it again.
    /// </summary>
    void SetMoneyGetEnable(bool ismoney)
    {
        if (isMoneyGet = ismoney)
        {
            // small_button must have a child named "Coin", otherwise FindChild returns null and
            // this line throws.
            small_button.transform.FindChild("Coin").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Runs every time the object is enabled, so the table is reloaded and the card is rebuilt each
    /// time it appears. The event subscription made here is matched by the removal in OnDisable,
    /// which keeps one handler per enabled instance.
    /// </summary>
    void OnEnable()
    {
        // Resources.Load returns null when "database/data" is missing or is not a TextAsset, and
        // txt.text then throws before any card setup runs.
        TextAsset txt = Resources.Load("database/data") as TextAsset;
        string jsonString = txt.text;
        data = JsonMapper.ToObject(jsonString);

        // Only the result card builds the picture. CharacterSet has to run before
        // smallDisplayImage because the thumbnail is a clone of the card as it stands at that
        // moment.
        if (transform.name == "screenBackGround")
        {
            
            // The score is copied once per enable. A later change to Score does not reach
            // displayScore until the card is enabled again.
            displayScore.text = Score.text;
            share_character = transform.FindChild("Character").gameObject;
            share_riding = transform.FindChild("Carriage").gameObject;
            // BlackBG is looked up as a sibling under this object's parent, and shareGameScene
            // shows it while the capture runs.
            black_Bg = transform.parent.FindChild("BlackBG").gameObject;
            small_button.SetActive(true);
            CharacterSet();
            smallDisplayImage();
        }
        else
        {
            // GameObject.Find only sees active objects, so "close_button" must be active when this
            // runs or small_button ends up null.
            small_button = GameObject.Find("close_button");
        }
        ScreenshotHandler.ScreenshotFinishedSaving += ScreenshotSaved;

    }

    /// <summary>
    /// Undoes what OnEnable and smallDisplayImage set up, so the next enable starts from a hidden
    /// coin, no click handler and a disabled button.
    /// </summary>
    void OnDisable()
    {
        Destroy(display_small);
        ScreenshotHandler.ScreenshotFinishedSaving -= ScreenshotSaved;
        string path = Application.persistentDataPath;
        if (transform.name.Equals("screenBackGround"))
        {
            // Hides the coin so it only shows again if SetMoneyGetEnable(true) is called after the
            // next enable.
            if (small_button.transform.FindChild("Coin").gameObject.activeSelf)
            {
                small_button.transform.FindChild("Coin").gameObject.SetActive(false);
            }
            // Removing the handler keeps a later enable from adding a second Share_button call to
            // the same click.
            UIEventListener.Get(small_button).onClick -= Share_button;
            small_button.GetComponent<UIButton>().enabled = false;
        }

    }

    /// <summary>
    /// Makes the thumbnail by cloning the whole card, already set up by CharacterSet, and putting
    /// it on small_button, which then acts as the share trigger.
    /// </summary>
    void smallDisplayImage()
    {
        ScreenSprite = GetComponent<UISprite>();

        // Instantiate of an active object runs the clone's OnEnable at once. At that point the
        // clone is named "screenBackGround(Clone)", so it takes the non-card branch and does not
        // build a card or a clone of its own.
        display_small = Instantiate(this.gameObject);
        // Removing the script and the panel leaves the clone as plain widgets with no card or
        // sharing logic.
        Destroy(display_small.GetComponent<TestScreenShot>());
        Destroy(display_small.GetComponent<UIPanel>());

        // With the clone as tweenTarget, the button's hover and press colour changes are applied
        // to the thumbnail.
        small_button.GetComponent<UIButton>().tweenTarget = display_small;
        display_small.transform.name = "displaySmall";
        ScreenSprite = display_small.GetComponent<UISprite>();
        // Alpha is forced to 1 because the card itself may be transparent: shareGameScene sets the
        // card's alpha to 0 after sharing.
        ScreenSprite.alpha = 1;
        // After reparenting, the zero position and unit scale put the thumbnail at the centre of
        // the button at its own size.
        display_small.transform.parent = small_button.transform;
        display_small.transform.localPosition = Vector3.zero;
        display_small.transform.localScale = new Vector3(1, 1, 1);
        small_button.GetComponent<UIButton>().enabled = true;
        // This handler is removed in OnDisable, so each enable and disable pair adds and removes
        // it exactly once.
        UIEventListener.Get(small_button).onClick += Share_button;
    }

    /// <summary>
    /// Chooses the character and carriage numbers, places a still copy of the character, then sets
    /// the decorations and background for those numbers.
    /// </summary>
    void CharacterSet()
    {
        int number = TempstaticMemory.character_num;
        int number_ride = TempstaticMemory.carriage_num;
        // A non-zero random pick replaces the stored choice, and zero means no random pick. For
        // example, character_num 3 with random_character_num 12 gives 12.
        if (TempstaticMemory.random_character_num != 0)
        {
            number = TempstaticMemory.random_character_num;
        }
        if (TempstaticMemory.random_carriage_num != 0)
        {
            number_ride = TempstaticMemory.random_carriage_num;
        }
        // "00#" pads to three digits: 7 becomes "007", 12 becomes "012", and 123 stays "123". The
        // padding must match the child names under player_objs and the carriage sprite names.
        string number_character = number.ToString("00#");
        string number_bg = number_ride.ToString("00#");
        print(number_character + " // " + number_bg);
        // Only the first child is destroyed, and Destroy takes effect at the end of the frame. For
        // the rest of this call the old copy is still a child beside the new one.
        if (share_character.transform.childCount > 0)
        {
            GameObject tempObj = share_character.transform.GetChild(0).gameObject;
            Destroy(tempObj);
        }
        // A child named for example "character007" must exist under player_objs; otherwise
        // FindChild returns null and this line throws.
        GameObject share = Instantiate(player_objs.transform.FindChild(character_sprite_name + number_character).gameObject);
        // The Animator and Character_Die_Stop_anim are turned off on the copy so it stays a still
        // pose on the card.
        share.GetComponent<Animator>().enabled = false;
        share.GetComponent<Character_Die_Stop_anim>().enabled = false;
        share.transform.parent = share_character.transform;
        share.transform.localPosition = Vector3.zero;
        share.transform.localScale = new Vector3(1, 1, 1);
        // The decorations depend on both numbers (sprites by character, atlas by carriage), and
        // the background depends on the carriage number only.
        share_build_setting(number, number_ride);
        share_background_setting(number_ride);
    }

    /// <summary>
    /// Sets the "deco_object" and "deco_building" sprites under "background" from the character
    /// number, and moves them in some cases. The same objects are reused on every enable, so a case
    /// that does not set a position keeps the position left by an earlier case or by the prefab.
    /// </summary>
    void share_build_setting(int number, int number_ride)
    {
        string sprite_name = string.Empty;
        GameObject obj = transform.FindChild("background").FindChild("deco_object").gameObject;
        GameObject build = transform.FindChild("background").FindChild("deco_building").gameObject;
        // Carriage 17 lowers the character holder to y = -43. Nothing moves it back for other
        // carriages, so the offset stays in place until the object is rebuilt.
        if (number_ride == 17)
        {
            share_character.transform.localPosition = new Vector3(0, -43, 0);
        }
        // Atlas choice by carriage number: carriage 20 uses deco, and carriage 34 uses deco2 for
        // both sprites. Each sprite name below then has to exist in whichever atlas was chosen.
        if (number_ride <= 33)
        {
            obj.GetComponent<UISprite>().atlas = deco;
            build.GetComponent<UISprite>().atlas = deco;
        }
        else
        {
            obj.GetComponent<UISprite>().atlas = deco2;
            build.GetComponent<UISprite>().atlas = deco2;
        }
        // Worked case: character 5 with carriage 40 uses deco2, object "obj_03_05" and building
        // "obj_04_04" moved to (205, -243). A character number outside 1–38 changes no sprite
        // name.
        switch (number)
        {
            case 1:
                obj.GetComponent<UISprite>().spriteName = "obj_03_01";
                build.GetComponent<UISprite>().spriteName = "obj_04_01";
                break;
            case 2:
                obj.GetComponent<UISprite>().spriteName = "obj_03_02";
                build.GetComponent<UISprite>().spriteName = "obj_04_01";
                break;

            case 3:
                obj.GetComponent<UISprite>().spriteName = "obj_03_03";
                build.GetComponent<UISprite>().spriteName = "obj_04_02";
                break;

            case 4:
                obj.GetComponent<UISprite>().spriteName = "obj_03_04";
                build.GetComponent<UISprite>().spriteName = "obj_04_03";
                break;

            case 5:
                obj.GetComponent<UISprite>().spriteName = "obj_03_05";
                build.GetComponent<UISprite>().spriteName = "obj_04_04";
                build.transform.localPosition = new Vector3(205, -243, 0);
                break;

            case 6:
                obj.GetComponent<UISprite>().spriteName = "obj_03_06";
                build.GetComponent<UISprite>().spriteName = "obj_04_04";
                build.transform.localPosition = new Vector3(205, -243, 0);

                break;
            case 7:
                obj.GetComponent<UISprite>().spriteName = "obj_03_07";
                build.GetComponent<UISprite>().spriteName = "obj_04_06";
                obj.transform.localPosition = new Vector3(-239, -279.83f, 0);
                break;

            case 8:
                obj.GetComponent<UISprite>().spriteName = "obj_03_08";
                build.GetComponent<UISprite>().spriteName = "obj_04_07";

                break;

            case 9:
                obj.GetComponent<UISprite>().spriteName = "obj_03_09";
                build.GetComponent<UISprite>().spriteName = "obj_04_08";
                build.transform.localPosition = new Vector3(205, -278.01f, 0);

                break;

            case 10:
                obj.GetComponent<UISprite>().spriteName = "obj_03_10";
                build.GetComponent<UISprite>().spriteName = "obj_04_09";
                build.transform.localPosition = new Vector3(205, -246f, 0);

                break;

            case 11:
                obj.GetComponent<UISprite>().spriteName = "obj_03_11";
                build.GetComponent<UISprite>().spriteName = "obj_04_10";
                build.transform.localPosition = new Vector3(205, -230f, 0);

                break;

            case 12:
                obj.GetComponent<UISprite>().spriteName = "obj_03_12";
                build.GetComponent<UISprite>().spriteName = "obj_04_11";
                build.transform.localPosition = new Vector3(205, -249f, 0);
                break;

            case 13:
                obj.GetComponent<UISprite>().spriteName = "obj_03_13";
                build.GetComponent<UISprite>().spriteName = "obj_04_12";
                break;

            case 14:
                obj.GetComponent<UISprite>().spriteName = "obj_03_14";
                build.GetComponent<UISprite>().spriteName = "obj_04_13";
                break;

            case 15:
                obj.GetComponent<UISprite>().spriteName = "obj_03_15";
                build.GetComponent<UISprite>().spriteName = "obj_04_14";
                break;

            case 16:
                // Some character numbers reuse another entry's sprites: 16 shares obj_03_01 with
                // 1, and 26 repeats 1's pair exactly.
                obj.GetComponent<UISprite>().spriteName = "obj_03_01";
                build.GetComponent<UISprite>().spriteName = "obj_04_15";

                break;
            case 17:
                obj.GetComponent<UISprite>().spriteName = "obj_03_16";
                build.GetComponent<UISprite>().spriteName = "obj_04_16";

                break;

            case 18:
                obj.GetComponent<UISprite>().spriteName = "obj_03_17";
                build.GetComponent<UISprite>().spriteName = "obj_04_17";
                build.transform.localPosition = new Vector3(205, -210.31f, 0);
                break;

            case 19:
                obj.GetComponent<UISprite>().spriteName = "obj_03_18";
                build.GetComponent<UISprite>().spriteName = "obj_04_18";
                build.transform.localPosition = new Vector3(205, -234.67f, 0);
                break;

            case 20:
                obj.GetComponent<UISprite>().spriteName = "obj_03_19";
                build.GetComponent<UISprite>().spriteName = "obj_04_19";

                break;

            case 21:
                obj.GetComponent<UISprite>().spriteName = "obj_03_20";
                build.GetComponent<UISprite>().spriteName = "obj_04_20";

                break;

            case 22:
                obj.GetComponent<UISprite>().spriteName = "obj_03_22";
                build.GetComponent<UISprite>().spriteName = "obj_04_22";
                obj.transform.localPosition = new Vector3(-238.6f, -204.75f, 0);
                build.transform.localPosition = new Vector3(205, -228.82f, 0);
                break;

            case 23:
                obj.GetComponent<UISprite>().spriteName = "obj_03_23";
                build.GetComponent<UISprite>().spriteName = "obj_04_23";
                build.transform.localPosition = new Vector3(205, -239.37f, 0);
                break;

            case 24:
                obj.GetComponent<UISprite>().spriteName = "obj_03_24";
                build.GetComponent<UISprite>().spriteName = "obj_04_24";

                break;

            case 25:
                obj.GetComponent<UISprite>().spriteName = "obj_03_25";
                build.GetComponent<UISprite>().spriteName = "obj_04_25";

                break;

            case 26:
                obj.GetComponent<UISprite>().spriteName = "obj_03_01";
                build.GetComponent<UISprite>().spriteName = "obj_04_01";
                break;

            case 27:
                obj.GetComponent<UISprite>().spriteName = "obj_03_27";
                build.GetComponent<UISprite>().spriteName = "obj_04_27";
                break;

            case 28:
                obj.GetComponent<UISprite>().spriteName = "obj_03_28";
                build.GetComponent<UISprite>().spriteName = "obj_04_28";
                break;

            case 29:
                obj.GetComponent<UISprite>().spriteName = "obj_03_29";
                build.GetComponent<UISprite>().spriteName = "obj_04_03";
                obj.transform.localPosition = new Vector3(-239, -248f, 0);
                build.transform.localPosition = new Vector3(200, -248f, 0);
                break;
            case 30:
                obj.GetComponent<UISprite>().spriteName = "obj_03_30";
                build.GetComponent<UISprite>().spriteName = "obj_04_09";
                obj.transform.localPosition = new Vector3(-239, -248f, 0);
                build.transform.localPosition = new Vector3(200, -248f, 0);
                break;

            case 31:
                obj.GetComponent<UISprite>().spriteName = "obj_03_31";
                build.GetComponent<UISprite>().spriteName = "obj_04_31";
                obj.transform.localPosition = new Vector3(-239, -250f, 0);
                build.transform.localPosition = new Vector3(190, -255f, 0);
                break;
            case 32:
                obj.GetComponent<UISprite>().spriteName = "obj_03_32";
                build.GetComponent<UISprite>().spriteName = "obj_04_32";
                obj.transform.localPosition = new Vector3(-239, -260, 0);
                build.transform.localPosition = new Vector3(190, -275, 0);
                break;
            case 33:
                obj.GetComponent<UISprite>().spriteName = "obj_03_33";
                build.GetComponent<UISprite>().spriteName = "obj_04_33";
                obj.transform.localPosition = new Vector3(-239, -215, 0);
                build.transform.localPosition = new Vector3(205, -140, 0);
                break;

            case 34:
                // Case 34 sets the object's atlas back to deco whatever the carriage number, so
                // obj_03_03 is always taken from deco. The building keeps the atlas chosen above.
                obj.GetComponent<UISprite>().atlas = deco;
                obj.GetComponent<UISprite>().spriteName = "obj_03_03";
                build.GetComponent<UISprite>().spriteName = "obj_04_34";
                obj.transform.localPosition = new Vector3(-239, -247, 0);
                build.transform.localPosition = new Vector3(197, -264, 0);
                break;

            case 35:
                obj.GetComponent<UISprite>().spriteName = "obj_03_35";
                build.GetComponent<UISprite>().spriteName = "obj_04_35";
                obj.transform.localPosition = new Vector3(-239, -247, 0);
                build.transform.localPosition = new Vector3(197, -245, 0);
                break;

            case 36:
                obj.GetComponent<UISprite>().spriteName = "obj_03_36";
                build.GetComponent<UISprite>().spriteName = "obj_04_36";
                obj.transform.localPosition = new Vector3(-221, -251, 0);
                build.transform.localPosition = new Vector3(212, -283, 0);
                break;

            case 37:
                obj.GetComponent<UISprite>().spriteName = "obj_03_37";
                build.GetComponent<UISprite>().spriteName = "obj_04_37";
                obj.transform.localPosition = new Vector3(-221, -242, 0);
                build.transform.localPosition = new Vector3(183, -238, 0);
                break;

            case 38:
                obj.GetComponent<UISprite>().spriteName = "obj_03_38";
                build.GetComponent<UISprite>().spriteName = "obj_04_38";
                obj.transform.localPosition = new Vector3(-221, -251, 0);
                build.transform.localPosition = new Vector3(212, -220, 0);
                break;
        }
        // MakePixelPerfect resizes each widget to its new sprite's native size. Without it, a new
        // sprite would be stretched to the previous sprite's dimensions.
        obj.GetComponent<UISprite>().MakePixelPerfect();
        build.GetComponent<UISprite>().MakePixelPerfect();

    }

    /// <summary>
    /// Takes the carriage number and sets the carriage sprite, its draw depth, the mountain, the
    /// sky, the "Carriage_flat" sprite and the three clouds. The parent of "mt" and share_riding
    /// are moved or scaled only in some cases, and those changes persist into later rebuilds.
    /// </summary>
    void share_background_setting(int number)
    {
        GameObject bg = share_riding.transform.FindChild("Carraiage").gameObject;
        UISprite sprite = bg.GetComponent<UISprite>();
        // For example, carriage 23 gives "ridingName023". This sprite must exist in the carriage
        // sprite's atlas.
        sprite.spriteName = riding_sprite_name + number.ToString("00#");
        sprite.GetComponent<UISprite>().MakePixelPerfect();
        // Depth goes back to 2 on every rebuild, so the 4 or 5 set by cases 8, 22, 24, 25 and 37
        // only applies to those carriages.
        sprite.depth = 2;
        GameObject background = transform.FindChild("background").gameObject;
        GameObject bg_mt = background.transform.FindChild("mt_spot").FindChild("mt").gameObject;
        GameObject bg_cload = transform.FindChild("Carriage_flat").gameObject;
        GameObject star = transform.FindChild("background").FindChild("star").gameObject;
        // Stars are hidden first and only carriage 33 turns them back on.
        star.SetActive(false);
        switch (number)
        {
            case 1:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_01";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;
            case 2:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_01";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 3:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_02";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 4:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_03";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 5:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_02";
                background.GetComponent<UISprite>().spriteName = "obj_01_04";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud03";

                }
                break;

            case 6:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_02";
                background.GetComponent<UISprite>().spriteName = "obj_01_04";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud03";

                }
                break;

            case 7:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_03";
                background.GetComponent<UISprite>().spriteName = "obj_01_05";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud05";

                }
                break;

            case 8:
                // Carriage 8 draws the carriage at depth 5, above layers it would sit behind at
                // depth 2.
                sprite.depth = 5;
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_04";
                background.GetComponent<UISprite>().spriteName = "obj_01_06";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud04";

                }
                break;

            case 9:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_05";
                background.GetComponent<UISprite>().spriteName = "obj_01_07";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 10:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_06";
                background.GetComponent<UISprite>().spriteName = "obj_01_07";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 11:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_07";
                background.GetComponent<UISprite>().spriteName = "obj_01_07";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                // This moves the parent of "mt", not the sprite itself. Later carriages that do
                // not set this position inherit it.
                bg_mt.transform.parent.localPosition = new Vector3(61.2f, -146.3f, 0);
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 12:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_08";
                background.GetComponent<UISprite>().spriteName = "obj_01_08";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                bg_mt.transform.parent.localPosition = new Vector3(60,-236, 0);
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 13:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_09";
                bg_mt.transform.parent.localPosition = new Vector3(59f, -175.8f, 0);
                background.GetComponent<UISprite>().spriteName = "obj_01_02";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 14:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_10";
                bg_mt.transform.parent.localPosition = new Vector3(16.6f, -140.3f, 0);
                background.GetComponent<UISprite>().spriteName = "obj_01_08";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud05";

                }
                break;

            case 15:
                // Moving share_riding shifts the whole carriage holder. This offset also stays in
                // place for later carriages that do not set their own.
                share_riding.transform.localPosition = new Vector3(0, -37, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_11";
                background.GetComponent<UISprite>().spriteName = "obj_01_08";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;
            case 16:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_12";
                bg_mt.transform.parent.localPosition = new Vector3(61.2f, -140f, 0);
                background.GetComponent<UISprite>().spriteName = "obj_01_01";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;
            case 17:
                // Carriage 17 is the one carriage that also moves the character holder, in
                // share_build_setting. This case moves the carriage holder and the flat carriage
                // so the two stay lined up.
                share_riding.transform.localPosition = new Vector3(32f, -126.32f, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_13";
                bg_mt.transform.parent.localPosition = new Vector3(22.6f, -188.8f, 0);
                bg_mt.transform.parent.localScale = new Vector3(1, 1.4f, 0);
                background.GetComponent<UISprite>().spriteName = "obj_01_09";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_02";
                // carriage_02 is sized to its own native dimensions here, before it is moved,
                // because it replaces carriage_01.
                bg_cload.GetComponent<UISprite>().MakePixelPerfect();
                bg_cload.transform.localPosition = new Vector3(-39.88f, -206.45f, 0);
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud05";

                }
                break;
            case 18:
                share_riding.transform.localPosition = new Vector3(0, -63.66f, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_14";
                background.GetComponent<UISprite>().spriteName = "obj_01_02";
                bg_mt.transform.parent.localPosition = new Vector3(-84.7f, -216.9f, 0);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;
            case 19:
                share_riding.transform.localPosition = new Vector3(-40.19f, -80.34f, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_15";
                background.GetComponent<UISprite>().spriteName = "obj_01_08";
                bg_mt.transform.parent.localPosition = new Vector3(70.3f, -246, 0);
                bg_mt.transform.parent.localScale = new Vector3(1.2f, 1.2f, 1);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud05";

                }
                break;

            case 20:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_16";
                bg_mt.transform.parent.localScale = new Vector3(1.45f, 1.4f, 0);
                background.GetComponent<UISprite>().spriteName = "obj_01_01";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 21:
                share_riding.transform.localPosition = new Vector3(-24.67f, -90.5f, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_02";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;
            case 22:
                // Depth 4 keeps this carriage below anything drawn at depth 5 but above the
                // default depth 2.
                sprite.depth = 4;
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_22";
                background.GetComponent<UISprite>().spriteName = "obj_01_01";
                bg_mt.transform.parent.localPosition = Vector3.zero;
                bg_mt.transform.localPosition = Vector3.zero;
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 23:
                share_riding.transform.localPosition = new Vector3(0, -47f, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_23";
                background.GetComponent<UISprite>().spriteName = "obj_01_07";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_02";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 24:
                sprite.depth = 5;
                share_riding.transform.localPosition = new Vector3(0, -120, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_24";
                background.GetComponent<UISprite>().spriteName = "obj_01_24";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 25:
                sprite.depth = 4;
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_04";
                background.GetComponent<UISprite>().spriteName = "obj_01_06";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud05";

                }
                break;

            case 26:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_26";
                background.GetComponent<UISprite>().spriteName = "obj_01_06";
                bg_mt.transform.localPosition = new Vector3(-60, -50f, 0);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud04";

                }
                break;
            case 27:
                // Carriage 27 moves the "Carraiage" sprite itself rather than its holder
                // share_riding.
                bg.transform.localPosition = new Vector3(0, -13, 0);
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_99";
                background.GetComponent<UISprite>().spriteName = "obj_01_27";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud05";

                }
                break;

            case 28:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_28";
                share_riding.transform.localPosition = new Vector3(0, -116f, 0);
                bg_mt.transform.parent.localPosition = new Vector3(61f, -196.1f, 0);
                bg_mt.transform.parent.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                background.GetComponent<UISprite>().spriteName = "obj_01_07";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 29:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_03";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 30:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_06";
                background.GetComponent<UISprite>().spriteName = "obj_01_07";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 31:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_03";
                background.GetComponent<UISprite>().spriteName = "obj_01_05";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 32:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_32";
                background.GetComponent<UISprite>().spriteName = "obj_01_11";
                bg_mt.transform.parent.localPosition = new Vector3(-35, -26f, 0);
                bg_mt.transform.parent.localScale = new Vector3(0.8f, 1, 1);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 33:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_99";
                background.GetComponent<UISprite>().spriteName = "obj_01_12";
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud06";

                }
                // Only carriage 33 shows the stars, which were hidden before the switch.
                star.SetActive(true);
                break;

            case 34:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_01";
                background.GetComponent<UISprite>().spriteName = "obj_01_02";
                bg_mt.transform.parent.localPosition = new Vector3(61f, -196.1f, 0);
                bg_mt.transform.parent.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 35:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_03";
                background.GetComponent<UISprite>().spriteName = "obj_01_09";
                bg_mt.transform.parent.localPosition = new Vector3(61f, -196.1f, 0);
                bg_mt.transform.parent.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud02";

                }
                break;

            case 36:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_06";
                background.GetComponent<UISprite>().spriteName = "obj_01_36";
                bg_mt.transform.parent.localPosition = new Vector3(61f, -196.1f, 0);
                bg_mt.transform.parent.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                // Carriage 36 gives each cloud its own sprite instead of one shared name, and
                // sizes each one to its sprite right away.
                UISprite[] cloudset = new UISprite[3];
                for (int i = 1; i < 4; i++)
                {
                    cloudset [i - 1] = background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>();
                }
                cloudset [0].spriteName = "cloud07";
                cloudset [0].MakePixelPerfect();
                cloudset [1].spriteName = "cloud07_1";
                cloudset [1].MakePixelPerfect();
                cloudset [2].spriteName = "cloud07_2";
                cloudset [2].MakePixelPerfect();
                cloudset [2].transform.localScale = new Vector3(1, 1, 1);
                break;

            case 37:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_03";
                background.GetComponent<UISprite>().spriteName = "obj_01_05";
                // This is the same "Carraiage" sprite held in sprite, looked up again, so its
                // depth becomes 4.
                share_riding.transform.FindChild("Carraiage").GetComponent<UISprite>().depth = 4;
                bg_mt.transform.parent.localPosition = new Vector3(61f, -196.1f, 0);
                bg_mt.transform.parent.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud01";

                }
                break;

            case 38:
                bg_mt.GetComponent<UISprite>().spriteName = "obj_02_38";
                background.GetComponent<UISprite>().spriteName = "obj_01_04";
                bg_mt.transform.parent.localPosition = new Vector3(40f, -221, 0);
                bg_mt.transform.parent.localScale = new Vector3(1f, 1f, 1f);
                bg_cload.GetComponent<UISprite>().spriteName = "carriage_01";
                for (int i = 1; i < 4; i++)
                {
                    background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().spriteName = "cloud03";

                }
                break;

            default:
                // Any other carriage number renames the sprite on this card object, not the
                // carriage child. The layer sprites keep whatever they last held.
                this.gameObject.GetComponent<UISprite>().spriteName = "ridingName001";
                break;
        }

        // Clouds are resized to their sprites first, then given fixed scales: cloud1 0.5, cloud2 1
        // and cloud3 0.7. The Vector2 converts to a Vector3 with z = 0. Because the scales are set
        // last, they are the values that stay.
        for (int i = 1; i < 4; i++)
        {
            background.transform.FindChild("cloud" + i.ToString()).GetComponent<UISprite>().MakePixelPerfect();
        }
        background.transform.FindChild("cloud2").localScale = new Vector2(1, 1);
        background.transform.FindChild("cloud3").localScale = new Vector2(0.7f, 0.7f);
        background.transform.FindChild("cloud1").localScale = new Vector2(0.5f, 0.5f);
        bg_mt.GetComponent<UISprite>().MakePixelPerfect();
    }

    /// <summary>
    /// Click handler attached to small_button in smallDisplayImage. It starts the fade, capture and
    /// share sequence and hides the button straight away so it cannot be pressed again meanwhile.
    /// </summary>
    public void Share_button(GameObject go)
    {
        StartCoroutine(shareGameScene());
        small_button.SetActive(false);
    }

    /// <summary>
    /// Sequence: show the card and the overlay, fade the overlay to transparent, capture after 0.3
    /// s, share, then hide the card and BlackBG again and bring back the restart button.
    /// </summary>
    IEnumerator shareGameScene()
    {
        // GameObject.Find only sees active objects, so "restart_button" must be active here.
        // Otherwise the SetActive call at the end throws.
        var restart_button = GameObject.Find("restart_button");
        GetComponent<UISprite>().alpha = 1;
        ScreenSprite = transform.FindChild("Front").GetComponent<UISprite>();
        float nowFade;
        nowFade = ScreenSprite.alpha = 1;

        if (black_Bg != null)
        {
            black_Bg.SetActive(true);
        }
        small_button.SetActive(false);

        // Alpha steps down by 0.05 once per fixed update: 1, 0.95, 0.9 and so on, about twenty
        // steps. The loop stops as soon as the value drops below zero.
        do
        {
            ScreenSprite.alpha = nowFade;
            yield return new WaitForFixedUpdate();
            nowFade -= 0.05f;
        }
        while (nowFade >= 0);
        // Float steps can stop just above zero, so alpha is set to exactly 0 before the capture to
        // keep the overlay out of the picture.
        nowFade = ScreenSprite.alpha = 0;

        // The capture waits 0.3 s so the last faded frame is on screen before the pixels are read.
        yield return StartCoroutine(screenShotPixel(0.3f));

        // sharePicture returns once SendSystem reaches its first wait, so the cleanup below runs
        // before the file is written. The picture is already held in partialShare, so hiding the
        // card does not change it.
        yield return StartCoroutine(sharePicture());

        ScreenSprite.alpha = 0;
        GetComponent<UISprite>().alpha = 0;
        if (black_Bg != null)
        {
            black_Bg.SetActive(false);
        }
        restart_button.SetActive(true);

    }

    /// <summary>
    /// Direct click on this object shares without the fade. Outside a "pangpare" parent,
    /// sharePicture does not capture, so whatever partialShare already holds is sent.
    /// </summary>
    void OnClick()
    {
        StartCoroutine(sharePicture());
    }

    /// <summary>
    /// Only under a "pangpare" parent does this capture again, full screen after one second. Other
    /// callers must have filled partialShare before.
    /// </summary>
    public IEnumerator sharePicture()
    {
        if (transform.parent.name.Equals("pangpare"))
        {
            small_button.SetActive(false);

            yield return StartCoroutine(screenShotPixel(1));   
        }

        // SendSystem is started but not waited on, so callers that yield on sharePicture continue
        // as soon as SendSystem first yields.
        StartCoroutine(SendSystem());
    }

    /// <summary>
    /// Waits the given number of seconds, then for the end of the frame, and reads screen pixels
    /// into a new partialShare. ReadPixels has to run after rendering finishes, which is why
    /// WaitForEndOfFrame comes first.
    /// </summary>
    IEnumerator screenShotPixel(float time)
    {
        yield return new WaitForSeconds(time);
		yield return new WaitForEndOfFrame ();
        if (transform.parent.gameObject.name.Equals("pangpare"))
        {
            // Under "pangpare" the whole screen is captured at its native size.
            partialShare = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            partialShare.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
			partialShare.SetPixel(partialShare.width, partialShare.height, new Color(255, 255, 255, 1));
            partialShare.Apply();
        }
        else
        {
			// Otherwise a horizontal band is taken, scaled from a 639-high layout: height
			// 480·H/639, starting 85·H/639 up from the bottom edge. With H = 1278 the scale is 2,
			// so the band is 960 high starting at y = 170.
			partialShare = new Texture2D(Screen.width, (int)(480 * ((float)Screen.height/639)), TextureFormat.RGB24, false);
			partialShare.ReadPixels(new Rect(0, 85 * ((float)Screen.height/639), Screen.width, 480 * ((float)Screen.height/639)), 0, 0);
			partialShare.SetPixel(Screen.width, (int)(480 * ((float)Screen.height/639)), new Color(255, 255, 255, 1));
            partialShare.Apply();
        }


    }

    /// <summary>
    /// After one fixed update, saves partialShare as PNG and launches an Android ACTION_SEND intent
    /// with localized subject and title, a fixed link as text, and the image attached when the file
    /// exists.
    /// </summary>
    IEnumerator SendSystem()
    {
        yield return new WaitForFixedUpdate();
        byte[] bytes = partialShare.EncodeToPNG();
        // Every share overwrites the same Score.png in persistentDataPath.
        string path = Application.persistentDataPath + "/Score.png";
        // A failed write is only logged. The exists check below then decides whether an image is
        // attached, so the intent can still be sent with text only.
        try
        {
            File.WriteAllBytes(path, bytes);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }
        string language = Application.systemLanguage.ToString();
        string path_ = "Score.png";
        string _shareMessage = string.Empty;
        string nation = FindNationCode(language);
		// The code returned by FindNationCode, including the one for unlisted languages, must
		// exist under "language" in the table, together with "_gameName" and the share key used
		// below.
		string _gameMessage = _shareMessage = data["language"][nation]["_gameName"].ToString();
        if (transform.name == "screenBackGround")
        {
			_shareMessage = displayScore.text+" "+data["language"][nation]["_textResultShare"].ToString();
        }
        else
        {
			// The first operand is a char added to a string, so the whole expression is string
			// concatenation from left to right. If it started with two chars, their character
			// codes would be added as numbers instead.
			_shareMessage = '"'+displayName.text+'"'+' '+data["language"][nation]["_textCharacterShare"].ToString();
        }
        var intentClass = new AndroidJavaClass("android.content.Intent");
        var intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "image/*");
        // The game name goes in as the subject and the composed share message as the title.
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), _gameMessage);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), _shareMessage);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "https://share.example/app");

        var uriClass = new AndroidJavaClass("android.net.Uri");
        var fileClass = new AndroidJavaClass("java.io.File");
        var fileObject = new AndroidJavaObject("java.io.File", path);
        // The attachment is a file URI built from the absolute path of the written PNG.
        var uriObject = uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);
        bool fileExist = fileObject.Call<bool>("exists");
        Debug.Log("File exist : " + fileExist);

        if (fileExist)
        {
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
        }

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        // The intent is started on Unity's current activity directly, without being wrapped in a
        // chooser.
        currentActivity.Call("startActivity", intentObject);

    }

    public void OniOSMediaSharingClick()
    {
    }

    /// <summary>
    /// Subscribed in OnEnable to ScreenshotHandler.ScreenshotFinishedSaving. It logs and builds the
    /// share text with the same rules as SendSystem.
    /// </summary>
    void ScreenshotSaved()
    {
        Debug.Log("SAVE");
        string _shareMessage = string.Empty;
        string nation = FindNationCode(Application.systemLanguage.ToString());
        if (transform.name == "screenBackGround")
        {
            _shareMessage = displayScore.text + " " + data["language"][nation]["_textResultShare"].ToString();
        }
        else
        {
            _shareMessage = '"' + displayName.text + '"' + ' ' + data["language"][nation]["_textCharacterShare"].ToString();
        }
    }

    /// <summary>
    /// Maps the name of Application.systemLanguage to the code used as the key in the JSON table.
    /// For example, "ChineseSimplified" gives "SCN", and any language not listed gives an empty
    /// code.
    /// </summary>
    private string FindNationCode(string language)
    {
        string nation = string.Empty;
        switch (language)
        {
            case("Korean"):
                nation = "KR";
                break;
            case("English"):
                nation = "US";
                break;
            case("German"):
                nation = "DE";
                break;
            case("Russian"):
                nation = "RU";
                break;
            case("Spanish"):
                nation = "ES";
                break;
            case("Arabic"):
                nation = "AE";
                break;
            case("Italian"):
                nation = "IT";
                break;
            case("Japanese"):
                nation = "JP";
                break;
            case("Portuguese"):
                nation = "PT";
                break;
            case("French"):
                nation = "FR";
                break;
            case("ChineseSimplified"):
                nation = "SCN";
                break;
            case("ChineseTraditional"):
                nation = "TCN";
                break;
            default:
                nation = string.Empty;
                break;
        }
        return nation;
    }

    /// <summary>
    /// Acts only on the exact string "Success" while isMoneyGet is set; any other message changes
    /// nothing. It pays 45 gold, refreshes the labels, clears TempstaticMemory.isShareOn, stores
    /// the time, counts the share and checks the share achievements.
    /// </summary>
    private void ShareState(string msg)
    {

        if (msg.Equals("Success"))
        {
            if (isMoneyGet)
            {
                // The stored "second" value is the number of whole seconds since the Unix epoch in
                // UTC, cast to int.
                System.DateTime dt1970 = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
                // "+" + 45 gives the label text "+45".
                GameObject.Find("get_money_label").GetComponent<UILabel>().text = "+" + 45;
                GameObject.Find("get_money_label").GetComponent<Animator>().SetTrigger("start");
                int second = (int)(System.DateTime.UtcNow - dt1970).TotalSeconds;
                // Gold is saved before money_label reads it back, so the label shows the new
                // total: 100 becomes 145.
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 45);
                GameObject.Find("money_label").GetComponent<UILabel>().text = PlayerPrefs.GetInt("gold").ToString();
                TempstaticMemory.isShareOn = false;
                PlayerPrefs.SetInt("second", second);

                // The share count defaults to 0 when missing, so the first rewarded share stores
                // 1.
                PlayerPrefs.SetInt("share_Count", PlayerPrefs.GetInt("share_Count",0) + 1);
                Shared_Achievement();




            }
        }
    }

    /// <summary>
    /// Reports share progress toward two goals and pays one-time gold bonuses when the stored count
    /// reaches 30 and 60.
    /// </summary>
    private void Shared_Achievement()
    {
        int _count = PlayerPrefs.GetInt("share_Count",0);



        // Progress is reported only for an authenticated local user, and the callbacks discard the
        // result. The gold bonuses below do not depend on authentication.
        if (Social.localUser.authenticated)
        {
            // Progress is a percentage and the cast to float comes before the division: a count of
            // 12 gives 40 for the 30 goal and 20 for the 60 goal. Integer division would give 0.
            // Counts above a goal give values above 100.
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Share", 30), (float)_count / 30 *100, (bool result) => {
            });
            Social.ReportProgress(AchivIdDatabase.GetAchiveID("Share", 60), (float)_count / 60 *100, (bool result) => {
            });
        }

        //30번
        if(_count >= 30 && PlayerPrefs.GetInt("share_ac_30", 0) == 0)
        {
            // The "share_ac_30" flag makes this bonus pay once: the call where the count first
            // reaches 30 adds 30 gold, and later calls skip it.
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold",0) + 30);
            PlayerPrefs.SetInt("share_ac_30", 1);
        }
        //60번
        if(_count >= 60 && PlayerPrefs.GetInt("share_ac_60", 0) == 0)
        {
            // This is checked separately from the 30-share bonus, so if both flags are still 0 and
            // the count is 60 or more, a single call pays both 30 and 60 gold.
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold",0) + 60);
            PlayerPrefs.SetInt("share_ac_60", 1);
        }
    }



}
