/*
 * Drives round scenes built by RoundScene through frames and simulated time, then checks what each
 * part of a round leaves behind: saved PlayerPrefs, the static TempstaticMemory flags, animator
 * bools and triggers, and the calls recorded on AdvertiseManager. Each test seeds PlayerPrefs and
 * TempstaticMemory before building the scene, because the scripts under test read those values as
 * they are created and first run. BuildFirstCheck wires a First_Check to the scene's own ship,
 * pause and start-button objects. RunRound taps the start button and steps frames until
 * TempstaticMemory.end is set or a time limit passes. Several tests then step further in time,
 * because panels and rewards appear only after a delay.
 */
using Advertise;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
	/// <summary>
	/// Points add_force at the scene's ship and reuses the scene's pause, option and easyhard
	/// objects, so the tests can watch First_Check change objects that the round itself uses. The
	/// remaining fields get new objects made only for this check.
	/// </summary>
	First_Check BuildFirstCheck(RoundScene scene)
	{
		First_Check check = Make<First_Check>("first_check");
		check.first_start = Make("first_start");
		check.add_force = scene.ship;
		check.gold_label = Make<UILabel>("gold");
		check.pause_button = scene.pause;
		check.option_button = scene.startButton.option_button;
		check.fire = Make("fire");
		check.easyhard = scene.addForce.easyhard;
		// first_tuto is made with false as its third argument. The first-login test expects
		// First_Check to switch it on, and the restart test expects it to stay off.
		check.first_tuto = Make("first_tuto", null, false);
		return check;
	}

	[Fact]
	public void J10_first_login_unlocks_the_first_outfit_and_opens_the_tutorial()
	{
		// Gold is seeded at 75 so the label can be checked after the first frame. No first_login
		// key is set, which makes this the first-login case.
		PlayerPrefs.SetInt("gold", 75);
		RoundScene scene = new RoundScene();
		First_Check check = BuildFirstCheck(scene);
		Host.Frame();
		// A first login is expected to grant c_1 and m_1, select outfit 1 for both carriage and
		// character, and store "no" in first_login; the restart test seeds that same "no".
		Assert.Equal(1, PlayerPrefs.GetInt("c_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("m_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("carriage_num"));
		Assert.Equal(1, PlayerPrefs.GetInt("character_num"));
		Assert.True(check.first_tuto.activeSelf);
		Assert.Equal("no", PlayerPrefs.GetString("first_login"));
		Assert.Equal("75", check.gold_label.text);
		Assert.True(check.first_start.activeSelf);
		// While the tutorial shows, no banner may be requested.
		Assert.DoesNotContain("ShowBannerAdvertise", AdvertiseManager.getInstance.calls);
	}

	/// <summary>
	/// With removeAD 0 a banner request is expected; with removeAD 1 none is.
	/// </summary>
	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void J10_a_restart_skips_the_start_screen(int removeAD, bool banner)
	{
		PlayerPrefs.SetString("first_login", "no");
		PlayerPrefs.SetInt("carriage_num", 0);
		PlayerPrefs.SetInt("character_num", 7);
		PlayerPrefs.SetInt("removeAD", removeAD);
		// Combined with first_login "no", clearing first_on is expected to skip the start screen
		// and start the round at once.
		TempstaticMemory.first_on = false;
		RoundScene scene = new RoundScene();
		// sound_check is given the same number as the saved carriage_num here, and also in the
		// start-click test.
		scene.bgm.sound_check(0);
		First_Check check = BuildFirstCheck(scene);
		// These asserts run before any frame. The random flag and the copied character number must
		// therefore already be set once BuildFirstCheck returns.
		Assert.True(TempstaticMemory.c_random);
		Assert.Equal(7, TempstaticMemory.character_num);
		Host.Frame();
		Assert.False(check.first_start.activeSelf);
		Assert.False(check.first_tuto.activeSelf);
		Assert.Equal(banner, AdvertiseManager.getInstance.calls.Contains("ShowBannerAdvertise"));
		Assert.True(TempstaticMemory.start);
		Assert.True(scene.pause.activeSelf);
		Assert.False(check.option_button.activeSelf);
		// A zero-size collider on easyhard is the expected result, leaving it no area to be tapped
		// on during the round.
		Assert.Equal(Vector3.zero, scene.addForce.easyhard.GetComponent<BoxCollider>().size);
	}

	[Fact]
	public void J11_the_start_click_sets_up_the_round_and_the_music_starts_it()
	{
		PlayerPrefs.SetInt("carriage_num", 8);
		RoundScene scene = new RoundScene();
		scene.bgm.sound_check(8);
		Host.Frame();
		Tap(scene.startButton.gameObject);
		Assert.False(scene.startButton.logo.activeSelf || scene.startButton.menu_panel.activeSelf || scene.startButton.option_button.activeSelf);
		Assert.False(scene.startButton.gameObject.activeSelf);
		// The click sets both start and stop. real_start stays false until the start sequence has
		// finished.
		Assert.True(TempstaticMemory.start && TempstaticMemory.stop);
		Assert.True(scene.pause.activeSelf);
		Assert.Equal(new Vector3(-10f, 155f, 0f), scene.player.transform.localPosition);
		Assert.Equal(new Vector3(-10f, 0f, 0f), scene.ship.transform.Find("carriage_object/carrige_sprite").localPosition);
		Assert.True(scene.arm1.GetComponent<Animator>().bools["start"]);
		// One simulated second after the tap, the red line is fully opaque and the bell is on, but
		// the round has not really begun.
		Host.Step(1f);
		Assert.Equal(1f, scene.redline.GetComponent<UISprite>().alpha);
		Assert.True(scene.bgm.bell_sound.activeSelf);
		Assert.False(TempstaticMemory.real_start);
		while (!TempstaticMemory.real_start) Host.Frame();
		Assert.True(scene.carriageAnimator.bools["start"]);
		Assert.Contains("start", scene.characterAnimator.triggers);
		Assert.True(scene.bgm.bgm_1.activeSelf && scene.bgm.gallop.activeSelf);
		Assert.False(scene.bgm.gallop.GetComponent<AudioSource>().mute);
		// 0.8 s after the real start, the red line's alpha is expected to have faded below 0.01.
		Host.Step(0.8f);
		Assert.True(scene.redline.GetComponent<UISprite>().alpha < 0.01f);
	}

	/// <summary>Starts a round from the start button and runs it until the rider falls, or the time is up.</summary>
	static float RunRound(RoundScene scene, bool steer, float limit = 40f)
	{
		// The sound setup and one frame come before the tap, in the same order the start-click
		// test uses.
		scene.bgm.sound_check(1);
		Host.Frame();
		Tap(scene.startButton.gameObject);
		float t = 0f;
		// t adds Host.FrameTime on each frame, so the result is in simulated seconds and can pass
		// limit by up to one frame. For example, with a limit of 2.04 the loop stops on the first
		// frame that brings t to 2.04 or more.
		while (!TempstaticMemory.end && t < limit)
		{
			// Steer runs before each frame, so its input is in place when that frame is processed.
			if (steer) scene.Steer();
			Host.Frame();
			t += Host.FrameTime;
		}
		// Both keys are released, so nothing Steer held carries into the frames a test steps
		// afterwards.
		Input.SetKey(KeyCode.A, false);
		Input.SetKey(KeyCode.D, false);
		return t;
	}

	[Fact]
	public void J12_the_first_push_of_a_round_is_the_gentlest()
	{
		RoundScene scene = new RoundScene();
		// A 2.04 s limit stops just past the first push. That push is expected to be power_count
		// 1, with a z angular speed of 0.6 to three decimals.
		RunRound(scene, false, 2.04f);
		Assert.Equal(1, scene.addForce.power_count);
		Assert.Equal(0.6f, System.Math.Abs(scene.player.GetComponent<Rigidbody>().angularVelocity.z), 3);
	}

	[Fact]
	public void J12_a_strong_push_angers_the_ride_for_a_moment()
	{
		RoundScene scene = new RoundScene();
		RunRound(scene, true, 3f);
		// Forcing power_count to 100 makes a strong push. The angry image is expected within 0.1 s
		// and gone by 0.4 s.
		scene.addForce.power_count = 100;
		Host.Step(0.1f);
		Assert.True(scene.addForce.buff_angry_image.activeSelf);
		Host.Step(0.3f);
		Assert.False(scene.addForce.buff_angry_image.activeSelf);
	}

	[Fact]
	public void J12_with_no_steering_the_rider_falls_and_the_round_ends_once()
	{
		// play_count starts at 2, so the end of the round can be seen raising it exactly once, to
		// 3.
		PlayerPrefs.SetInt("play_count", 2);
		RoundScene scene = new RoundScene();
		float fall = RunRound(scene, false);
		Assert.InRange(fall, 2.5f, 6f);
		Assert.Equal(3, PlayerPrefs.GetInt("play_count"));
		Assert.False(TempstaticMemory.start || TempstaticMemory.real_start);
		Assert.False(scene.pause.activeSelf);
		Assert.False(scene.arm1.GetComponent<Animator>().bools["start"]);
		// Each animator's trigger list holds a single die. The repeat check after the delay shows
		// that no second die was added.
		Assert.Equal(new[] { "start", "die" }, scene.characterAnimator.triggers);
		Assert.Equal(new[] { "die" }, scene.carriageAnimator.triggers);
		Assert.False(scene.ship.transform.Find("pan").gameObject.activeSelf);
		Assert.True(System.Math.Abs(scene.player.transform.rotation.z) >= 0.5f);
		Assert.Equal("easy", PlayerPrefs.GetString("difficulty_share"));
		Assert.False(scene.addForce.gameover_panel.activeSelf);
		// The game-over panel shows only after a delay, and 0.6 s covers it. A round this short is
		// expected to offer no revival.
		Host.Step(0.6f);
		Assert.True(scene.addForce.gameover_panel.activeSelf);
		Assert.False(scene.addForce.revival_panel.activeSelf);
		Assert.Equal(new[] { "die" }, scene.carriageAnimator.triggers);
	}

	[Fact]
	public void J12_steering_keeps_the_rider_up_the_timer_counts_and_a_long_first_round_offers_a_revive()
	{
		RoundScene scene = new RoundScene();
		float t = RunRound(scene, true, 13f);
		Assert.False(TempstaticMemory.end);
		// The label reads 11 after 13 simulated seconds counted from the tap, which is two fewer
		// than the loop's own count.
		Assert.Equal("11", scene.addForce.time.text);
		while (!TempstaticMemory.end) Host.Frame();
		Host.Step(0.6f);
		Assert.True(scene.addForce.revival_panel.activeSelf);
		Assert.True(scene.addForce.gameover_panel.activeSelf);
	}

	/// <summary>
	/// The round adds one to play_count, so the play that counts is playsBefore + 1: 4 becomes play
	/// 5 (shown), 5 becomes 6 (not shown), 6 becomes 7 (shown, odd and above 5), and 0 becomes 1
	/// (not shown). Setting removeAD to 1 suppresses the interstitial on play 7.
	/// </summary>
	[Theory]
	[InlineData(4, 0, true)]
	[InlineData(5, 0, false)]
	[InlineData(6, 0, true)]
	[InlineData(6, 1, false)]
	[InlineData(0, 0, false)]
	public void J12_interstitial_on_play_5_and_odd_plays_above_unless_ads_are_removed(int playsBefore, int removeAD, bool shown)
	{
		PlayerPrefs.SetInt("play_count", playsBefore);
		PlayerPrefs.SetInt("removeAD", removeAD);
		RoundScene scene = new RoundScene();
		RunRound(scene, false);
		Host.Step(0.6f);
		Assert.Equal(shown, AdvertiseManager.getInstance.calls.Contains("ShowInterstitialAdvertise"));
	}

	[Fact]
	public void J12_rewards_are_paid_once_at_their_thresholds()
	{
		// First round: hard_record is 150 with only the 120 flag claimed, and play 29 becomes 30.
		// The round is expected to grant c_2 and m_10 and raise gold from 10 to 10 + 30 + 300 =
		// 340.
		PlayerPrefs.SetInt("hard_record", 150);
		PlayerPrefs.SetInt("hard_ac_120", 1);
		PlayerPrefs.SetInt("play_count", 29);
		PlayerPrefs.SetInt("gold", 10);
		RoundScene scene = new RoundScene();
		RunRound(scene, false);
		Host.Step(0.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("c_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("m_10"));
		Assert.Equal(10 + 30 + 300, PlayerPrefs.GetInt("gold"));

		// Second round: every reward flag is already set, so play 31 must leave gold at 10. This
		// shows the flags guard each payout.
		Host.Reset("Game");
		PlayerPrefs.SetInt("hard_record", 150);
		PlayerPrefs.SetInt("hard_ac_120", 1);
		PlayerPrefs.SetInt("hard_ac_150", 1);
		PlayerPrefs.SetInt("play_ac_30", 1);
		PlayerPrefs.SetInt("play_count", 30);
		PlayerPrefs.SetInt("gold", 10);
		// If end were still true from the first round, RunRound's loop would exit at once.
		TempstaticMemory.end = false;
		RunRound(new RoundScene(), false);
		Assert.Equal(31, PlayerPrefs.GetInt("play_count"));
		Host.Step(0.6f);
		Assert.Equal(10, PlayerPrefs.GetInt("gold"));
	}

	/// <summary>
	/// A touch at x 600 turns by −1 step and a touch at x 100 by +1. A tilt of −0.5 turns +1, 0.5
	/// turns −1, and 0.2 turns nothing, so small tilts are ignored. Each step is expected as 0.0349
	/// on localRotation.z.
	/// </summary>
	[Theory]
	[InlineData("touch", 600f, 0f, -1f)]
	[InlineData("touch", 100f, 0f, 1f)]
	[InlineData("acceleration", 0f, -0.5f, 1f)]
	[InlineData("acceleration", 0f, 0.5f, -1f)]
	[InlineData("acceleration", 0f, 0.2f, 0f)]
	public void J12_a_touch_on_either_half_or_a_tilt_turns_the_rider(string control, float touchX, float tilt, float turn)
	{
		PlayerPrefs.SetString("control_type", control);
		// Setting stop and real_start directly makes the round count as running, so input is read
		// without tapping start.
		TempstaticMemory.stop = TempstaticMemory.real_start = true;
		RoundScene scene = new RoundScene();
		Host.Frame();
		// Only a positive touchX adds a touch. The acceleration cases pass 0 and rely on the tilt
		// alone.
		if (touchX > 0f) Input.touches.Add(new Touch { position = new Vector2(touchX, 300f) });
		Input.acceleration = new Vector3(tilt, 0f, 0f);
		Host.Frame();
		Assert.Equal(turn * 0.0349f, scene.player.transform.localRotation.z, 3);
	}

	[Fact]
	public void J12_signed_in_gold_rewards_are_paid_once_when_a_round_starts()
	{
		// With a signed-in user and 500 gold, the first frame is expected to add 30 and report
		// achv9 at 100. achv10 is not reported at this amount.
		Social.localUser.Authenticate(null);
		PlayerPrefs.SetInt("gold", 500);
		RoundScene scene = new RoundScene();
		Host.Frame();
		Assert.Equal(530, PlayerPrefs.GetInt("gold"));
		Assert.Equal(100.0, Social.progress["achv9"]);
		Assert.False(Social.progress.ContainsKey("achv10"));
		// After a reset, with 1000 gold and both gold flags already set, nothing is paid.
		Host.Reset("Game");
		Social.localUser.Authenticate(null);
		PlayerPrefs.SetInt("gold", 1000);
		PlayerPrefs.SetInt("gold_ac_500", 1);
		PlayerPrefs.SetInt("gold_ac_1000", 1);
		new RoundScene();
		Host.Frame();
		Assert.Equal(1000, PlayerPrefs.GetInt("gold"));
	}
}
