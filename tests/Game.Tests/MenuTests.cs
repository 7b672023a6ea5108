/*
 * Exercises the boot, menu, option and small panel scripts. Each test creates components, hands
 * them the objects they need, and drives them with taps, key presses and frames. It then checks
 * saved PlayerPrefs, the loaded level name, Social and advertising calls, and which objects are
 * active. The base constructor starts every test in the Logo scene. BuildBoot and BuildStartMenu
 * build the logo and start-menu objects shared by several tests.
 */
using Advertise;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	public MenuTests() : base("Logo") { }

	/// <summary>
	/// The logo's Click_Ani is handed the animation object; the returned Animator records the
	/// triggers it receives.
	/// </summary>
	static Animator BuildBoot()
	{
		GameObject animation = Make("logo_animation");
		Make<Click_Ani>("logo").animation_object = animation;
		return animation.AddComponent<Animator>();
	}

	[Fact]
	public void J01_boot_signs_in_syncs_achievements_and_loads_the_game()
	{
		// Three reported achievements and two registered with targets, plus a record of 50, give
		// the boot sync something to unlock and scale.
		Social.ReportProgress("achv1", 100, null);
		Social.ReportProgress("achv2", 40, null);
		Social.ReportProgress("achv3", 100, null);
		Social.RegisterAchievement("achv4", 200);
		Social.RegisterAchievement("achv5", 40);
		PlayerPrefs.SetInt("record", 50);
		Animator animator = BuildBoot();
		PlayerPrefs.SetString("difficulty", "easy");
		TempstaticMemory.start = true;

		Host.Frame();
		// One frame signs the user in and fires the start trigger. It saves the unlocks m_2, c_2,
		// m_23 and c_23, but not m_10.
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("start", animator.triggers);
		// Progress is record / target * 100 and is not capped: 50 / 200 gives 25, and 50 / 40
		// gives 125.
		Assert.Equal(25.0, Social.progress["achv4"]);
		Assert.Equal(125.0, Social.progress["achv5"]);
		Assert.Equal(1, PlayerPrefs.GetInt("m_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("c_2"));
		Assert.Equal(0, PlayerPrefs.GetInt("m_10"));
		Assert.Equal(1, PlayerPrefs.GetInt("m_23"));
		Assert.Equal(1, PlayerPrefs.GetInt("c_23"));
		// Game loads between 2.4 and 2.6 seconds. The load also turns the saved easy difficulty
		// into hard, clears start and sets first_on.
		Host.Step(2.4f);
		Assert.Equal("Logo", Application.loadedLevelName);
		Host.Step(0.2f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal("hard", PlayerPrefs.GetString("difficulty"));
		Assert.False(TempstaticMemory.start);
		Assert.True(TempstaticMemory.first_on);
	}

	[Fact]
	public void J01_J03_a_refused_sign_in_unlocks_nothing_and_shows_no_leaderboard()
	{
		// After a refused sign-in the user stays out: no leaderboard, no start trigger and m_2
		// stays locked. Game still loads by 2.6 seconds.
		Social.signInRefused = true;
		Social.ReportProgress("achv1", 100, null);
		Animator animator = BuildBoot();
		Start_Menu_Buttons menu = BuildStartMenu();
		Host.Frame();
		Tap(menu.ranking_button);
		Assert.False(Social.localUser.authenticated);
		Assert.Equal(0, Social.leaderboardShown);
		Assert.Empty(animator.triggers);
		Assert.Equal(0, PlayerPrefs.GetInt("m_2"));
		Host.Step(2.6f);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void J01_a_sign_in_that_answers_after_the_game_loaded_still_unlocks()
	{
		// A late answer arrives only when AnswerSignIn is called, after Game has loaded, and its
		// callback still saves m_2.
		Social.signInLate = true;
		Social.ReportProgress("achv1", 100, null);
		BuildBoot();
		Host.Step(2.6f);
		Assert.Equal("Game", Application.loadedLevelName);
		Social.AnswerSignIn();
		Assert.Equal(1, PlayerPrefs.GetInt("m_2"));
	}

	[Fact]
	public void J01_game_manager_sets_ipad_frame_rate_and_prepares_ads()
	{
		// With this device model, GameMgr sets 30 fps as soon as it is created. After a frame it
		// calls the three ad setup methods in this order.
		SystemInfo.deviceModel = "iPad7,3";
		Make<GameMgr>("game_manager");
		Assert.Equal(30, Application.targetFrameRate);
		Host.Frame();
		Assert.Equal(new[] { "Initialize_interstitial_Ad", "Initialize_Reward_AD", "HideBannerAdvertise" }, AdvertiseManager.getInstance.calls);
	}

	[Theory]
	[InlineData("time trial", 0, 1500, "trial", "TimeTrial")]
	[InlineData("easy", 1, 1, "easy", "Game")]
	[InlineData("hard", 1, 1, "hard", "Game")]
	public void J02_home_menu_tops_up_gold_and_its_buttons_lead_through_intro(string button, int gold, int topped, string saved, string scene)
	{
		// Gold 0 is topped up to 1500, while 1 stays at 1. Each button saves its difficulty and
		// loads Intro; IntroScene then loads TimeTrial or Game within 0.1 seconds.
		PlayerPrefs.SetInt("gold", gold);
		HomeMenu home = Make<HomeMenu>("home");
		home.easy_button = Make("easy");
		home.hard_button = Make("hard");
		home.trial_button = Make("time trial");
		Host.Frame();
		Assert.Equal(topped, PlayerPrefs.GetInt("gold"));
		// GameObject.Find locates the button by the name it was given in Make.
		Tap(GameObject.Find(button));
		Host.Frame();
		Assert.Equal(saved, PlayerPrefs.GetString("difficulty"));
		Assert.Equal("Intro", Application.loadedLevelName);
		Make<IntroScene>("intro");
		Host.Step(0.1f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	Start_Menu_Buttons BuildStartMenu()
	{
		Start_Menu_Buttons menu = Make<Start_Menu_Buttons>("start_menu");
		menu.character_button = Make("character_button", menu.gameObject);
		menu.riding_button = Make("riding_button", menu.gameObject);
		menu.gacha_button = Make("gacha_button", menu.gameObject);
		menu.ranking_button = Make("ranking_button", menu.gameObject);
		return menu;
	}

	[Fact]
	public void J03_ranking_signs_in_and_shows_the_leaderboard()
	{
		Start_Menu_Buttons menu = BuildStartMenu();
		Host.Frame();
		Tap(menu.ranking_button);
		Assert.True(Social.localUser.authenticated);
		// Ranking activates the Play Games platform exactly once and shows the leaderboard once.
		Assert.Equal(1, GooglePlayGames.PlayGamesPlatform.activateCount);
		Assert.Equal(1, Social.leaderboardShown);
	}

	[Theory]
	[InlineData("character_button", 0, "Select")]
	[InlineData("riding_button", 0, "Home")]
	[InlineData("gacha_button", 99, "Logo")]
	[InlineData("gacha_button", 100, "Gacha")]
	public void J03_scene_buttons_and_the_100_gold_gate(string button, int gold, string scene)
	{
		// Character and riding buttons ignore gold. The gacha button loads Gacha at 100 gold and
		// leaves Logo loaded at 99.
		PlayerPrefs.SetInt("gold", gold);
		Start_Menu_Buttons menu = BuildStartMenu();
		Host.Frame();
		Tap(menu.transform.Find(button).gameObject);
		Host.Frame();
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void J03_a_revived_round_hides_the_start_menu()
	{
		// A revival_time of 12 makes the start menu hide itself on its first frame.
		TempstaticMemory.revival_time = 12;
		Start_Menu_Buttons menu = BuildStartMenu();
		Host.Frame();
		Assert.False(menu.gameObject.activeSelf);
	}

	[Fact]
	public void J04_restart_keeps_the_clouds_and_reloads_the_game()
	{
		// Restart carries the three cloud positions into the reloaded scene. A Cloud_move named
		// cloud2 there starts at (20, 290) and drifts at most 0.01 in its first frame.
		Game_restart restart = Make<Game_restart>("restart_button");
		restart.c_1 = Make("cloud1");
		restart.c_2 = Make("cloud2");
		restart.c_3 = Make("cloud3");
		restart.c_1.transform.localPosition = new Vector3(10f, 360f, 0f);
		restart.c_2.transform.localPosition = new Vector3(20f, 290f, 0f);
		restart.c_3.transform.localPosition = new Vector3(30f, 231f, 0f);
		Tap(restart.gameObject);
		Host.Frame();
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.False(TempstaticMemory.first_on);

		GameObject sky = Make("sky");
		Cloud_move cloud = Make<Cloud_move>("cloud2", sky);
		Host.Frame();
		Assert.InRange(cloud.transform.localPosition.x, 20f, 20.01f);
		Assert.Equal(290f, cloud.transform.localPosition.y);
	}

	[Fact]
	public void J04_return_buttons_reset_the_round_and_load_their_scenes()
	{
		// Back clears start, real_start and end, sets first_on and loads Intro. The equip start
		// button then loads Game and clears first_on.
		TempstaticMemory.first_on = false;
		TempstaticMemory.start = TempstaticMemory.real_start = TempstaticMemory.end = true;
		Tap(Make<Character_Riding_to_Main>("back").gameObject);
		Host.Frame();
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.True(TempstaticMemory.first_on);
		Assert.False(TempstaticMemory.start || TempstaticMemory.real_start || TempstaticMemory.end);

		Tap(Make<Gacha_game_start>("eq_start_button").gameObject);
		Host.Frame();
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.False(TempstaticMemory.first_on);
	}

	[Fact]
	public void J05_options_save_sound_and_vibration()
	{
		// Both toggles start on. Each sound tap saves 0 or 1 and sets AudioListener.volume to
		// match; vibration is saved as the strings "false" and "true".
		Option option = Make<Option>("option");
		option.sound_button = Make("sound_toggle");
		option.sound_button.AddComponent<UIToggle>().value = true;
		option.vibrate_button = Make("vibration_toggle");
		option.vibrate_button.AddComponent<UIToggle>().value = true;
		option.restore_button = Make("restore");
		option.credit_button = Make("credit");
		Host.Frame();
		Tap(option.sound_button);
		Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
		Assert.Equal(0f, AudioListener.volume);
		Tap(option.sound_button);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1f, AudioListener.volume);
		Tap(option.vibrate_button);
		Assert.Equal("false", PlayerPrefs.GetString("vibrate"));
		Tap(option.vibrate_button);
		Assert.Equal("true", PlayerPrefs.GetString("vibrate"));
	}

	[Fact]
	public void J05_mode_options_show_and_save_the_saved_choices()
	{
		// The saved sound 0, vibrate false and acceleration control must show on the first frame.
		// The toggles are set the other way beforehand so the frame has to change them.
		PlayerPrefs.SetInt("sound", 0);
		PlayerPrefs.SetString("vibrate", "false");
		PlayerPrefs.SetString("control_type", "acceleration");
		Mode_Option mode = Make<Mode_Option>("mode_option");
		mode.sound_button = Make("sound_toggle");
		UIToggle sound = mode.sound_button.AddComponent<UIToggle>();
		sound.value = true;
		mode.vibr_button = Make("vibration_toggle");
		UIToggle vibrate = mode.vibr_button.AddComponent<UIToggle>();
		vibrate.value = true;
		mode.touch_mode_button = Make("control_toggle");
		mode.touch_mode_button.AddComponent<UIToggle>();
		mode.accele_mode_button = Make("gyro_toggle");
		UIToggle gyro = mode.accele_mode_button.AddComponent<UIToggle>();
		Host.Frame();
		Assert.False(sound.value);
		Assert.False(vibrate.value);
		Assert.True(gyro.value);
		Tap(mode.touch_mode_button);
		Assert.Equal("touch", PlayerPrefs.GetString("control_type"));

		// Mode_Option2 shares the control toggles. Its difficulty buttons save easy or hard, and
		// the gyro toggle saves acceleration.
		Mode_Option2 mode2 = Make<Mode_Option2>("mode_option2");
		mode2.easy_mode_button = Make("easy_toggle");
		mode2.hard_mode_button = Make("hard_toggle");
		mode2.touch_mode_button = mode.touch_mode_button;
		mode2.accele_mode_button = mode.accele_mode_button;
		Host.Frame();
		Tap(mode2.hard_mode_button);
		Assert.Equal("hard", PlayerPrefs.GetString("difficulty"));
		Tap(mode2.accele_mode_button);
		Assert.Equal("acceleration", PlayerPrefs.GetString("control_type"));
		Tap(mode2.easy_mode_button);
		Assert.Equal("easy", PlayerPrefs.GetString("difficulty"));
	}

	[Theory]
	[InlineData("easy", false, "check")]
	[InlineData("hard", true, "check")]
	[InlineData("trial", true, "mini_time")]
	public void J05_the_difficulty_toggle_follows_the_saved_difficulty(string difficulty, bool value, string checkmark)
	{
		PlayerPrefs.SetString("difficulty", difficulty);
		Easy_hard easyHard = Make<Easy_hard>("easy_hard");
		easyHard.fire = Make("fire");
		easyHard.easy_hard_toggle = Make<UIToggle>("toggle");
		UISprite mark = Make<UISprite>("Checkmark", easyHard.easy_hard_toggle.gameObject);
		mark.spriteName = "check";
		// The toggle starts opposite to the expected value, so the assertion proves the first
		// frame sets it. Easy gives unchecked, hard checked, and trial checked with the mini_time
		// checkmark; fire is hidden in every case.
		easyHard.easy_hard_toggle.value = !value;
		Host.Frame();
		Assert.Equal(value, easyHard.easy_hard_toggle.value);
		Assert.Equal(checkmark, mark.spriteName);
		Assert.False(easyHard.fire.activeSelf);
	}

	[Fact]
	public void J06_back_key_closes_the_first_open_popup_then_quits()
	{
		Home_Key key = Make<Home_Key>("home_key");
		key.pause_button = Make("pause_button");
		key.character_scroll = Make("character_scroll");
		key.ride_scroll = Make("ride_scroll", null, false);
		key.playService_start = Make("playService_start", null, false);
		key.playService_result = Make("playService_result");
		key.iap_popup = Make("iap_popup");
		// Escape closes open popups one per press in this order, skipping the inactive ride_scroll
		// and playService_start. The key is released and a frame run between presses.
		GameObject[] order = { key.character_scroll, key.playService_result, key.iap_popup };
		foreach (GameObject popup in order)
		{
			Input.SetKey(KeyCode.Escape, true);
			Host.Frame();
			Input.SetKey(KeyCode.Escape, false);
			Host.Frame();
			Assert.False(popup.activeSelf);
			Assert.False(Application.quitRequested);
		}
		// The pause button stays active throughout. Once no popup is open, the next press requests
		// quit.
		Assert.True(key.pause_button.activeSelf);
		Input.SetKey(KeyCode.Escape, true);
		Host.Step(0.1f);
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, "https://play.google.com/store/apps/details?id=com.yodo1.crossyroad&hl=ko")]
	[InlineData(RuntimePlatform.IPhonePlayer, "https://itunes.apple.com/app/id924373886")]
	[InlineData(RuntimePlatform.LinuxPlayer, "https://play.google.com/store/apps/details?id=com.yodo1.crossyroad&hl=ko")]
	public void J07_cross_promotion_opens_the_store_unlocks_28_and_refreshes_the_open_list(RuntimePlatform platform, string url)
	{
		// Android and the Linux player open the same store page and the iPhone player a different
		// one. The get button also unlocks c_28 and m_28, hides its popup and refreshes the riding
		// list so that Item 28's price is hidden.
		Application.platform = platform;
		GameObject list = SelectScene.Manager<Carriage_Manager>("riding_scrollview_panel 1").gameObject;
		GameObject popup = Make("cross_popup");
		CrossRoad_get get = Make<CrossRoad_get>("get_button", popup);
		Tap(get.gameObject);
		Assert.Equal(url, Application.openedURLs[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("c_28"));
		Assert.Equal(1, PlayerPrefs.GetInt("m_28"));
		Assert.False(popup.activeSelf);
		Assert.True(list.activeSelf);
		Assert.False(list.transform.Find("Item 28/Price").gameObject.activeSelf);
	}

	[Theory]
	[InlineData(28, true, false)]
	[InlineData(27, false, true)]
	[InlineData(5, false, false)]
	public void J07_icons_show_only_for_their_numbers_and_open_their_pages(int number, bool cross, bool bella)
	{
		// Icons follow character_num: 28 shows only the cross icon, 27 only the bella icon, and 5
		// neither. A shown bella icon opens its page when tapped.
		TempstaticMemory.character_num = number;
		Icon_Open_URL crossIcon = Make<Icon_Open_URL>("cross_icon");
		Icon_Open_URL bellaIcon = Make<Icon_Open_URL>("bella_icon");
		Host.Frame();
		Assert.Equal(cross, crossIcon.gameObject.activeSelf);
		Assert.Equal(bella, bellaIcon.gameObject.activeSelf);
		if (!bella) return;
		Tap(bellaIcon.gameObject);
		Assert.Equal("http://game.example/Belltor02", Application.openedURLs[0]);
	}

	[Fact]
	public void J08_screen_fit_sizes_the_camera_and_places_the_hud()
	{
		Screen.width = 1024;
		Screen.height = 768;
		GameObject cameraObject = Make("camera", null, false);
		CameraResolution fit = cameraObject.AddComponent<CameraResolution>();
		fit.ddcamera = cameraObject.AddComponent<Camera>();
		cameraObject.SetActive(true);
		// For a 1024x768 screen the orthographic size is 768 * 1024 / 576 / 1024, which equals 768
		// / 576, about 1.3333.
		Assert.Equal(768f * 1024f / 576f / 1024f, fit.ddcamera.orthographicSize, 4);

		// Each object is placed according to its name: option_button and money get fixed
		// positions, and with the tablet model set, pause_button gets its own.
		IPad_UI_change option = Make<IPad_UI_change>("option_button");
		IPad_UI_change money = Make<IPad_UI_change>("money");
		Host.Frame();
		Assert.Equal(new Vector3(245f, 472f, 0f), option.transform.localPosition);
		Assert.Equal(new Vector3(-254.5f, 475.6f, 0f), money.transform.localPosition);

		SystemInfo.deviceModel = "iPad7,3";
		IPad_UI_change pause = Make<IPad_UI_change>("pause_button");
		Host.Frame();
		Assert.Equal(new Vector3(340f, 464f, 0f), pause.transform.localPosition);
	}

	[Fact]
	public void J09_panel_buttons_show_and_hide_their_objects()
	{
		// Object_Setactive shows its panel, Object_Deactive2 hides it again, and IAP_PupUp_Close
		// hides the popup.
		Object_Setactive show = Make<Object_Setactive>("show");
		show.active_obj = Make("panel", null, false);
		Tap(show.gameObject);
		Assert.True(show.active_obj.activeSelf);
		Object_Deactive2 hide = Make<Object_Deactive2>("hide");
		hide.deactivego = show.active_obj;
		Tap(hide.gameObject);
		Assert.False(show.active_obj.activeSelf);
		IAP_PupUp_Close close = Make<IAP_PupUp_Close>("close");
		close.pop_up = Make("iap_popup");
		Tap(close.gameObject);
		Assert.False(close.pop_up.activeSelf);

		// The gacha close button hides the gacha and pangpare panels and reactivates the
		// character, background and record panels and the restart button.
		Close_button gachaClose = Make<Close_button>("close_button");
		gachaClose.gacha_panel = Make("gacha_panel");
		gachaClose.pangpare = Make("pangpare");
		gachaClose.character_panel = Make("character_panel", null, false);
		gachaClose.background_panel = Make("background_panel", null, false);
		gachaClose.record_panel = Make("record_panel", null, false);
		gachaClose.restart_button = Make("restart_button", null, false);
		Tap(gachaClose.gameObject);
		Assert.False(gachaClose.gacha_panel.activeSelf || gachaClose.pangpare.activeSelf);
		Assert.True(gachaClose.character_panel.activeSelf && gachaClose.background_panel.activeSelf && gachaClose.record_panel.activeSelf && gachaClose.restart_button.activeSelf);

		// Press_present hides itself, shows the present panel and saves present = 1. A second
		// button named with 15 leaves the value at 1.
		Press_present present = Make<Press_present>("present_button 120");
		present.present_panel = Make("present_panel", null, false);
		Tap(present.gameObject);
		Assert.False(present.gameObject.activeSelf);
		Assert.True(present.present_panel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("present"));
		Press_present other = Make<Press_present>("present_button 15");
		other.present_panel = present.present_panel;
		Tap(other.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("present"));
	}

	[Theory]
	[InlineData(100, true, "main_btn03")]
	[InlineData(99, false, "main_btn03_off")]
	public void J09_closing_a_panel_lights_the_gacha_button_at_100_gold(int gold, bool lit, string sprite)
	{
		// Closing a popup through Object_Deactive rechecks the gold for Menu_board4's gacha
		// button. At 100 the collider is enabled and the sprite lit; at 99 the button stays off.
		PlayerPrefs.SetInt("gold", gold);
		Record_Menu_Buttons board = Make<Record_Menu_Buttons>("Menu_board4");
		board.gacha_button = Make("gacha_button", board.gameObject);
		BoxCollider collider = board.gacha_button.AddComponent<BoxCollider>();
		collider.enabled = false;
		UISprite background = Make<UISprite>("Background", board.gacha_button);
		background.spriteName = "main_btn03_off";
		Object_Deactive close = Make<Object_Deactive>("close");
		close.deactive_obj = Make("record_popup");
		Tap(close.gameObject);
		Assert.False(close.deactive_obj.activeSelf);
		Assert.Equal(lit, collider.enabled);
		Assert.Equal(sprite, background.spriteName);
	}
}
