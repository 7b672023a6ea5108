/*
 * Checks the riders that cross a round: how they spawn and keep lanes, the speed limits picked by
 * name and round time, and what tapping them pays and triggers on each difficulty. Each test sets
 * the shared static state and PlayerPrefs first, then builds a fresh RiderScene, spawns riders and
 * runs a frame before tapping. RunClock advances frames while writing the clock label that the
 * spawner and movers read.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RiderTests : GameTest
{
	/// <summary>Runs frames while the round's clock label counts the seconds from a start value.</summary>
	static void RunClock(RiderScene scene, float seconds, int from, System.Action everyFrame = null)
	{
		for (float t = 0f; t < seconds; t += Host.FrameTime)
		{
			// The label shows the start value plus the whole seconds elapsed, in two digits: from
			// 1 at t = 2.5 it shows "03".
			scene.clock.text = (from + (int)t).ToString("00");
			Host.Frame();
			// Runs after the frame, so the checks see the state that frame left.
			everyFrame?.Invoke();
		}
	}

	[Fact]
	public void J18_riders_appear_during_the_round_move_and_miners_free_their_lanes()
	{
		// A fixed seed makes the spawn pattern the same on every run.
		Random.InitState(3);
		RiderScene scene = new RiderScene();
		Create_Gold_object creator = scene.riders.AddComponent<Create_Gold_object>();
		creator.addforce = scene.ship;
		TempstaticMemory.real_start = TempstaticMemory.stop = true;
		// Lane heights indexed by a miner's name suffix: miner_2 must sit at -245.
		float[] lanes = { -60f, -152f, -245f, -340f };
		HashSet<GameObject> seen = new HashSet<GameObject>();
		RunClock(scene, 150f, 1, () =>
		{
			HashSet<string> lanesInUse = new HashSet<string>();
			for (int i = 0; i < scene.riders.transform.childCount; i++)
			{
				GameObject rider = scene.riders.transform.GetChild(i).gameObject;
				seen.Add(rider);
				if (!rider.name.StartsWith("miner_")) continue;
				// Substring(6) drops the six-character miner_ prefix.
				Assert.Equal(lanes[int.Parse(rider.name.Substring(6))], rider.transform.localPosition.y);
				// No two live miners may share a name, so no two share a lane within one frame.
				Assert.True(lanesInUse.Add(rider.name));
			}
		});
		Assert.Contains(seen, r => r.name == "horse(Clone)");
		Assert.Contains(seen, r => r.name == "train(Clone)");
		// More than four distinct miners over 150 seconds means lanes are reused.
		Assert.True(seen.Count(r => r.name.StartsWith("miner_")) > 4);
		// Unity's == treats a destroyed object as null, so a seen miner that now equals null has
		// been destroyed and its lane freed.
		Assert.Contains(seen, r => r.name.StartsWith("miner_") && r == null);
	}

	/// <summary>
	/// At a clock of 35, a horse's minimum must lie between -0.012 and -0.002 and its maximum
	/// between -0.016 and -0.004. The lower ends of both bands grow more negative as the time band
	/// rises.
	/// </summary>
	[Theory]
	[InlineData("horse(Clone)", 10, -0.008f, -0.002f, -0.012f, -0.004f)]
	[InlineData("horse(Clone)", 35, -0.012f, -0.002f, -0.016f, -0.004f)]
	[InlineData("horse(Clone)", 55, -0.016f, -0.002f, -0.024f, -0.004f)]
	[InlineData("train(Clone)", 55, -0.02f, -0.02f, -0.04f, -0.04f)]
	[InlineData("macha", 10, -0.02f, -0.008f, -0.02f, -0.012f)]
	public void J18_speed_by_name_and_time_band(string name, int clock, float minLow, float minHigh, float maxLow, float maxHigh)
	{
		RiderScene scene = new RiderScene();
		scene.clock.text = clock.ToString("00");
		// Twenty spawns sample the bounds repeatedly, since the checks are ranges rather than
		// exact values.
		for (int i = 0; i < 20; i++)
		{
			// Every spawn uses the horse prefab and only the name differs, so the speed follows
			// the name; macha has no (Clone) suffix.
			Gold_object_move move = scene.Spawn("horse", Vector3.zero, true, name).GetComponent<Gold_object_move>();
			Host.Frame();
			Assert.InRange(move.minimum, minLow, minHigh);
			Assert.InRange(move.maximum, maxLow, maxHigh);
		}
	}

	[Fact]
	public void J19_tapping_a_rider_on_easy_pays_gold_once_and_steps_the_fever()
	{
		TempstaticMemory.stop = true;
		PlayerPrefs.SetInt("gold", 10);
		TempstaticMemory.IndianGoldMoreEffect = 2;
		PlayerPrefs.SetInt("indian_count", 29);
		RiderScene scene = new RiderScene();
		GameObject horse = scene.Spawn("horse", Vector3.zero, true);
		GameObject next = scene.Spawn("horse", Vector3.zero, true);
		Host.Frame();
		Tap(horse);
		// Substring(2) skips the two-character prefix before the paid amount.
		int paid = int.Parse(scene.getGold.text.Substring(2));
		Assert.InRange(paid, 1, 2);
		// With IndianGoldMoreEffect at 2, carried gold gains twice the paid amount: paid 2 gives
		// 10 + 4 = 14.
		Assert.Equal(10 + 2 * paid, TempstaticMemory.gold);
		Assert.Equal((10 + 2 * paid).ToString(), scene.gold.text);
		// indian_count goes from 29 to 30, so stored gold also gets a one-time 30 and indian_ac_30
		// is set: paid 2 gives 14 + 30 = 44.
		Assert.Equal(10 + 2 * paid + 30, PlayerPrefs.GetInt("gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("indian_ac_30"));
		Assert.Contains("start", scene.getGold.GetComponent<Animator>().triggers);
		Transform money = scene.feverObject.transform.Find("money_pos");
		Assert.True(money.gameObject.activeSelf && money.Find("coin").gameObject.activeSelf && money.Find("touch_effect").gameObject.activeSelf);
		Assert.Equal(1, scene.fever.fever_count);
		Assert.True(scene.feverObject.transform.Find("1").gameObject.activeSelf);
		Assert.Equal(30, PlayerPrefs.GetInt("indian_count"));
		// A second tap on the same rider pays nothing and counts nothing.
		Tap(horse);
		Assert.Equal(10 + 2 * paid, TempstaticMemory.gold);
		Assert.Equal(30, PlayerPrefs.GetInt("indian_count"));
		Tap(next);
		int nextPaid = int.Parse(scene.getGold.text.Substring(2));
		// The next rider pays again, but the 30 bonus is not repeated.
		Assert.Equal(10 + 2 * paid + 30 + 2 * nextPaid, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void J19_a_timer_rider_adds_seconds_and_shows_them()
	{
		TempstaticMemory.stop = true;
		RiderScene scene = new RiderScene();
		UILabel shown = Make<UILabel>("get_time_label", scene.root);
		shown.gameObject.AddComponent<Animator>();
		GameObject timer = scene.Spawn("horse", Vector3.zero, true, "timer(Clone)");
		Host.Frame();
		Tap(timer);
		// The label shows a plus, a space and the configured trial_time.
		Assert.Equal("+ " + TempstaticMemory.trial_time, shown.text);
		Assert.Contains("start", shown.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void J19_on_hard_a_bomb_rider_explodes_angers_the_ride_and_counts()
	{
		TempstaticMemory.stop = true;
		TempstaticMemory.gold = 10;
		PlayerPrefs.SetInt("gold", 10);
		PlayerPrefs.SetString("difficulty", "hard");
		PlayerPrefs.SetInt("thief_count", 29);
		RiderScene scene = new RiderScene();
		GameObject horse;
		// Keeps spawning, one frame each, until a rider gets the bomb sprite horse02_2; the loop
		// has no other exit.
		do
		{
			horse = scene.Spawn("horse", Vector3.zero, true);
			Host.Frame();
		} while (horse.transform.Find("man").GetComponent<UISprite>().spriteName != "horse02_2");
		Assert.Equal("horse01", horse.transform.Find("horse_body").GetComponent<UISprite>().spriteName);
		Tap(horse);
		// A bomb pays no carried gold. It still shows dynamite, spawns an explosion, sets the
		// anger count to 30, vibrates once and steps the fever.
		Assert.Equal(10, TempstaticMemory.gold);
		Assert.True(scene.feverObject.transform.Find("money_pos/dynamite").gameObject.activeSelf);
		Assert.NotNull(scene.root.transform.Find("Explosion(Clone)"));
		Assert.Equal(30, scene.addForce.power_count);
		Assert.Equal(1, Handheld.vibrateCount);
		Assert.Equal(1, scene.fever.fever_count);
		// thief_count reaching 30 adds 30 to stored gold: 10 + 30 = 40.
		Assert.Equal(30, PlayerPrefs.GetInt("thief_count"));
		Assert.Equal(40, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void J19_bombs_only_on_hard_and_never_trains_which_pay_10()
	{
		TempstaticMemory.stop = true;
		RiderScene scene = new RiderScene();
		GameObject[] horses = new GameObject[30];
		for (int i = 0; i < horses.Length; i++) horses[i] = scene.Spawn("horse", Vector3.zero, true);
		Host.Frame();
		// Without the hard difficulty, no horse's man sprite is set.
		Assert.All(horses, h => Assert.Equal("", h.transform.Find("man").GetComponent<UISprite>().spriteName));

		PlayerPrefs.SetString("difficulty", "hard");
		GameObject[] trains = new GameObject[30];
		for (int i = 0; i < trains.Length; i++) trains[i] = scene.Spawn("train", Vector3.zero, true);
		Host.Frame();
		// On hard, all 30 trains get the -0.04 maximum; the first one tapped pays 10 and shows the
		// coin.
		Assert.All(trains, t => Assert.Equal(-0.04f, t.GetComponent<Gold_object_move>().maximum));
		Tap(trains[0]);
		Assert.Equal(10, TempstaticMemory.gold);
		Assert.True(scene.feverObject.transform.Find("money_pos/coin").gameObject.activeSelf);
	}
}
