/*
 * Builds the object trees that the setting, list and language scripts look up, so the tests can
 * activate them outside a loaded scene. Objects are made under the given root with the names those
 * scripts search for, and script fields are filled either directly or by reflection on their
 * public names. For reflection, a missing field makes GetField return null and the following
 * SetValue or GetValue throw. List sets the two icons and a new language object on any list
 * script. Manager fills a list with rows and switches it on, while Buy fills the script's own
 * template array and leaves the list for the caller to activate.
 */
using UnityEngine;
using static GameTest;

/// <summary>
/// The scenery that Character_Setting and Carrige_Setting dress, and the button rows of the
/// selection screens, built as the "Select" and "Game" scenes hold them.
/// </summary>
public static class SelectScene
{
	/// <summary>
	/// Adds a UISprite, and an Animator only when animated is true, because the scenery scripts
	/// animate some sprites.
	/// </summary>
	static GameObject Sprite(string name, GameObject parent, bool animated = false)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<UISprite>();
		if (animated) go.AddComponent<Animator>();
		return go;
	}

	/// <summary>
	/// Returns root itself, so a call can wrap the Make that creates it.
	/// </summary>
	public static GameObject Arms(GameObject root)
	{
		Make("arm1_object", root).AddComponent<Animator>();
		Make("arm2_object", root).AddComponent<Animator>();
		return root;
	}

	/// <summary>Character_Setting on the character manager, with its 38 character slots and scenery.</summary>
	public static Character_Setting Characters(GameObject root, GameObject addforce)
	{
		// The callers activate the manager once every field is set. Slots are named character001
		// to character038, so index i holds character number i + 1.
		GameObject manager = Make("character_manager", root, false);
		Character_Setting setting = manager.AddComponent<Character_Setting>();
		setting.characters = new GameObject[38];
		for (int i = 0; i < 38; i++) setting.characters[i] = Make("character" + (i + 1).ToString("000"), manager, false);
		setting.cactus = Sprite("cactus", root, true);
		setting.cactus_night = Sprite("cactus_night", root, true);
		// cactus2 and cactus2_night are plain holders, each with a child sprite named cactus.
		setting.cactus2 = Make("cactus2", root);
		Sprite("cactus", setting.cactus2);
		setting.cactus2_night = Make("cactus2_night", root);
		Sprite("cactus", setting.cactus2_night);
		setting.building = Sprite("building", root, true);
		setting.building_night = Sprite("building_night", root, true);
		setting.character_count_label = Make("character_count", root);
		setting.character_count_label.AddComponent<UILabel>();
		setting.sweat_object = Make("sweat", root);
		setting.sweat_object.AddComponent<Sweat_position>().music_effect = Make("music_effect", root, false);
		setting.addforce_object = addforce;
		setting.characterWarning = Make("characterWarning", root, false);
		setting.deco_atlas = Make("deco_atlas", root);
		setting.deco_atlas.AddComponent<UIAtlas>();
		setting.deco_2_atlas = Make("deco_2_atlas", root);
		setting.deco_2_atlas.AddComponent<UIAtlas>();
		setting.deco_3_atlas = Make("deco_3_atlas", root);
		setting.deco_3_atlas.AddComponent<UIAtlas>();
		// The six obj_ fields are assigned by name, one new sprite each.
		foreach (string obj in new[] { "obj_17", "obj_20", "obj_25", "obj_17_night", "obj_20_night", "obj_25_night" })
			typeof(Character_Setting).GetField(obj).SetValue(setting, Sprite(obj, root));
		// player_object sits under the manager with a Rigidbody. The character tests read its
		// localPosition through setting.transform.Find.
		Make("player_object", manager).AddComponent<Rigidbody>();
		return setting;
	}

	/// <summary>Carrige_Setting on the carriage sprite, with the sky, mountains, clouds and the rider placement.</summary>
	public static Carrige_Setting Carriage(GameObject root, GameObject addforce, GameStart_BGM bgm)
	{
		// The UISprite and Carrige_Setting share this object, so tests read the carriage picture
		// through setting.GetComponent<UISprite>().
		GameObject sprite = Make("carrige_sprite", root, false);
		sprite.AddComponent<UISprite>();
		Carrige_Setting setting = sprite.AddComponent<Carrige_Setting>();
		Sprite("sub_sprite", sprite, true);
		setting.mt = Sprite("mt", root);
		// Only the day mountain's bubble is made with false. The carriage test expects one
		// carriage to show it and another to hide it.
		Make("bubble", setting.mt, false);
		setting.mt_night = Sprite("mt_night", root);
		Make("bubble", setting.mt_night);
		setting.sky = Sprite("sky", root);
		Make("sun", setting.sky);
		// The night clouds are separate sprites under night. They share names with the three day
		// clouds kept in setting.cloud.
		GameObject night = Make("night", root);
		setting.sky_night = Sprite("sky_night", night);
		for (int i = 1; i <= 3; i++) Sprite("cloud" + i, night);
		setting.star = Make("star", root);
		setting.star_night = Make("star_night", root, false);
		setting.cloud = new GameObject[3];
		for (int i = 0; i < 3; i++) setting.cloud[i] = Sprite("cloud" + (i + 1), root);
		setting.stand = Sprite("stand", root);
		setting.carriage_count_label = Make("carriage_count", root);
		setting.carriage_count_label.AddComponent<UILabel>();
		GameObject player = Make("player_object_placement", root);
		// The placement script gets a pan and the carriage sprite. Carrige_Setting reaches it only
		// through character_position_setting_object.
		Character_Position_Setting placement = player.AddComponent<Character_Position_Setting>();
		placement.pan = Make("pan", root);
		placement.carriage_sprite = sprite;
		setting.character_position_setting_object = player;
		// bgm may be null, as the carriage screen passes it; in that case no sound setting object
		// is given.
		setting.sound_setting_object = bgm != null ? bgm.gameObject : null;
		setting.addforce_object = addforce;
		setting.rain_object = Make("rain", root, false);
		setting.Warning = Make("Warning", root, false);
		return setting;
	}

	/// <summary>A list button "Item n": its check mark, name label, price tag and greyed picture.</summary>
	public static GameObject Item(int number, GameObject parent)
	{
		GameObject item = Make("Item " + number, parent);
		Make("check", item, false);
		Make("label", item).AddComponent<UILabel>();
		Make("Price", item);
		// Every picture starts at a half grey, so a test can see ownership change its colour.
		Make("UISprite", item).AddComponent<UISprite>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
		return item;
	}

	/// <summary>An inactive list with its script, handed the language and the two icons it looks up.</summary>
	public static T List<T>(string name, GameObject root = null) where T : MonoBehaviour
	{
		GameObject list = Make(name, root, false);
		list.AddComponent<UICenterOnChild>();
		T script = list.AddComponent<T>();
		// T must declare public fields named bellator_icon, cross_icon and
		// language_setting_object. Each call makes a new language object under root.
		foreach (string icon in new[] { "bellator_icon", "cross_icon" }) typeof(T).GetField(icon).SetValue(script, Make(icon, root, false));
		typeof(T).GetField("language_setting_object").SetValue(script, Language(root));
		return script;
	}

	/// <summary>A manager's list "Item 0" to "Item 38", opened as the scene opens it.</summary>
	public static T Manager<T>(string name) where T : MonoBehaviour
	{
		T manager = List<T>(name);
		// All 39 rows, Item 0 to Item 38, exist before the list is switched on.
		for (int i = 0; i < 39; i++) Item(i, manager.gameObject);
		manager.gameObject.SetActive(true);
		return manager;
	}

	/// <summary>A buy list handed the button templates "Item 0" to "Item 36" it clones.</summary>
	public static T Buy<T>(string name, GameObject root, string buttons) where T : MonoBehaviour
	{
		T buy = List<T>(name, root);
		GameObject holder = Make("templates", root, false);
		// The array is read from the named field and filled in place. The script must already hold
		// an array with at least 37 slots, or the loop throws.
		GameObject[] slots = (GameObject[])typeof(T).GetField(buttons).GetValue(buy);
		for (int i = 0; i < 37; i++) slots[i] = Item(i, holder);
		return buy;
	}

	public static GameObject Language(GameObject root)
	{
		GameObject language = Make("language_setting", root);
		language.AddComponent<language_Setting>();
		return language;
	}
}
