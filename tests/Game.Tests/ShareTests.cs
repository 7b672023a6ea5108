/*
 * Tests TestScreenShot on the share panel: it dresses a preview from the chosen character and
 * carriage, copies it into a small thumbnail button, saves Score.png and starts an Android send
 * intent, and it pays gold for share results. BuildSharePanel assembles the objects and keeps the
 * ones the asserts need in fields. TestScreenShot receives only a few references and finds the
 * rest of the scenery by child name, so names such as Carraiage must stay as written. Each test
 * sets TempstaticMemory.character_num and carriage_num before activating the panel, because the
 * preview is dressed on activation.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ShareTests : GameTest
{
	/// <summary>
	/// xUnit creates a new instance of the class for each test, so these fields never carry over
	/// between tests.
	/// </summary>
	GameObject panel, background, player_objs;
	TestScreenShot shot;
	UILabel gold, getGold;

	/// <summary>The share panel: the preview "screenBackGround" with its scenery, the share button, the labels it finds.</summary>
	void BuildSharePanel()
	{
		gold = Make<UILabel>("money_label");
		getGold = Make<UILabel>("get_money_label");
		getGold.gameObject.AddComponent<Animator>();
		Make("restart_button");
		panel = Make("share_panel", null, false);
		Make("BlackBG", panel, false);
		background = Make("screenBackGround", panel);
		background.AddComponent<UISprite>();
		background.AddComponent<UIPanel>();
		shot = background.AddComponent<TestScreenShot>();
		Make("Character", background);
		Make<UISprite>("Carraiage", Make("Carriage", background));
		Make<UISprite>("Carriage_flat", background);
		Make<UISprite>("Front", background);
		GameObject scenery = Make<UISprite>("background", background).gameObject;
		foreach (string part in new[] { "deco_object", "deco_building", "cloud1", "cloud2", "cloud3" }) Make<UISprite>(part, scenery);
		Make<UISprite>("mt", Make("mt_spot", scenery));
		Make("star", scenery);
		shot.Score = Make<UILabel>("score");
		// 42 is the score the preview and the share title are expected to show.
		shot.Score.text = "42";
		shot.displayScore = Make<UILabel>("display_score", background);
		shot.displayName = Make<UILabel>("display_name", background);
		shot.small_button = Make("share_small_button", null, false);
		shot.small_button.AddComponent<UIButton>();
		Make("Coin", shot.small_button, false);
		shot.deco = Make<UIAtlas>("deco");
		shot.deco2 = Make<UIAtlas>("deco2");
		player_objs = Make("player_objs");
		player_objs.AddComponent<BoxCollider>();
		// Two dying poses are offered. The preview is expected to clone the one matching
		// character_num and disable its Animator.
		foreach (string character in new[] { "character007", "character033" })
		{
			GameObject pose = Make(character, player_objs);
			pose.AddComponent<Animator>();
			pose.AddComponent<Character_Die_Stop_anim>();
		}
		shot.player_objs = player_objs;
	}

	[Fact]
	public void J25_the_share_panel_dresses_the_preview_captures_and_sends_the_share_intent()
	{
		TempstaticMemory.character_num = 7;
		TempstaticMemory.carriage_num = 33;
		BuildSharePanel();
		panel.SetActive(true);
		Assert.Equal("42", shot.displayScore.text);
		// Activation alone clones character007 under Character, names the carriage sprite from
		// carriage 33, shows the star, and uses deco for the deco sprite.
		Transform copy = background.transform.Find("Character").GetChild(0);
		Assert.Equal("character007(Clone)", copy.name);
		Assert.False(copy.GetComponent<Animator>().enabled);
		Assert.Equal("ridingName033", background.transform.Find("Carriage/Carraiage").GetComponent<UISprite>().spriteName);
		Assert.True(background.transform.Find("background/star").gameObject.activeSelf);
		Assert.Equal(shot.deco, background.transform.Find("background/deco_object").GetComponent<UISprite>().atlas);
		// A displaySmall copy under the small button becomes its tween target. After a frame it
		// holds the cloned character but has no TestScreenShot of its own.
		Transform thumbnail = shot.small_button.transform.Find("displaySmall");
		Assert.NotNull(thumbnail);
		Assert.Equal(thumbnail.gameObject, shot.small_button.GetComponent<UIButton>().tweenTarget);
		Host.Frame();
		Assert.Null(thumbnail.GetComponent<TestScreenShot>());
		Assert.Equal("character007(Clone)", thumbnail.Find("Character").GetChild(0).name);

		// The tap hides the button and shows BlackBG. One second later Score.png exists, exactly
		// one image send intent has started with the score in its title and the file as its
		// stream, and BlackBG is hidden again.
		Tap(shot.small_button);
		Assert.False(shot.small_button.activeSelf);
		Assert.True(panel.transform.Find("BlackBG").gameObject.activeSelf);
		Host.Step(1f);
		string file = Path.Combine(Application.persistentDataPath, "Score.png");
		Assert.True(File.Exists(file));
		AndroidJavaObject intent = Assert.Single(AndroidJavaObject.startedActivities);
		Assert.Equal("android.intent.action.SEND", intent.action);
		Assert.Equal("image/*", intent.type);
		Assert.Equal("WILD RODEO", intent.extras["android.intent.extra.SUBJECT"]);
		Assert.Equal("42 seconds on the rodeo! Can you hold on longer?", intent.extras["android.intent.extra.TITLE"]);
		Assert.Equal("https://share.example/app", intent.extras["android.intent.extra.TEXT"]);
		Assert.Equal("file://" + Application.persistentDataPath + "/Score.png", intent.extras["android.intent.extra.STREAM"].ToString());
		Assert.False(panel.transform.Find("BlackBG").gameObject.activeSelf);
	}

	[Fact]
	public void J25_a_successful_share_pays_45_gold_only_with_coins_on_and_rewards_once()
	{
		// share_Count 29 means the first paid success reaches 30 and adds a one-time 30 on top of
		// the 45.
		PlayerPrefs.SetInt("gold", 10);
		PlayerPrefs.SetInt("share_Count", 29);
		TempstaticMemory.character_num = 33;
		TempstaticMemory.carriage_num = 7;
		BuildSharePanel();
		panel.SetActive(true);
		// Character 33 with carriage 7 leaves the star off.
		Assert.False(background.transform.Find("background/star").gameObject.activeSelf);
		// A success before SetMoneyGetEnable pays nothing, and a cancel pays nothing either.
		background.SendMessage("ShareState", "Success");
		Assert.Equal(10, PlayerPrefs.GetInt("gold"));
		background.SendMessage("SetMoneyGetEnable", true);
		Assert.True(shot.small_button.transform.Find("Coin").gameObject.activeSelf);
		background.SendMessage("ShareState", "Cancel");
		Assert.Equal(10, PlayerPrefs.GetInt("gold"));
		background.SendMessage("ShareState", "Success");
		// The paid success takes gold from 10 to 10 + 45 + 30 = 85, while the money label shows
		// 55, the amount before the 30 is added.
		Assert.Equal(10 + 45 + 30, PlayerPrefs.GetInt("gold"));
		Assert.Equal("+45", getGold.text);
		Assert.Equal("55", gold.text);
		Assert.Equal(30, PlayerPrefs.GetInt("share_Count"));
		Assert.NotEqual(0, PlayerPrefs.GetInt("second"));
		Assert.False(TempstaticMemory.isShareOn);
		// A later success pays 45 again but not the 30, giving 130.
		background.SendMessage("ShareState", "Success");
		Assert.Equal(85 + 45, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void J24_the_record_menu_share_button_opens_the_share_panel_and_hides_the_others()
	{
		TempstaticMemory.character_num = TempstaticMemory.carriage_num = 7;
		BuildSharePanel();
		Record_Menu_Buttons board = Make<Record_Menu_Buttons>("Menu_board4");
		// The menu buttons and the six other panels are set by reflection on their field names.
		foreach (string button in new[] { "riding_button", "character_button", "gacha_button", "share_button", "ranking_button" })
			typeof(Record_Menu_Buttons).GetField(button).SetValue(board, Make(button, board.gameObject));
		foreach (string other in new[] { "character_scroll_panel", "ads_board", "character_ads_board", "riding_panel", "drawing_panel", "evaluate_panel" })
			typeof(Record_Menu_Buttons).GetField(other).SetValue(board, Make(other));
		board.share_panel = panel;
		Host.Frame();
		// Tapping share is expected to open the panel, build the thumbnail and hide all six other
		// panels. After one second, exactly one intent has started.
		Tap(board.share_button);
		Assert.True(panel.activeSelf);
		Assert.NotNull(shot.small_button.transform.Find("displaySmall"));
		Assert.False(board.character_scroll_panel.activeSelf || board.ads_board.activeSelf || board.character_ads_board.activeSelf
			|| board.riding_panel.activeSelf || board.drawing_panel.activeSelf || board.evaluate_panel.activeSelf);
		Host.Step(1f);
		Assert.Single(AndroidJavaObject.startedActivities);
	}
}
