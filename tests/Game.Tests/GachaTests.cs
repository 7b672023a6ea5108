/*
 * Covers the gacha draw screens and their buttons. Tests build a GachaScene_shot or Gacha_shot by
 * filling its public fields, using reflection for fields that match part names. They check the
 * gold spent, the saved unlock key, the prize name shown and the scene loaded. A draw leaves its
 * prize in gacha_carriage_num or gacha_character_num until an apply, close or exit button handles
 * it.
 */
using UnityEngine;
using Xunit;

public class GachaTests : GameTest
{
	/// <summary>
	/// Every test here starts the host in the Gacha scene.
	/// </summary>
	public GachaTests() : base("Gacha") { }

	GachaScene_shot BuildDrawScreen()
	{
		GachaScene_shot shot = Make<GachaScene_shot>("gacha_screen");
		// Each name is also a public GameObject field of GachaScene_shot, so SetValue hands it a
		// fresh active object. A misspelt name makes GetField return null and the SetValue call
		// throw.
		foreach (string part in new[] { "gun", "gun_effect", "box1", "box2", "box3", "box_effect_1", "box_effect_2", "box_effect_3",
			"box_arrow_1", "box_arrow_2", "box_arrow_3", "drum" })
			typeof(GachaScene_shot).GetField(part).SetValue(shot, Make(part));
		shot.gun.AddComponent<Animator>();
		shot.panpare = Make("panpare", null, false);
		shot.white_back = Make("white_back", null, false);
		shot.get_item = Make<UISprite>("get_item");
		shot.camera = Make("Main Camera");
		// The camera starts at (0, 0, -10), so the shake shows up as a move away from that spot
		// and a later return to it.
		shot.camera.transform.localPosition = new Vector3(0f, 0f, -10f);
		shot.camera.AddComponent<CameraShake>();
		shot.language_setting_object = Make("language_setting");
		shot.language_setting_object.AddComponent<language_Setting>();
		shot.item_name = Make<UILabel>("item_name");
		shot.gold_label = Make<UILabel>("gold_label");
		return shot;
	}

	[Fact]
	public void J30_a_box_shot_takes_100_gold_and_unlocks_a_named_prize()
	{
		PlayerPrefs.SetInt("gold", 150);
		GachaScene_shot shot = BuildDrawScreen();
		Host.Frame();
		// A box tap starts the shot, and one frame later the camera has moved. After a second, 100
		// of the 150 gold is gone and the label reads "50".
		Tap(shot.box1);
		Host.Frame();
		Assert.NotEqual(new Vector3(0f, 0f, -10f), shot.camera.transform.localPosition);
		Host.Step(1f);

		Assert.Equal(50, PlayerPrefs.GetInt("gold"));
		Assert.Equal("50", shot.gold_label.text);
		int carriage = TempstaticMemory.gacha_carriage_num, character = TempstaticMemory.gacha_character_num;
		// Exactly one of the two numbers is set. The prize is saved as c_ plus the carriage or m_
		// plus the character, so carriage 9 saves c_9 = 1.
		Assert.True((carriage == 0) != (character == 0));
		string key = carriage != 0 ? "c_" + carriage : "m_" + character;
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		language_Setting names = shot.language_setting_object.GetComponent<language_Setting>();
		Assert.Equal(carriage != 0 ? names.getRidingName(carriage) : names.getCharacterName(character), shot.item_name.text);
		Assert.True(shot.panpare.activeSelf);
		Assert.Equal(new Vector3(0f, 0f, -10f), shot.camera.transform.localPosition);
	}

	[Fact]
	public void J30_later_taps_draw_nothing_and_apply_selects_the_pending_draw()
	{
		PlayerPrefs.SetInt("gold", 300);
		GachaScene_shot shot = BuildDrawScreen();
		Host.Frame();
		Tap(shot.box3);
		Host.Step(1f);
		int carriage = TempstaticMemory.gacha_carriage_num, character = TempstaticMemory.gacha_character_num;
		// The first prize is kept to show that a later tap changes nothing.
		string prize = shot.item_name.text;
		// box2 is reactivated by hand so its tap reaches the handler. Still only 100 of the 300
		// gold is taken and the prize name stays.
		shot.box2.SetActive(true);
		Tap(shot.box2);
		Host.Step(1f);
		Assert.Equal(200, PlayerPrefs.GetInt("gold"));
		Assert.Equal(prize, shot.item_name.text);

		// Apply loads Intro and selects the pending prize as carriage_num or character_num, then
		// clears both pending numbers.
		Tap(Make<GachaScene_apply_button>("apply").gameObject);
		Host.Frame();
		Assert.Equal("Intro", Application.loadedLevelName);
		if (carriage != 0) Assert.Equal(carriage, PlayerPrefs.GetInt("carriage_num"));
		else Assert.Equal(character, PlayerPrefs.GetInt("character_num"));
		Assert.Equal(0, TempstaticMemory.gacha_carriage_num + TempstaticMemory.gacha_character_num);
	}

	[Theory]
	[InlineData(100, true, "retry", "main_btn03")]
	[InlineData(99, false, "retry_inert", "main_btn03_off")]
	public void J30_the_draw_buttons_are_live_only_with_100_gold(int gold, bool live, string retrySprite, string gameSprite)
	{
		// At 100 gold both draw buttons keep their colliders and lit sprites. At 99 the colliders
		// are disabled and the inert or _off sprites are shown.
		PlayerPrefs.SetInt("gold", gold);
		GachaScene_enough_gold retry = Make<GachaScene_enough_gold>("retry_check");
		retry.gacha_button = Make("retry_button");
		BoxCollider retryCollider = retry.gacha_button.AddComponent<BoxCollider>();
		UISprite retryBackground = Make<UISprite>("Background", retry.gacha_button);
		GameScene_enough_character game = Make<GameScene_enough_character>("gacha_check");
		game.gacha_button = Make("gacha_button");
		BoxCollider gameCollider = game.gacha_button.AddComponent<BoxCollider>();
		UISprite gameBackground = Make<UISprite>("Background", game.gacha_button);
		Host.Frame();
		Assert.Equal(live, retryCollider.enabled);
		Assert.Equal(retrySprite, retryBackground.spriteName);
		Assert.Equal(live, gameCollider.enabled);
		Assert.Equal(gameSprite, gameBackground.spriteName);

		// A retry tap removes the button only when live: at 100 gold the reference compares equal
		// to null after a frame, at 99 it remains.
		Tap(retry.gacha_button.AddComponent<GachaScene_retry>().gameObject);
		Host.Frame();
		Assert.Equal(live, retry.gacha_button == null);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void J30_close_drops_the_pending_draw_and_exit_keeps_it(bool close)
	{
		// With character 12 pending and start set, close discards the draw and exit keeps it. Both
		// load Intro, clear start and set first_on.
		TempstaticMemory.gacha_character_num = 12;
		TempstaticMemory.start = true;
		if (close) Tap(Make<GachaScene_close_button>("close").gameObject);
		else Tap(Make<GachaScene_exit_button>("exit").gameObject);
		Host.Frame();
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.Equal(close ? 0 : 12, TempstaticMemory.gacha_character_num);
		Assert.False(TempstaticMemory.start);
		Assert.True(TempstaticMemory.first_on);
	}

	/// <summary>
	/// Same screen as BuildDrawScreen plus menu_panel. It also builds a Pangpare_buttons "again"
	/// button that shares the shot's boxes, arrows, gun and drum.
	/// </summary>
	Gacha_shot BuildRoundDraw(out Pangpare_buttons again)
	{
		Gacha_shot shot = Make<Gacha_shot>("gacha_panel");
		foreach (string part in new[] { "gun", "gun_effect", "box1", "box2", "box3", "box_effect_1", "box_effect_2", "box_effect_3",
			"box_arrow_1", "box_arrow_2", "box_arrow_3", "menu_panel", "drum" })
			typeof(Gacha_shot).GetField(part).SetValue(shot, Make(part));
		shot.gun.AddComponent<Animator>();
		shot.panpare = Make("panpare", null, false);
		shot.white_back = Make("white_back", null, false);
		shot.get_item = Make<UISprite>("get_item");
		shot.camera = Make("camera");
		shot.camera.AddComponent<CameraShake>();
		shot.language_setting_object = Make("language_setting");
		shot.language_setting_object.AddComponent<language_Setting>();
		shot.item_name = Make<UILabel>("item_name");
		again = Make<Pangpare_buttons>("pangpare_button");
		again.pangpare_object = shot.panpare;
		foreach (string part in new[] { "box1", "box2", "box3", "box_arrow_1", "box_arrow_2", "box_arrow_3", "gun", "gun_effect", "drum" })
			typeof(Pangpare_buttons).GetField(part).SetValue(again, typeof(Gacha_shot).GetField(part).GetValue(shot));
		again.gold_label = Make<UILabel>("gold_label");
		return shot;
	}

	[Fact]
	public void J31_an_in_round_draw_unlocks_one_of_48_prizes_and_apply_starts_the_game_with_the_one_shown()
	{
		PlayerPrefs.SetInt("gold", 150);
		Gacha_shot shot = BuildRoundDraw(out Pangpare_buttons again);
		language_Setting names = shot.language_setting_object.GetComponent<language_Setting>();
		Host.Frame();
		// The seed is set right before each tap so the draw repeats from run to run; seed 1 yields
		// a carriage here and seed 2 a character.
		UnityEngine.Random.InitState(1);
		Tap(shot.box2);
		Host.Step(0.6f);
		Assert.True(shot.panpare.activeSelf);
		Assert.False(shot.menu_panel.activeSelf);
		int carriage = TempstaticMemory.gacha_carriage_num;
		// In-round prizes are numbered 3 to 26.
		Assert.InRange(carriage, 3, 26);
		Assert.Equal(1, PlayerPrefs.GetInt("c_" + carriage));
		Assert.Equal(names.getRidingName(carriage), shot.item_name.text);

		// The first again tap charges 100 gold, brings back the boxes and gun, and hides the
		// panpare. A second tap before a new draw charges nothing.
		Tap(again.gameObject);
		Assert.Equal(50, PlayerPrefs.GetInt("gold"));
		Assert.True(shot.box2.activeSelf && shot.gun.activeSelf);
		Assert.False(shot.panpare.activeSelf);
		Tap(again.gameObject);
		Assert.Equal(50, PlayerPrefs.GetInt("gold"));
		UnityEngine.Random.InitState(2);
		Tap(shot.box1);
		Host.Step(0.6f);
		int character = TempstaticMemory.gacha_character_num;
		Assert.InRange(character, 3, 26);
		Assert.Equal(1, PlayerPrefs.GetInt("m_" + character));
		Assert.Equal(names.getCharacterName(character), shot.item_name.text);

		// This apply loads Game rather than Intro and clears first_on. It selects the last prize,
		// the character, so the earlier carriage does not become carriage_num.
		Tap(Make<Apply_button>("apply").gameObject);
		Host.Frame();
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.False(TempstaticMemory.first_on);
		Assert.Equal(character, PlayerPrefs.GetInt("character_num"));
		Assert.Equal(0, PlayerPrefs.GetInt("carriage_num"));
	}

	[Fact]
	public void J31_apply_takes_the_carriage_first_when_both_are_pending()
	{
		// With both pending, the carriage wins: carriage_num becomes 9, character_num keeps its
		// saved 2, and the pending character is still cleared.
		TempstaticMemory.gacha_carriage_num = 9;
		TempstaticMemory.gacha_character_num = 14;
		PlayerPrefs.SetInt("character_num", 2);
		Tap(Make<Apply_button>("apply").gameObject);
		Assert.Equal(9, PlayerPrefs.GetInt("carriage_num"));
		Assert.Equal(2, PlayerPrefs.GetInt("character_num"));
		Assert.Equal(0, TempstaticMemory.gacha_character_num);
	}
}
