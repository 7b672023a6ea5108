/*
 * Checks the in-round displays and panels: the best-record light, the finish panel, the anger
 * gauge, the countdown's danger blink, the day and night switch, pause with its resume countdown,
 * and the revival panel. The components read the round clock from an AddForce time label. Tests
 * drive them by writing that text and advancing the host with Frame or a timed Step. BuildPause
 * and BuildRevive wire the fields those panels are given. Tests then tap buttons and check time
 * scale, static flags, labels and requested ad calls.
 */
using Advertise;
using UnityEngine;
using Xunit;

public class RoundDisplayTests : GameTest
{
	[Fact]
	public void J13_round_display_best_record_finish_panel_anger_gauge_and_danger_blink()
	{
		// A record of 10 against a clock of 11 must be raised to 11.
		PlayerPrefs.SetInt("hard_record", 10);
		GameObject addforceObject = Make("addforce", null, false);
		AddForce addForce = addforceObject.AddComponent<AddForce>();
		addForce.time = Make<UILabel>("time");
		addForce.time.text = "11";
		BestScore_Light light = Make("best_light", null, false).AddComponent<BestScore_Light>();
		Animator lightAnimator = light.gameObject.AddComponent<Animator>();
		light.time = addForce.time;
		light.best = Make("best", null, false);
		light.gameObject.SetActive(true);
		Host.Frame();
		Host.Frame();
		Assert.Equal(11, PlayerPrefs.GetInt("hard_record"));
		Assert.True(light.best.activeSelf);
		// Two frames pass, yet the start trigger fires only once.
		Assert.Equal(new[] { "start" }, lightAnimator.triggers);

		Finish_panel finish = Make<Finish_panel>("finish");
		finish.addforce = addforceObject;
		finish.now_time = Make<UILabel>("now");
		finish.best_time = Make<UILabel>("best_time");
		Angry_count angry = Make<Angry_count>("angry");
		angry.addforce = addforceObject;
		GameObject gage = Make("gage_anch", angry.gameObject);
		addForce.power_count = 50;
		Host.Frame();
		Assert.Equal("11", finish.now_time.text);
		// The finish panel reads the record the light just stored.
		Assert.Equal("BEST : 11", finish.best_time.text);
		// A power count of 50 scales the gauge to 0.5, and 130 leaves it at 0.5.
		Assert.Equal(0.5f, gage.transform.localScale.x, 4);
		addForce.power_count = 130;
		Host.Frame();
		Assert.Equal(0.5f, gage.transform.localScale.x, 4);

		UILabel countdown = Make("countdown", null, false).AddComponent<UILabel>();
		countdown.text = "5";
		Animator danger = countdown.gameObject.AddComponent<Animator>();
		countdown.gameObject.AddComponent<Danger_time>();
		countdown.gameObject.SetActive(true);
		Host.Frame();
		Host.Frame();
		Assert.True(danger.bools["danger"]);
		// Five seconds left sets danger and paints the label red, with color channels on a 0 to
		// 255 scale.
		Assert.Equal(255f, countdown.color.r);
		Assert.Equal(0f, countdown.color.g);
		// The green channel blinks: back to 255 after 0.12 s, then 0 again 0.1 s later.
		Host.Step(0.12f);
		Assert.Equal(255f, countdown.color.g);
		Host.Step(0.1f);
		Assert.True(danger.bools["danger"]);
		Assert.Equal(0f, countdown.color.g);
		// At 0 the danger ends and green returns to 255.
		countdown.text = "0";
		Host.Step(0.3f);
		Assert.False(danger.bools["danger"]);
		Assert.Equal(255f, countdown.color.g);
	}

	[Fact]
	public void J14_night_at_10_and_30_seconds_day_at_20()
	{
		AddForce addForce = Make("addforce", null, false).AddComponent<AddForce>();
		addForce.time = Make<UILabel>("time");
		// Starting at 09 keeps the first 1.5 s in the day.
		addForce.time.text = "09";
		Background_change change = Make<Background_change>("background");
		change.addforce = addForce.gameObject;
		change.day_back = Make("day");
		change.night_back = Make("night", null, false);
		Opercity_day day = Make<Opercity_day>("day_sky");
		day.addforce = addForce.gameObject;
		UISprite daySprite = day.gameObject.AddComponent<UISprite>();
		Opercity_night night = Make<Opercity_night>("night_sky");
		night.addforce = addForce.gameObject;
		UISprite nightSprite = night.gameObject.AddComponent<UISprite>();
		nightSprite.alpha = 0f;

		Host.Step(1.5f);
		Assert.True(change.day_back.activeSelf);
		addForce.time.text = "10";
		// One second after 10 the day sky has faded to about half. By 3.5 s the night back is on
		// and the two alphas have swapped.
		Host.Step(1f);
		Assert.InRange(daySprite.alpha, 0.4f, 0.6f);
		Host.Step(2.5f);
		Assert.False(change.day_back.activeSelf);
		Assert.True(change.night_back.activeSelf);
		Assert.True(daySprite.alpha <= 0f);
		Assert.True(nightSprite.alpha >= 1f);
		// At 20 the change reverses, and at 30 night returns.
		addForce.time.text = "20";
		Host.Step(3.5f);
		Assert.True(change.day_back.activeSelf);
		Assert.False(change.night_back.activeSelf);
		Assert.True(daySprite.alpha >= 1f);
		Assert.True(nightSprite.alpha <= 0f);
		addForce.time.text = "30";
		Host.Step(3.5f);
		Assert.True(change.night_back.activeSelf);
	}

	Pause_button BuildPause()
	{
		Pause_button pause = Make<Pause_button>("pause_button");
		pause.puase_panel = Make("pause_panel", null, false);
		pause.pause_cancel_button = Make("pause_cancel", null, false);
		pause.pause_back_button = Make("pause_back", null, false);
		pause.timer = Make("timer", null, false).AddComponent<UILabel>();
		// Cancel is given the same pause panel object so that it can hide it.
		Pause_cancel_button cancel = pause.pause_cancel_button.AddComponent<Pause_cancel_button>();
		cancel.pause_panel = pause.puase_panel;
		return pause;
	}

	[Fact]
	public void J15_pause_stops_time_and_cancel_counts_3_2_1_before_resuming()
	{
		TempstaticMemory.stop = true;
		Pause_button pause = BuildPause();
		Host.Frame();
		Tap(pause.gameObject);
		// Pausing zeroes the time scale and clears stop, the flag that marks a round in play.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(pause.puase_panel.activeSelf);
		Assert.False(TempstaticMemory.stop);
		Host.Step(1f);
		Tap(pause.pause_cancel_button);
		Assert.False(pause.puase_panel.activeSelf);
		// The countdown shows 3 at 0.75 s, 2 at 1.45 s and 1 at 2.15 s, while the scale is not yet
		// 1. At 2.85 s full speed and stop return, pause clears and the timer hides.
		Host.Step(0.75f);
		Assert.Equal("3", pause.timer.text);
		Host.Step(0.7f);
		Assert.Equal("2", pause.timer.text);
		Host.Step(0.7f);
		Assert.Equal("1", pause.timer.text);
		Assert.NotEqual(1f, Time.timeScale);
		Host.Step(0.7f);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(TempstaticMemory.stop);
		Assert.False(TempstaticMemory.pause);
		Assert.False(pause.timer.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(true, true)]
	[InlineData(false, false)]
	public void J15_a_focus_change_pauses_only_during_play(bool playing, bool paused)
	{
		// stop set true stands for a round in play; only then does losing focus pause.
		TempstaticMemory.stop = playing;
		Pause_button pause = BuildPause();
		Host.Frame();
		// SendMessage calls OnApplicationFocus on the button's components, as the engine does when
		// focus is lost.
		pause.gameObject.SendMessage("OnApplicationFocus", false);
		Assert.Equal(paused, pause.puase_panel.activeSelf);
		Assert.Equal(paused ? 0f : 1f, Time.timeScale);
	}

	Revival_control BuildRevive(string shownTime)
	{
		Revival_control revive = Make<Revival_control>("revival_panel");
		revive.yes_button = Make("yes", revive.gameObject);
		revive.no_button = Make("no", revive.gameObject);
		revive.now_time_label = Make<UILabel>("now_time");
		revive.now_time_label.text = shownTime;
		return revive;
	}

	[Fact]
	public void J16_yes_plays_the_reward_ad_and_the_next_round_starts_from_the_shown_time()
	{
		Revival_control revive = BuildRevive("14");
		Host.Frame();
		Tap(revive.yes_button);
		// Yes requests the reward ad. After a frame, the revival time is taken from the label and
		// the Game level is loaded.
		Assert.Contains("ShowRewardAdvertise", AdvertiseManager.getInstance.calls);
		Host.Frame();
		Assert.Equal(14, TempstaticMemory.revival_time);
		Assert.Equal("Game", Application.loadedLevelName);

		// A fresh RoundScene stands for the reloaded level. end is cleared and sound_check(1) runs
		// before the round starts.
		TempstaticMemory.end = false;
		RoundScene scene = new RoundScene();
		scene.bgm.sound_check(1);
		Host.Frame();
		Assert.Equal("14", scene.addForce.time.text);
		Tap(scene.startButton.gameObject);
		// The clock shows the revival time of 14 and holds it for 2.1 s after the start tap,
		// reaching 15 one second later.
		Host.Step(2.1f);
		Assert.Equal("14", scene.addForce.time.text);
		Host.Step(1f);
		Assert.Equal("15", scene.addForce.time.text);
	}

	[Theory]
	[InlineData(5, true)]
	[InlineData(6, false)]
	public void J16_no_hides_the_panel_and_applies_the_interstitial_rule(int plays, bool shown)
	{
		// Five plays show an interstitial on No; six do not.
		PlayerPrefs.SetInt("play_count", plays);
		Revival_control revive = BuildRevive("14");
		Host.Frame();
		Tap(revive.no_button);
		Assert.False(revive.gameObject.activeSelf);
		Assert.Equal(shown, AdvertiseManager.getInstance.calls.Contains("ShowInterstitialAdvertise"));
	}

	[Fact]
	public void J16_the_panel_hides_itself_after_4_9_seconds()
	{
		Revival_control revive = BuildRevive("14");
		// With no frame run first, the panel hides between 4.8 and 5.0 s.
		Host.Step(4.8f);
		Assert.True(revive.gameObject.activeSelf);
		Host.Step(0.2f);
		Assert.False(revive.gameObject.activeSelf);
	}
}
