/*
 * Checks the selection screens and what they carry into a round: names loaded from
 * Resources/database/data.json, the character and carriage lists, the owned counts, the trial
 * offer, and which carriage a round ends up using. Screens are put together with SelectScene's
 * builders after PlayerPrefs ownership is seeded, with m_n keys read by the character screens and
 * c_n keys by the carriage screens, and then one frame runs so the scripts fill labels, check
 * marks, prices and centering. Expected names come from the US section of the same data file, so
 * the tests follow whatever text that file holds. Several tests then tap rows and check the saved
 * selection and how the scenery is dressed.
 */
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

public class SelectTests : GameTest
{
	public SelectTests() : base("Select") { }

	/// <summary>
	/// Reads the file beside the test assembly again on each call. A missing file throws.
	/// </summary>
	static JsonData Names()
	{
		return JsonMapper.ToObject(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources/database/data.json")))["language"]["US"];
	}

	[Fact]
	public void J26_names_load_from_the_data_file_and_fill_the_labels()
	{
		language_Setting language = SelectScene.Language(null).GetComponent<language_Setting>();
		JsonData names = Names();
		// All 38 names of each kind are compared, keyed with three digits; for example, 7 reads
		// _characterName007.
		for (int i = 1; i <= 38; i++)
		{
			Assert.Equal(names["_characterName" + i.ToString("000")].ToString(), language.getCharacterName(i));
			Assert.Equal(names["_ridingName" + i.ToString("000")].ToString(), language.getRidingName(i));
		}
		Character_name characterNames = Make<Character_name>("character_names");
		Carriage_name carriageNames = Make<Carriage_name>("carriage_names");
		characterNames.language_setting_object = carriageNames.language_setting_object = language.gameObject;
		// Only 33 label fields are set on each name script, found by reflection on names built the
		// same three-digit way.
		for (int i = 1; i <= 33; i++)
		{
			typeof(Character_name).GetField("characterName" + i.ToString("000")).SetValue(characterNames, Make<UILabel>("c" + i));
			typeof(Carriage_name).GetField("_ridingName" + i.ToString("000")).SetValue(carriageNames, Make<UILabel>("r" + i));
		}
		Host.Frame();
		Assert.Equal(language.getCharacterName(33), characterNames.characterName033.text);
		Assert.Equal(language.getRidingName(1), carriageNames._ridingName001.text);
	}

	[Fact]
	public void J26_the_time_trial_labels_are_filled_only_in_that_scene()
	{
		// The scene is switched to TimeTrial, where these labels are expected to be filled. The
		// object is activated only after the labels are assigned, so its start-up finds them.
		Host.Reset("TimeTrial");
		GameObject languageObject = Make("language_setting", null, false);
		language_Setting language = languageObject.AddComponent<language_Setting>();
		language._tapToStart = Make<UILabel>("tap");
		language._tapToStart2 = Make<UILabel>("tap2");
		language.trial_label = Make<UILabel>("trial");
		language.start_label = Make<UILabel>("start");
		languageObject.SetActive(true);
		// _tapToStart2 is expected to carry the _tapToStart text, and the trial and start labels
		// the free-play and start texts.
		Assert.Equal(Names()["_tapToStart"].ToString(), language._tapToStart2.text);
		Assert.Equal(Names()["_textFreePlay"].ToString(), language.trial_label.text);
		Assert.Equal(Names()["_textStart"].ToString(), language.start_label.text);
	}

	/// <summary>The character screen: scenery, language, and Character_buy given its templates.</summary>
	Character_buy BuildCharacterScreen(out Character_Setting setting)
	{
		GameObject root = SelectScene.Arms(Make("UI Root"));
		GameObject addforce = Make("addforce", root);
		// AddForce is added disabled and handed to Character_Setting as addforce_object.
		addforce.AddComponent<AddForce>().enabled = false;
		setting = SelectScene.Characters(root, addforce);
		// The setting is activated before the buy list, so the list finds the scenery ready.
		setting.gameObject.SetActive(true);
		Character_buy buy = SelectScene.Buy<Character_buy>("character_list", root, "character_button");
		buy.character_manager = setting.gameObject;
		buy.gameObject.SetActive(true);
		return buy;
	}

	[Fact]
	public void J27_character_selection_lays_out_names_and_applies_a_tap()
	{
		// m_1, m_5 and m_28 are owned, and character 5 is selected.
		PlayerPrefs.SetInt("m_1", 1);
		PlayerPrefs.SetInt("m_28", 1);
		PlayerPrefs.SetInt("m_5", 1);
		PlayerPrefs.SetInt("character_num", 5);
		Character_buy buy = BuildCharacterScreen(out Character_Setting setting);
		Transform list = buy.transform;
		// Activation alone clones the 37 templates and spaces them 150 apart on x, so Item 36 sits
		// at 5400.
		Assert.Equal(37, list.childCount);
		Assert.Equal(new Vector3(150f * 36, 0f, 0f), list.Find("Item 36").localPosition);
		Host.Frame();
		Assert.Equal(Names()["_characterName012"].ToString(), list.Find("Item 12/label").GetComponent<UILabel>().text);
		Assert.True(list.Find("Item 5/check").gameObject.activeSelf);
		Assert.Equal(list.Find("Item 5").gameObject, buy.GetComponent<UICenterOnChild>().centeredObject);
		// The owned item 5 has its price hidden, while the unowned item 2 shows one.
		Assert.False(list.Find("Item 5/Price").gameObject.activeSelf);
		Assert.True(list.Find("Item 2/Price").gameObject.activeSelf);
		Assert.Equal(255f, list.Find("Item 1/UISprite").GetComponent<UISprite>().color.r);
		// The count is expected to read 3 / 38 with three m_ keys at 1.
		Assert.Equal("3 / 38", setting.character_count_label.GetComponent<UILabel>().text);
		// Index 4 is character 5, because slots are numbered from one.
		Assert.True(setting.characters[4].activeSelf);

		// The building scale follows the tapped character: 0.8 for 26, back to 1 for 7.
		Tap(list.Find("Item 26").gameObject);
		Assert.Equal(0.8f, setting.building.transform.localScale.x);
		Tap(list.Find("Item 7").gameObject);
		Assert.Equal(1f, setting.building.transform.localScale.x);
		// A tap saves character_num, moves the check mark, swaps which character is visible,
		// redresses the cactus, and places the rider at (0, 130, 0) for character 7.
		Assert.Equal(7, PlayerPrefs.GetInt("character_num"));
		Assert.True(list.Find("Item 7/check").gameObject.activeSelf);
		Assert.False(list.Find("Item 5/check").gameObject.activeSelf);
		Assert.True(setting.characters[6].activeSelf);
		Assert.False(setting.characters[4].activeSelf);
		Assert.Equal("obj_03_07", setting.cactus.GetComponent<UISprite>().spriteName);
		Assert.Equal(new Vector3(0f, 130f, 0f), setting.transform.Find("player_object").localPosition);

		// Tapping item 27 is expected to show the bellator icon and hide the cross icon.
		Tap(list.Find("Item 27").gameObject);
		Assert.True(buy.bellator_icon.activeSelf);
		Assert.False(buy.cross_icon.activeSelf);
	}

	[Fact]
	public void J27_item_0_picks_a_random_owned_character()
	{
		// m_28 is 1, m_1 is unset and m_2 holds 2, yet the random pick is expected to come only
		// from 1 and 9.
		PlayerPrefs.SetInt("m_28", 1);
		PlayerPrefs.SetInt("m_9", 1);
		PlayerPrefs.SetInt("m_2", 2);
		Character_buy buy = BuildCharacterScreen(out Character_Setting setting);
		Host.Frame();
		// Ten taps give many draws to catch a pick outside that set. Each tap saves character_num
		// as 0, sets m_random, and shows the picked character at index number − 1.
		for (int i = 0; i < 10; i++)
		{
			Tap(buy.transform.Find("Item 0").gameObject);
			Assert.True(TempstaticMemory.m_random);
			Assert.Equal(0, PlayerPrefs.GetInt("character_num"));
			Assert.Contains(TempstaticMemory.random_character_num, new[] { 1, 9 });
			Assert.True(setting.characters[TempstaticMemory.random_character_num - 1].activeSelf);
		}
	}

	[Fact]
	public void J27_counts_and_the_character_manager_list()
	{
		// m_1, m_3, m_27 and m_30 are 1 and m_4 is 2. The count is expected to read 3 / 27, and
		// item 4 keeps its price.
		foreach (int owned in new[] { 1, 3, 27, 30 }) PlayerPrefs.SetInt("m_" + owned, 1);
		PlayerPrefs.SetInt("m_4", 2);
		UILabel count = Make<UILabel>("count");
		count.gameObject.AddComponent<Character_Count>();

		// The selection comes from TempstaticMemory and is set before the list is built. Item 28
		// is expected to be checked and centred, with the cross icon shown.
		TempstaticMemory.character_num = 28;
		Character_Manager manager = SelectScene.Manager<Character_Manager>("character_list");
		Transform list = manager.transform;
		Host.Frame();
		Assert.Equal("3 / 27", count.text);
		Assert.False(list.Find("Item 30/Price").gameObject.activeSelf);
		Assert.True(list.Find("Item 4/Price").gameObject.activeSelf);
		Assert.True(list.Find("Item 28/check").gameObject.activeSelf);
		Assert.True(manager.cross_icon.activeSelf);
		Assert.Equal(list.Find("Item 28").gameObject, list.GetComponent<UICenterOnChild>().centeredObject);
		Assert.Equal(Names()["_characterName038"].ToString(), list.Find("Item 38/label").GetComponent<UILabel>().text);
	}

	Carrige_buy BuildCarriageScreen(out Carrige_Setting setting)
	{
		GameObject root = Make("UI Root");
		setting = SelectScene.Carriage(root, Make("addforce", root), null);
		setting.gameObject.SetActive(true);
		Carrige_buy buy = SelectScene.Buy<Carrige_buy>("riding_list", root, "carriage_button");
		buy.carriage_sprite = setting.GetComponent<UISprite>();
		buy.character_object = Make("character_object", root);
		buy.character_object.AddComponent<Rigidbody>();
		buy.gameObject.SetActive(true);
		return buy;
	}

	[Fact]
	public void J28_carriage_selection_lays_out_names_dresses_the_scenery_and_places_the_rider()
	{
		// c_3 is owned and selected. The count is expected to read 2 / 38 with only c_3 set.
		PlayerPrefs.SetInt("c_3", 1);
		PlayerPrefs.SetInt("carriage_num", 3);
		Carrige_buy buy = BuildCarriageScreen(out Carrige_Setting setting);
		Transform list = buy.transform;
		Host.Frame();
		Assert.Equal(Names()["_ridingName020"].ToString(), list.Find("Item 20/label").GetComponent<UILabel>().text);
		Assert.True(list.Find("Item 3/check").gameObject.activeSelf);
		Assert.Equal(list.Find("Item 3").gameObject, buy.GetComponent<UICenterOnChild>().centeredObject);
		Assert.Equal("2 / 38", setting.carriage_count_label.GetComponent<UILabel>().text);

		// Tapping 8 saves it, names the sprite ridingName008, and places the rider at (−10, 155,
		// 0), the same rider position the start-click test expects for carriage 8. It also moves
		// the carriage to (0, 30, 0) and turns gravity off on the character.
		Tap(list.Find("Item 8").gameObject);
		Assert.Equal(8, PlayerPrefs.GetInt("carriage_num"));
		Assert.False(list.Find("Item 3/check").gameObject.activeSelf);
		Assert.Equal("ridingName008", setting.GetComponent<UISprite>().spriteName);
		Assert.Equal(new Vector3(-10f, 155f, 0f), setting.character_position_setting_object.transform.localPosition);
		Assert.Equal(new Vector3(0f, 30f, 0f), setting.transform.localPosition);
		Assert.False(list.Find("Item 3/Price").gameObject.activeSelf);
		Assert.True(list.Find("Item 9/Price").gameObject.activeSelf);
		Assert.False(buy.character_object.GetComponent<Rigidbody>().useGravity);
		// Item 33 shows the star and scales to 0.8, and 36 shows the day bubble. Item 17 then puts
		// the scale back to 1 and hides the bubble, so each tap undoes what the previous one
		// changed.
		Tap(list.Find("Item 33").gameObject);
		Assert.True(setting.star.activeSelf);
		Assert.Equal(0.8f, setting.transform.localScale.x);
		Tap(list.Find("Item 36").gameObject);
		Assert.True(setting.mt.transform.Find("bubble").gameObject.activeSelf);
		Tap(list.Find("Item 17").gameObject);
		Assert.Equal(1f, setting.transform.localScale.x);
		Assert.False(setting.mt.transform.Find("bubble").gameObject.activeSelf);
	}

	[Fact]
	public void J28_carriage_counts_and_the_manager_list()
	{
		// c_1, c_2 and c_28 are owned, with carriage 27 selected. The count is expected at 2 / 27
		// and the bellator icon shown.
		foreach (int owned in new[] { 1, 2, 28 }) PlayerPrefs.SetInt("c_" + owned, 1);
		UILabel count = Make<UILabel>("count");
		count.gameObject.AddComponent<Carriage_Count>();
		TempstaticMemory.carriage_num = 27;
		Carriage_Manager manager = SelectScene.Manager<Carriage_Manager>("riding_list");
		Transform list = manager.transform;
		Host.Frame();
		Assert.Equal("2 / 27", count.text);
		Assert.False(list.Find("Item 28/Price").gameObject.activeSelf);
		Assert.True(list.Find("Item 27/check").gameObject.activeSelf);
		Assert.True(manager.bellator_icon.activeSelf);
		Assert.Equal(Names()["_ridingName038"].ToString(), list.Find("Item 38/label").GetComponent<UILabel>().text);
	}

	[Fact]
	public void J28_angle_horse_flashes_red_and_shows_the_warning_a_repeat_lengthens_it()
	{
		Carrige_buy buy = BuildCarriageScreen(out Carrige_Setting setting);
		Host.Frame();
		UISprite sprite = setting.GetComponent<UISprite>();
		// angleHorse sets the sprite's green to 0 at once and shows Warning. Green is back 0.08 s
		// later.
		setting.angleHorse();
		Assert.True(setting.Warning.activeSelf);
		Assert.Equal(0f, sprite.color.g);
		Host.Step(0.08f);
		Assert.Equal(255f, sprite.color.g);
		Host.Step(0.8f);
		// A second call 0.88 s after the first still leaves Warning up 0.6 s later, and it is
		// hidden only after a further 30 s.
		setting.angleHorse();
		Host.Step(0.6f);
		Assert.True(setting.Warning.activeSelf);
		Host.Step(30f);
		Assert.False(setting.Warning.activeSelf);
	}

	[Fact]
	public void J29_trial_play_offers_an_unowned_outfit_and_the_game_dresses_it()
	{
		// The two trial tests treat 22–26, 31, 32 and 33 as the trial outfits. Here only character
		// 33 is unowned, so 33 is the one offered, shown as iap_bg33.
		foreach (int owned in new[] { 22, 23, 24, 25, 26, 31, 32 })
		{
			PlayerPrefs.SetInt("m_" + owned, 1);
			PlayerPrefs.SetInt("c_" + owned, 1);
		}
		PlayerPrefs.SetInt("c_33", 1);
		TempPlay_Button trial = Make<TempPlay_Button>("trial");
		UISprite example = Make<UISprite>("example", trial.gameObject);
		trial.test_play_button = Make("test_play_button");
		Host.Frame();
		Assert.Equal("iap_bg33", example.spriteName);
		// The tap is expected to load Game and clear first_on.
		Tap(trial.test_play_button);
		Host.Frame();
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.False(TempstaticMemory.first_on);

		// In the round, 3 is saved for both choices, yet the offered outfit 33 is expected to win.
		// Slot 32 (character 33) shows, the carriage sprite is ridingName033, and AddForce
		// receives 33 for both values.
		PlayerPrefs.SetInt("character_num", 3);
		PlayerPrefs.SetInt("carriage_num", 3);
		TempstaticMemory.character_num = TempstaticMemory.carriage_num = 3;
		RoundScene round = new RoundScene();
		Character_Setting characters = SelectScene.Characters(round.root, round.ship);
		Carrige_Setting carriage = SelectScene.Carriage(round.root, round.ship, round.bgm);
		characters.gameObject.SetActive(true);
		carriage.gameObject.SetActive(true);
		Host.Frame();
		Assert.True(characters.characters[32].activeSelf);
		Assert.False(characters.characters[2].activeSelf);
		Assert.Equal(0.9f, characters.building.transform.localScale.x);
		Assert.Equal("ridingName033", carriage.GetComponent<UISprite>().spriteName);
		Assert.Equal(33, round.addForce.carriage_value);
		Assert.Equal(33, round.addForce.character_value);
		// For this carriage, start_sound is expected to be the wind sound.
		Assert.Equal(round.bgm.wind_sound, round.bgm.start_sound);
	}

	[Fact]
	public void J29_with_every_outfit_owned_the_trial_hides_itself()
	{
		// With all eight trial outfits owned, the trial object is expected to deactivate itself on
		// its first frame.
		foreach (int owned in new[] { 22, 23, 24, 25, 26, 31, 32, 33 })
		{
			PlayerPrefs.SetInt("m_" + owned, 1);
			PlayerPrefs.SetInt("c_" + owned, 1);
		}
		TempPlay_Button trial = Make<TempPlay_Button>("trial");
		Make<UISprite>("example", trial.gameObject);
		trial.test_play_button = Make("test_play_button");
		Host.Frame();
		Assert.False(trial.gameObject.activeSelf);
	}

	/// <summary>
	/// Priority order: a temporary carriage wins, then a random owned pick, then
	/// TempstaticMemory.carriage_num. For example, temporary 0 without random gives 3.
	/// </summary>
	[Theory]
	[InlineData(0, false, 3)]
	[InlineData(0, true, 9)]
	[InlineData(22, true, 22)]
	public void J29_temporary_over_random_over_saved(int temporary, bool random, int shown)
	{
		Host.Reset("Game");
		// c_9 and c_28 are 1 and c_1 is 2, so a random pick is expected to be 9 or 28.
		PlayerPrefs.SetInt("c_9", 1);
		PlayerPrefs.SetInt("c_28", 1);
		PlayerPrefs.SetInt("c_1", 2);
		TempstaticMemory.carriage_num = 3;
		TempstaticMemory.temp_carriage_num = temporary;
		TempstaticMemory.c_random = random;
		GameObject root = Make("root");
		GameObject addforce = Make("addforce", root);
		addforce.AddComponent<AddForce>().enabled = false;
		RoundScene round = new RoundScene();
		Carrige_Setting carriage = SelectScene.Carriage(root, addforce, round.bgm);
		carriage.gameObject.SetActive(true);
		Host.Frame();
		// A random pick has no single expected number, so only set membership is checked.
		if (random && temporary == 0) Assert.Contains(TempstaticMemory.random_carriage_num, new[] { 9, 28 });
		else Assert.Equal(shown, addforce.GetComponent<AddForce>().carriage_value);
	}
}
