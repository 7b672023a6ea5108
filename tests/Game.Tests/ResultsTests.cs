/*
 * Drives the end-of-round score panel and the record menu through the test host.
 * BuildLabelsAndBoard wires the gold labels and the record menu board. BuildScorePanel adds the
 * round clock and the panel's offer boards on top of that. NextRollIn fixes the engine's next 1 to
 * 99 roll, so a test decides which offer the panel picks. Tests build everything, activate it, run
 * a frame, then tap buttons and check PlayerPrefs, labels, the loaded level and which boards are
 * shown.
 */
using System;
using Advertise;
using UnityEngine;
using Xunit;

public class ResultsTests : GameTest
{
	/// <summary>
	/// Shared by the builders and the assertions; the panel and menu write gold to these labels.
	/// Theory parameters named gold shadow the gold label inside those tests.
	/// </summary>
	UILabel gold, getGold;
	Record_Menu_Buttons board;
	UISprite gachaSprite;

	void BuildLabelsAndBoard()
	{
		gold = Make<UILabel>("money_label");
		getGold = Make<UILabel>("get_money_label");
		getGold.gameObject.AddComponent<Animator>();
		board = Make("Menu_board4", null, false).AddComponent<Record_Menu_Buttons>();
		board.gacha_button = Make("gacha_button", board.gameObject);
		// The gacha collider starts disabled and the sprite starts on its off name, so the reward
		// test can see both switch once gold reaches the 100 the gacha needs.
		board.gacha_button.AddComponent<BoxCollider>().enabled = false;
		gachaSprite = Make<UISprite>("Background", board.gacha_button);
		gachaSprite.spriteName = "main_btn03_off";
		board.riding_button = Make("riding_button", board.gameObject);
		board.character_button = Make("character_button", board.gameObject);
		board.share_button = Make("share_button", board.gameObject);
		board.ranking_button = Make("ranking_button", board.gameObject);
		// Switched on only after every button field is set, so whatever the menu does on becoming
		// active already sees all of them.
		board.gameObject.SetActive(true);
	}

	Score_panel BuildScorePanel(string time)
	{
		BuildLabelsAndBoard();
		AddForce addForce = Make("carrige_object(add force)", null, false).AddComponent<AddForce>();
		addForce.time = Make<UILabel>("time");
		addForce.time.text = time;
		Score_panel panel = Make("score_panel", null, false).AddComponent<Score_panel>();
		panel.game_score = Make<UILabel>("game_score");
		panel.addforce = addForce.gameObject;
		// Six GameObject fields are filled by reflection. GetField returns null for a name the
		// class lacks, and SetValue on null would then throw, so each string must match a public
		// field exactly.
		foreach (string board in new[] { "ads_board", "drawing_board", "characterAds_board", "evaluate_board", "present_button", "present_button_15" })
			typeof(Score_panel).GetField(board).SetValue(panel, Make(board, null, false));
		// Each button is a child of its board, so hiding a board also hides its button.
		panel.ads_button = Make("ads_button", panel.ads_board);
		panel.drawing_button = Make("drawing_button", panel.drawing_board);
		panel.characterAds_button = Make("characterAds_button", panel.characterAds_board);
		panel.mainmenu = Make("mainmenu");
		panel.get_gold_label = getGold;
		return panel;
	}

	/// <summary>Seeds the engine's Random so that its next 1 to 99 roll falls in the band.</summary>
	static void NextRollIn(int low, int high)
	{
		// Tries seeds 0, 1, 2 and so on. It never returns if the band lies outside 1 to 99 or if
		// low exceeds high.
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.InitState(seed);
			// Range with int bounds excludes the upper one, so rolls run from 1 to 99.
			int roll = UnityEngine.Random.Range(1, 100);
			// Reseeding with the same seed rewinds the generator, so the game's next Range(1, 100)
			// call repeats this roll. Any other random call made before it would use the roll up.
			UnityEngine.Random.InitState(seed);
			if (roll >= low && roll <= high) return;
		}
	}

	[Fact]
	public void J23_results_show_the_time_and_the_reward_ad_offer_pays_150_gold()
	{
		// With the reward ad initialized, a roll of 1 to 35 shows the ad board; the theory's first
		// row shows nothing when no ad is loaded.
		AdvertiseManager.getInstance.Initialize_Reward_AD();
		Score_panel panel = BuildScorePanel("42");
		NextRollIn(1, 35);
		panel.gameObject.SetActive(true);
		Host.Frame();
		Assert.Equal("42", panel.game_score.text);
		Assert.True(panel.ads_board.activeSelf);
		Tap(panel.ads_button);
		Assert.False(panel.ads_board.activeSelf);
		Host.Frame();
		// After one frame the ad tap has paid 150 to stored gold, the total label and the gain
		// label. 150 also clears the 100-gold gacha gate, which lights the gacha button and
		// enables its collider.
		Assert.Equal(150, PlayerPrefs.GetInt("gold"));
		Assert.Equal("150", gold.text);
		Assert.Equal("+150", getGold.text);
		Assert.Equal("main_btn03", gachaSprite.spriteName);
		Assert.True(board.gacha_button.GetComponent<BoxCollider>().enabled);
	}

	/// <summary>
	/// Each row gives a roll band, carried gold, vote flag, present count, ad-loaded flag and the
	/// one board expected. Rows pair a band with its condition on either side: 36 to 49 shows the
	/// draw board at 100 gold and nothing at 99, except roll 44 at 99, which shows the 15-gold
	/// present. 61 to 80 depends on vote 0 or 1, and 91 to 99 depends on 2 or 3 presents.
	/// </summary>
	[Theory]
	[InlineData(1, 35, 0, 0, 0, false, "")]
	[InlineData(36, 49, 100, 0, 0, true, "drawing_board")]
	[InlineData(36, 43, 99, 0, 0, true, "")]
	[InlineData(44, 44, 99, 0, 0, true, "present_button_15")]
	[InlineData(50, 53, 100, 0, 0, true, "")]
	[InlineData(61, 80, 0, 0, 0, true, "evaluate_board")]
	[InlineData(61, 80, 0, 1, 0, true, "")]
	[InlineData(91, 99, 0, 0, 2, true, "present_button")]
	[InlineData(91, 99, 0, 0, 3, true, "")]
	public void J23_one_offer_by_the_roll_and_its_condition(int low, int high, int gold, int vote, int presents, bool adLoaded, string shown)
	{
		AdvertiseManager.getInstance.isRewardLoad = adLoaded;
		TempstaticMemory.gold = gold;
		PlayerPrefs.SetInt("vote", vote);
		PlayerPrefs.SetInt("present", presents);
		Score_panel panel = BuildScorePanel("10");
		NextRollIn(low, high);
		panel.gameObject.SetActive(true);
		Host.Frame();
		// Only the named board may be active and the other four must be hidden; a shown value that
		// names none of them expects all five off.
		foreach (string offer in new[] { "ads_board", "drawing_board", "evaluate_board", "present_button", "present_button_15" })
			Assert.Equal(offer == shown, ((GameObject)typeof(Score_panel).GetField(offer).GetValue(panel)).activeSelf);
	}

	[Theory]
	[InlineData(100, "Gacha")]
	[InlineData(99, "Game")]
	public void J23_the_draw_board_loads_the_gacha_with_100_gold(int gold, string scene)
	{
		// The carried gold of 100 makes the draw board appear. The gate checked at the tap reads
		// PlayerPrefs gold, which is set afterwards from the parameter; that parameter shadows the
		// gold label field.
		TempstaticMemory.gold = 100;
		Score_panel panel = BuildScorePanel("10");
		NextRollIn(36, 49);
		panel.gameObject.SetActive(true);
		Host.Frame();
		PlayerPrefs.SetInt("gold", gold);
		Tap(panel.drawing_button);
		Host.Frame();
		// 100 gold ends with the Gacha level loaded; 99 ends with Game.
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void J23_rating_and_presents_pay_once()
	{
		BuildLabelsAndBoard();
		URLtoPlaystore rate = Make<URLtoPlaystore>("evaluate_button");
		// One tap opens the store URL, records vote 1 and hides the rating button.
		Tap(rate.gameObject);
		Assert.Equal("https://store.example/app", Application.openedURLs[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("vote"));
		Assert.False(rate.gameObject.activeSelf);

		PlayerPrefs.SetInt("gold", 5);
		Present_get_gold present = Make<Present_get_gold>("present_panel");
		present.gameObject.AddComponent<Animator>();
		present.gold_label = gold;
		present.get_gold_label = getGold;
		Present_get_gold small = Make<Present_get_gold>("present_panel 15 gold");
		small.gameObject.AddComponent<Animator>();
		small.gold_label = gold;
		small.get_gold_label = getGold;
		// Both present panels get one frame before they are tapped.
		Host.Frame();
		Tap(present.gameObject);
		// 5 plus 120 gives 125. The second tap on the same present pays nothing.
		Assert.Equal(125, PlayerPrefs.GetInt("gold"));
		Assert.Equal("+120", getGold.text);
		Tap(present.gameObject);
		Assert.Equal(125, PlayerPrefs.GetInt("gold"));
		Tap(small.gameObject);
		Tap(small.gameObject);
		// The 15-gold present also pays once: 125 plus 15 is 140, shown on the shared total label.
		Assert.Equal(140, PlayerPrefs.GetInt("gold"));
		Assert.Equal("140", gold.text);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(100, false)]
	[InlineData(4000, true)]
	public void J23_sharing_opens_once_an_hour(int secondsAgo, bool open)
	{
		// Seconds since the Unix epoch, the same scale as the share time saved under "second".
		int now = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
		// 0 stands for never shared. Otherwise the last share is stored that many seconds back:
		// 100 seconds is inside the hour and keeps sharing closed, while 4000 exceeds 3600 and
		// opens it.
		PlayerPrefs.SetInt("second", secondsAgo == 0 ? 0 : now - secondsAgo);
		Score_panel panel = BuildScorePanel("10");
		panel.gameObject.SetActive(true);
		// Activation alone sets the flag; no frame is run.
		Assert.Equal(open, TempstaticMemory.isShareOn);
	}

	[Fact]
	public void J24_record_menu_opens_achievements_and_ranking_through_sign_in()
	{
		BuildLabelsAndBoard();
		Host.Frame();
		// The achievement button is made on the spot and passed straight to Button_on. It signs
		// in, activating the Play Games platform once, then shows achievements.
		board.Button_on(Make("achievement_button"));
		Assert.True(Social.localUser.authenticated);
		Assert.Equal(1, GooglePlayGames.PlayGamesPlatform.activateCount);
		Assert.Equal(1, Social.achievementsShown);
		// Already signed in, the ranking tap shows the leaderboard.
		Tap(board.ranking_button);
		Assert.Equal(1, Social.leaderboardShown);
	}

	[Theory]
	[InlineData("riding_button", 0, "Home")]
	[InlineData("character_button", 0, "Select")]
	[InlineData("gacha_button", 99, "Game")]
	[InlineData("gacha_button", 100, "Gacha")]
	public void J24_record_menu_scene_buttons_and_the_100_gold_gate(string button, int gold, string scene)
	{
		// Gold is stored before the board is built and activated.
		PlayerPrefs.SetInt("gold", gold);
		BuildLabelsAndBoard();
		Host.Frame();
		// transform.Find searches direct children by name, which matches how the builder parents
		// each button under the board.
		Tap(board.transform.Find(button).gameObject);
		Host.Frame();
		Assert.Equal(scene, Application.loadedLevelName);
	}
}
