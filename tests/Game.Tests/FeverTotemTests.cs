/*
 * Drives the ride scene's fever counter, the balloon spawner and the natives' totems through the
 * scripted host. Each test seeds TempstaticMemory and PlayerPrefs and builds only the objects the
 * scene classes look up or are handed. It then taps, presses keys and steps frames, and asserts on
 * saved values, label text and which objects are active. NativeScene builds a totem prefab plus
 * the steering, character and carriage objects once per test. Its helpers tap a native until it is
 * destroyed, then start the newest totem's effect. Fixed random seeds make spawn times and balloon
 * kinds repeat from run to run.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class FeverTotemTests : GameTest
{
	[Fact]
	public void J20_the_tenth_step_resets_the_pips_and_drops_15_coins_of_1_gold()
	{
		TempstaticMemory.stop = true;
		PlayerPrefs.SetInt("indian_count", 29);
		RiderScene scene = new RiderScene();
		GameObject horse = scene.Spawn("horse", Vector3.zero, true);
		// One frame lets the spawned horse and the scene components run their first update before
		// the counter is forced.
		Host.Frame();
		// Forcing the counter to 9 and calling Setting_fever_count redraws the pips, so pip 9 is
		// lit and pip 10 is not, and the coming tap is the tenth step.
		scene.fever.fever_count = 9;
		scene.fever.Setting_fever_count();
		Assert.True(scene.feverObject.transform.Find("9").gameObject.activeSelf);
		Assert.False(scene.feverObject.transform.Find("10").gameObject.activeSelf);
		Tap(horse);
		// The tap's own payment is read back from the static total, so the sums below hold however
		// much one horse tap pays.
		int paid = TempstaticMemory.gold;
		// The tenth step wraps the counter to 0, clears every pip (pip 1 is checked) and shows
		// fever_back.
		Assert.Equal(0, scene.fever.fever_count);
		Assert.False(scene.feverObject.transform.Find("1").gameObject.activeSelf);
		Assert.True(scene.fever.fever_back.activeSelf);
		Transform coins = scene.root.transform.Find("TouchPanel/fever_point");
		// After 1.6 seconds the 15 coins sit under fever_point and fever_back is hidden again.
		// Saved gold is paid + 30 + 15, so a tap that paid 3 gives 48, and the gold label shows
		// the same number.
		Host.Step(1.6f);
		Assert.Equal(15, coins.childCount);
		Assert.Equal(paid + 30 + 15, PlayerPrefs.GetInt("gold"));
		Assert.Equal((paid + 30 + 15).ToString(), scene.gold.text);
		Assert.False(scene.fever.fever_back.activeSelf);

		// Pressing a coin's first child collects that coin, so one frame later 14 remain. The rest
		// disappear within another 5.5 seconds without being touched.
		coins.GetChild(0).GetChild(0).gameObject.SendMessage("OnPress", true);
		Host.Frame();
		Assert.Equal(14, coins.childCount);
		Host.Step(5.5f);
		Assert.Equal(0, coins.childCount);
	}

	/// <summary>
	/// Minimal balloon prefab: an inactive root with an Animator, a disabled UIPlaySound and the
	/// click handler, plus a money_pos child holding inactive coin and touch_effect objects.
	/// </summary>
	GameObject BuildBalloonPrefab()
	{
		GameObject balloon = Make("balloon", null, false);
		balloon.AddComponent<Animator>();
		balloon.AddComponent<UIPlaySound>().enabled = false;
		balloon.AddComponent<Back_Balloon_clicked>();
		GameObject money = Make("money_pos", balloon);
		Make("coin", money, false);
		Make("touch_effect", money, false);
		return balloon;
	}

	[Fact]
	public void J21_a_balloon_rises_during_play_and_pays_2_gold_once()
	{
		// A fixed seed makes the spawner's first balloon a gold one, appearing at the same time on
		// every run.
		Random.InitState(1);
		// real_start marks the round as begun. The next test shows that without it no balloon ever
		// appears.
		TempstaticMemory.stop = TempstaticMemory.real_start = true;
		PlayerPrefs.SetInt("gold", 5);
		// With balloon_count at 29, one paid balloon brings it to 30 and sets balloon_ac_30.
		PlayerPrefs.SetInt("balloon_count", 29);
		RiderScene scene = new RiderScene();
		// Registering under Prefab/balloon is what lets Resources.Load, here and in the spawner,
		// find the prefab.
		Resources.Register("Prefab/balloon", BuildBalloonPrefab());
		Bellator_obejct_create creator = Make<Bellator_obejct_create>("balloons", scene.root);
		creator.addforce = scene.ship;
		float t = 0f;
		// Frames run until the spawner has parented its first balloon, capped at 200 simulated
		// seconds so a spawner that never fires fails the test instead of looping forever.
		while (creator.transform.childCount == 0 && t < 200f) { Host.Frame(); t += Host.FrameTime; }
		GameObject balloon = creator.transform.GetChild(0).gameObject;
		// Balloons start at local (500, 350, 0) under the spawner.
		Assert.Equal(new Vector3(500f, 350f, 0f), balloon.transform.localPosition);
		// The balloon only carries its gold_balloon name after one more frame.
		Host.Frame();
		Assert.Equal("gold_balloon", balloon.name);
		// The first tap adds 2 to the round gold (shown as "+ 2") and raises the saved gold to 37.
		// It also counts the balloon, steps the fever counter to 1 and shows the background coin.
		Tap(balloon);
		Assert.Equal(7, TempstaticMemory.gold);
		Assert.Equal("+ 2", scene.getGold.text);
		Assert.Equal(37, PlayerPrefs.GetInt("gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("balloon_ac_30"));
		Assert.Equal(1, scene.fever.fever_count);
		Assert.True(scene.background.transform.Find("money_pos/coin").gameObject.activeSelf);
		// A second tap on the same balloon pays nothing and leaves balloon_count at 30.
		Tap(balloon);
		Assert.Equal(7, TempstaticMemory.gold);
		Assert.Equal(30, PlayerPrefs.GetInt("balloon_count"));
		// A fresh clone, parented under the spawner by hand, pays again: the saved 37 + 2 = 39.
		GameObject next = (GameObject)Object.Instantiate(Resources.Load("Prefab/balloon"));
		next.transform.parent = creator.transform;
		Host.Frame();
		Tap(next);
		Assert.Equal(39, PlayerPrefs.GetInt("gold"));

		// Tapping a separate bellator object unlocks both m_27 and c_27.
		Bellator_obejct_move special = Make<Bellator_obejct_move>("bellator");
		Tap(special.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("m_27"));
		Assert.Equal(1, PlayerPrefs.GetInt("c_27"));
	}

	[Fact]
	public void J21_no_balloon_before_the_round_starts()
	{
		RiderScene scene = new RiderScene();
		Resources.Register("Prefab/balloon", BuildBalloonPrefab());
		Bellator_obejct_create creator = Make<Bellator_obejct_create>("balloons", scene.root);
		// Two simulated minutes without real_start leave the spawner with no children.
		Host.Step(120f);
		Assert.Equal(0, creator.transform.childCount);
	}

	/// <summary>The natives' scene parts: totem prefab, steering pad, character reactions, ride anger.</summary>
	class NativeScene
	{
		public RiderScene scene = new RiderScene();
		/// <summary>
		/// Objects the tests read back after a totem acts: fire for blind, angry and happy under
		/// warning.
		/// </summary>
		public GameObject player, fire, angry, happy, warning;
		public Carrige_Setting carriage;

		/// <summary>
		/// Builds the totem prefab first, then the steering pad bound to player_object and the
		/// character and carriage settings with their warning objects. The round flags are set
		/// last, once every part exists.
		/// </summary>
		public NativeScene()
		{
			GameObject totem = Make("Totem", null, false);
			totem.AddComponent<Animator>();
			totem.AddComponent<TotemControl>();
			Make("totem", totem).AddComponent<UISprite>();
			GameObject effect = Make("Effect", totem);
			effect.AddComponent<UISprite>();
			effect.AddComponent<UILabel>();
			Make("Bubble", totem);
			// Registered as Prefab/Totem so each departing native can be given a totem clone.
			Resources.Register("Prefab/Totem", totem);

			player = Make("player_object", scene.root);
			fire = Make("fireblind", Make("BlindEffect", scene.root), false);
			Make<TouchPad>("TouchPanel_pad", scene.root).player = player;
			Character_Setting character = Make<Character_Setting>("character_manager", scene.root);
			// Disabled, so Unity never calls its Update; only its characterWarning wiring is used
			// here.
			character.enabled = false;
			warning = Make("characterWarning", scene.root, false);
			character.characterWarning = warning;
			angry = Make("angry", warning, false);
			happy = Make("happy", warning, false);
			carriage = Make<Carrige_Setting>("carrige_sprite", scene.ship);
			// Disabled like the character manager; its sprites and Warning object are still handed
			// in.
			carriage.enabled = false;
			carriage.gameObject.AddComponent<UISprite>();
			Make("sub_sprite", carriage.gameObject).AddComponent<UISprite>();
			carriage.Warning = Make("Warning", scene.root, false);
			TempstaticMemory.stop = TempstaticMemory.real_start = true;
		}

		/// <summary>A native tapped near the right edge rides off; its totem appears and its animation calls the effect.</summary>
		public GameObject TapNative(string name)
		{
			// Spawns at x 340, near the right edge, under the given name. The name suffix
			// (Reverse, Blind, Gold) selects the totem kind in these tests.
			return Leave(scene.Spawn("macha", new Vector3(340f, 0f, 0f), false, name));
		}

		public GameObject Leave(GameObject native)
		{
			Host.Frame();
			Tap(native);
			while (native != null) Host.Frame();
			// The newest totem is taken as the last child of totemObject, so this relies on the
			// native's totem being appended last.
			GameObject totem = scene.totemObject.transform.GetChild(scene.totemObject.transform.childCount - 1).gameObject;
			Host.Frame();
			// Sent by hand one frame after the totem appears, where its animation would otherwise
			// trigger the effect.
			totem.SendMessage("startEffectCor");
			return totem;
		}

		/// <summary>Which way the A key turns the rider: +1 normally, -1 when the steering is reversed.</summary>
		public float Steering()
		{
			// Resetting the rotation first makes the sign after one frame depend only on the
			// steering direction.
			player.transform.localRotation = Quaternion.identity;
			Input.SetKey(KeyCode.A, true);
			Host.Frame();
			Input.SetKey(KeyCode.A, false);
			// A positive z component after one frame of A means a normal turn; any other value is
			// read as reversed.
			return player.transform.rotation.z > 0 ? 1f : -1f;
		}
	}

	[Fact]
	public void J22_a_native_rides_in_at_its_drawn_second_and_its_reverse_totem_flips_the_steering_for_3_seconds()
	{
		// The fixed seed makes the drawn spawn seconds and the Reverse native repeat on every run.
		Random.InitState(13);
		NativeScene natives = new NativeScene();
		Create_Gold_object creator = natives.scene.riders.AddComponent<Create_Gold_object>();
		creator.addforce = natives.scene.ship;
		GameObject native = null;
		// The clock label is written each frame as a two-digit second, so 7 gives "07". The loop
		// stops at the first Reverse native or after 150 seconds.
		for (float t = 0f; native == null && t < 150f; t += Host.FrameTime)
		{
			natives.scene.clock.text = ((int)t).ToString("00");
			Host.Frame();
			native = GameObject.Find("macha(Clone)_Reverse");
		}
		// macha_time is private, so reflection reads the drawn seconds to check the native came at
		// one of them.
		int[] drawn = (int[])typeof(Create_Gold_object).GetField("macha_time", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(creator);
		Assert.Contains(int.Parse(natives.scene.clock.text), drawn);
		// Natives enter at local (-450, 50, 0).
		Assert.Equal(new Vector3(-450f, 50f, 0f), native.transform.localPosition);
		GameObject totem = natives.Leave(native);
		Assert.Equal("totem03", totem.transform.Find("totem").GetComponent<UISprite>().spriteName);
		// The totem lands between x 140 and 223.9.
		Assert.InRange(totem.transform.localPosition.x, 140f, 223.9f);
		// Two seconds after the effect starts the Effect label reads "1" and steering is still
		// normal. By 2.7 seconds it is reversed, with the angry face, warning, reverse image and
		// buff icon all shown.
		Host.Step(2f);
		Assert.Equal("1", totem.transform.Find("Effect").GetComponent<UILabel>().text);
		Assert.Equal(1f, natives.Steering());
		Host.Step(0.7f);
		Assert.Equal(-1f, natives.Steering());
		Assert.True(natives.angry.activeSelf && natives.warning.activeSelf);
		Assert.True(natives.scene.totems.reverseImageObj.activeSelf);
		Assert.True(natives.scene.buffPanel.transform.Find("reverse").gameObject.activeSelf);
		// The reversal lasts 3 seconds: still reversed at 5.5 seconds, normal at 5.8, with every
		// indicator hidden.
		Host.Step(2.8f);
		Assert.Equal(-1f, natives.Steering());
		Host.Step(0.3f);
		Assert.Equal(1f, natives.Steering());
		Assert.False(natives.warning.activeSelf || natives.angry.activeSelf);
		Assert.False(natives.scene.totems.reverseImageObj.activeSelf);
	}

	[Fact]
	public void J22_blind_shows_the_fire_and_gold_doubles_tap_gold_with_a_happy_face()
	{
		NativeScene natives = new NativeScene();
		natives.TapNative("macha(Clone)_Blind");
		natives.TapNative("macha_Gold");
		// At 2.7 seconds the blind fire is showing, and the gold totem has set
		// IndianGoldMoreEffect to 2 with a happy face. 3.1 seconds later all three are back, with
		// the multiplier at 1.
		Host.Step(2.7f);
		Assert.True(natives.fire.activeSelf);
		Assert.Equal(2, TempstaticMemory.IndianGoldMoreEffect);
		Assert.True(natives.happy.activeSelf);
		Host.Step(3.1f);
		Assert.False(natives.fire.activeSelf);
		Assert.Equal(1, TempstaticMemory.IndianGoldMoreEffect);
		Assert.False(natives.happy.activeSelf);
	}

	[Fact]
	public void J22_a_repeat_adds_2_5_seconds()
	{
		NativeScene natives = new NativeScene();
		natives.TapNative("macha(Clone)_Reverse");
		natives.TapNative("macha(Clone)_Reverse");
		// Two Reverse totems: at 5.9 seconds, past a single 3-second reversal, steering is still
		// reversed. It is normal 2.5 seconds later, so the repeat only extended the first
		// reversal.
		Host.Step(2.7f + 3.2f);
		Assert.Equal(-1f, natives.Steering());
		Host.Step(2.5f);
		Assert.Equal(1f, natives.Steering());
	}

	[Fact]
	public void J22_a_debuff_guard_is_spent_instead_and_shows_the_shield_but_gold_still_makes_a_totem()
	{
		// With two debuff guards saved, the Reverse native spends one instead of reversing. No
		// totem is made, the count label shows 1 and the shield icon appears.
		PlayerPrefs.SetInt("dbuff_gd_count", 2);
		NativeScene natives = new NativeScene();
		GameObject native = natives.scene.Spawn("macha", new Vector3(340f, 0f, 0f), false, "macha(Clone)_Reverse");
		Host.Frame();
		Tap(native);
		while (native != null) Host.Frame();
		Assert.Equal(0, natives.scene.totemObject.transform.childCount);
		Assert.Equal(1, PlayerPrefs.GetInt("dbuff_gd_count"));
		Assert.Equal("1", natives.scene.itemPanel.transform.Find("dbuff_count").GetComponent<UILabel>().text);
		Assert.True(natives.scene.buffPanel.transform.Find("reverse_shield").gameObject.activeSelf);
		// A Gold native is not a debuff: it still makes a totem and leaves the guard count at 1.
		natives.TapNative("macha_Gold");
		Assert.Equal(1, natives.scene.totemObject.transform.childCount);
		Assert.Equal(1, PlayerPrefs.GetInt("dbuff_gd_count"));
	}

	[Fact]
	public void J22_a_plain_native_on_screen_holds_the_ride_angry_until_it_leaves()
	{
		NativeScene natives = new NativeScene();
		// A plain native at x -400 with no suffix makes no totem. While it is on screen the angry
		// buff image and carriage Warning stay shown; half a second after it is destroyed both are
		// hidden.
		GameObject native = natives.scene.Spawn("macha", new Vector3(-400f, 0f, 0f), false, "macha");
		Host.Step(0.3f);
		Assert.True(natives.scene.addForce.buff_angry_image.activeSelf);
		Assert.True(natives.carriage.Warning.activeSelf);
		while (native != null) Host.Frame();
		Host.Step(0.5f);
		Assert.False(natives.scene.addForce.buff_angry_image.activeSelf);
		Assert.False(natives.carriage.Warning.activeSelf);
	}
}
