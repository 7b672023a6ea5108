/*
 * Builds the Game scene's objects under one UI Root, with the names the round's components search
 * for. It hands each component the fields the game gives it: the carriage with its AddForce and
 * labels, the player and character, the touch panel, the start button, and the sound object with
 * its BGM fields. Steer sets the A and D keys from the player's current tilt.
 */
using UnityEngine;
using static GameTest;

/// <summary>
/// The objects of the "Game" scene that a round's classes look up by name or are handed.
/// </summary>
public class RoundScene
{
	public GameObject root, touchPanel, ship, player, character, arm1, arm2, pause, redline, bgmObject;
	public AddForce addForce;
	public TouchPad touchPad;
	public GameStart_button startButton;
	public GameStart_BGM bgm;
	public Animator carriageAnimator, characterAnimator;

	static UILabel Label(string name, GameObject parent, string text)
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	public RoundScene()
	{
		root = Make("UI Root");
		GameObject cameraObject = Make("Camera", root);
		// The MainCamera tag lets Camera.main find this camera.
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent<Camera>();
		Make("fireblind", Make("BlindEffect", root), false);
		touchPanel = Make("TouchPanel", root);
		Make("touch_left", touchPanel, false);
		Make("touch_right", touchPanel, false);
		Make("fever_point", touchPanel);
		arm1 = Make("arm1_object", root);
		arm1.AddComponent<Animator>();
		arm2 = Make("arm2_object", root);
		arm2.AddComponent<Animator>();

		ship = Make("carrige_object(add force)", root);
		GameObject pan = Make("pan", ship);
		GameObject carriageSprite = Make("carrige_sprite", Make("carriage_object", ship));
		carriageSprite.AddComponent<UISprite>();
		carriageAnimator = carriageSprite.AddComponent<Animator>();
		Make("sub_sprite", carriageSprite).AddComponent<UISprite>();
		Carrige_Setting carriageSetting = carriageSprite.AddComponent<Carrige_Setting>();
		// Added disabled so its updates do not run, though its Warning field is still set.
		carriageSetting.enabled = false;
		carriageSetting.Warning = Make("Warning", root, false);
		player = Make("player_object", ship);
		// With gravity off and the collider disabled, the player neither falls nor collides on its
		// own.
		player.AddComponent<Rigidbody>().useGravity = false;
		player.AddComponent<BoxCollider>().enabled = false;
		Character_Position_Setting placement = player.AddComponent<Character_Position_Setting>();
		placement.pan = pan;
		placement.carriage_sprite = carriageSprite;
		character = Make("character", player);
		characterAnimator = character.AddComponent<Animator>();

		pause = Make("pause_button", root, false);
		redline = Make("redline", root);
		redline.AddComponent<UISprite>();

		addForce = ship.AddComponent<AddForce>();
		addForce.time = Label("time", root, "00");
		addForce.best = Label("best", root, "");
		addForce.sum_time = Label("sum_time", root, "00");
		addForce.get_gold_label = Label("get_money_label", root, "");
		addForce.gold_label = Label("money_label", root, "0");
		addForce.player = player;
		addForce.ship = ship;
		addForce.gameover_panel = Make("gameover_panel", root, false);
		addForce.revival_panel = Make("revival_panel", root, false);
		addForce.sweat = Make("sweat", root, false);
		addForce.music_effect = Make("music_effect", root, false);
		addForce.pause_button = pause;
		addForce.easyhard = Make("easyhard", root);
		addForce.easyhard.AddComponent<BoxCollider>();
		addForce.small_smoke = Make("small_smoke", root);
		addForce.car_smoke = Make("car_smoke", root);
		addForce.water_effect = Make("water_effect", root);
		addForce.buff_angry_image = Make("buff_angry_image", root, false);

		// The touch pad is handed the same player object that AddForce moves.
		touchPad = touchPanel.AddComponent<TouchPad>();
		touchPad.player = player;

		startButton = Make("start_button", root).AddComponent<GameStart_button>();
		startButton.logo = Make("logo", root);
		startButton.menu_panel = Make("menu_panel", root);
		startButton.option_button = Make("option_button", root);
		// The start button gets the carriage, player, pause button and red line that AddForce and
		// the BGM also use.
		startButton.addforce = ship;
		startButton.player_object = player;
		startButton.pause = pause;
		startButton.redline = redline;

		bgmObject = Make("sound", root);
		bgm = bgmObject.AddComponent<GameStart_BGM>();
		bgm.addforce = ship;
		bgm.player_object = player;
		bgm.bgm_1 = Make("bgm_1", bgmObject, false);
		bgm.bgm_2 = Make("bgm_2", bgmObject, false);
		bgm.bgm_3 = Make("bgm_3", bgmObject, false);
		// Sixteen sound fields are set by reflection. Each name must match a public field of
		// GameStart_BGM, because GetField returns null otherwise and SetValue would then throw.
		foreach (string sound in new[] { "horse_sound", "cow_sound", "pig_sound", "goat_sound", "ship_sound", "cannon_sound", "wolf_sound",
			"whistle_sound", "bicyclebell_sound", "wind_sound", "bell_sound", "carengine_sound", "cross_car_sound", "dog_sound", "goose_sound", "mine_sound" })
			typeof(GameStart_BGM).GetField(sound).SetValue(bgm, Make(sound, bgmObject, false));
		bgm.gallop = Make("gallop", bgmObject, false);
		bgm.gallop.AddComponent<AudioSource>();
		// The BGM shares the game-over panel and the sum_time label with AddForce, so both act on
		// the same objects.
		bgm.gameover = addForce.gameover_panel;
		bgm.redline = redline;
		bgm.best = Make("best_mark", root, false);
		bgm.start_label = Make("start_label", root, false);
		// Also shared with the start button, which hides or shows the same option object.
		bgm.option_button = startButton.option_button;
		bgm.sum_time = addForce.sum_time;
	}

	/// <summary>What the player does: turns the rider back against its lean with the A and D keys.</summary>
	public void Steer()
	{
		// rotation.z is a quaternion component, not an angle in degrees; a tilt of about 2.3
		// degrees gives z near 0.02.
		float z = player.transform.rotation.z;
		// Both keys are released inside the ±0.02 band: z = -0.05 holds A, and z = 0.05 holds D.
		Input.SetKey(KeyCode.A, z < -0.02f);
		Input.SetKey(KeyCode.D, z > 0.02f);
	}
}
