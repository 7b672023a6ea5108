/*
 * Checks the end-of-round effects, with TempstaticMemory.end set before time moves. The theory
 * builds a whole RoundScene, turns its music on and steps 0.4 seconds. It then checks that the
 * music objects are off, that the game-over panel, option button and best object are shown, and
 * that vibration follows the stored "vibrate" preference. The fact builds each effect object by
 * hand, runs a frame, sends trigger messages and calls sweat_position directly. It then steps time
 * in stages and checks which objects were moved, deactivated, stripped of a Rigidbody or
 * destroyed.
 */
using UnityEngine;
using Xunit;

public class EndEffectsTests : GameTest
{
	[Theory]
	[InlineData("true", true)]
	[InlineData("false", false)]
	public void J17_game_over_stops_the_music_shows_the_panel_and_vibrates_if_enabled(string vibrate, bool vibrated)
	{
		// The preference is stored as the text "true" or "false", and the two cases expect
		// vibration only for "true".
		PlayerPrefs.SetString("vibrate", vibrate);
		RoundScene scene = new RoundScene();
		scene.bgm.sound_check(1);
		scene.bgm.bgm_1.SetActive(true);
		scene.bgm.gallop.SetActive(true);
		scene.bgm.horse_sound.SetActive(true);
		scene.startButton.option_button.SetActive(false);
		TempstaticMemory.end = true;
		Host.Step(0.4f);
		Assert.False(scene.bgm.bgm_1.activeSelf || scene.bgm.gallop.activeSelf || scene.bgm.horse_sound.activeSelf);
		Assert.True(scene.addForce.gameover_panel.activeSelf);
		Assert.True(scene.startButton.option_button.activeSelf);
		Assert.True(scene.bgm.best.activeSelf);
		// Handheld.vibrateCount counts Vibrate calls, so any call at all satisfies the "true"
		// case.
		Assert.Equal(vibrated, Handheld.vibrateCount > 0);
	}

	[Fact]
	public void J17_end_of_round_effects()
	{
		TempstaticMemory.end = true;
		GameObject arm1 = Make("arm1_object");
		Animator arm1Animator = arm1.AddComponent<Animator>();
		Animator arm2Animator = Make("arm2_object").AddComponent<Animator>();

		Dust_Ani dust = Make<Dust_Ani>("dust_controller");
		dust.dust = Make("dust", null, false);
		dust.dust.AddComponent<UISpriteAnimation>();
		dust.player_object = Make("player");
		dust.player_object.AddComponent<BoxCollider>();
		dust.player_object.AddComponent<Rigidbody>();
		dust.player_object.transform.Rotate(new Vector3(0f, 0f, 40f));
		dust.pan_object = Make("pan");
		dust.pan_object.AddComponent<Rigidbody>();

		GameObject body = Make("body");
		Character_Down down = body.AddComponent<Character_Down>();
		GameObject zone = Make("ground");
		// The "zone" tag is what the body's collision at the first SendMessage below is made
		// against.
		zone.tag = "zone";
		BoxCollider zoneCollider = zone.AddComponent<BoxCollider>();

		GameObject holder = Make("holder");
		holder.AddComponent<BoxCollider>();
		Character_Die_Stop_anim effects = Make<Character_Die_Stop_anim>("character006", holder);
		GameObject effect = Make("effect_character006", effects.gameObject);

		Sweat_position sweat = Make<Sweat_position>("sweat");
		sweat.music_effect = Make("music_effect", null, false);

		GameObject smoke = Make("small_smoke2(Clone)", null, false);
		smoke.AddComponent<Smoke_on>();
		Make("s_smoke01", smoke).AddComponent<UISpriteAnimation>();
		smoke.SetActive(true);
		GameObject batHolder = Make("bat");
		GameObject bat = Make("BatChange", batHolder, false);
		bat.AddComponent<UISprite>();
		bat.AddComponent<Smoke_on>();
		bat.SetActive(true);

		GameObject touchEffect = Make("touch_effect");
		touchEffect.AddComponent<Touch_effect_delete>();
		GameObject shield = Make("reverse_shield");
		shield.AddComponent<Buff_Shield_setActive>();
		GameObject eggHolder = Make("egg_holder");
		egg_AnimationScript egg = Make<egg_AnimationScript>("egg", eggHolder);
		GameObject coin = Make("fever_coin");
		coin.AddComponent<Fever_coin>();

		TriggerEnter trigger = Make<TriggerEnter>("trigger");
		GameObject rider = Make("rider");
		AudioSource riderSound = rider.AddComponent<AudioSource>();
		BoxCollider riderCollider = rider.AddComponent<BoxCollider>();

		Host.Frame();
		body.SendMessage("OnTriggerEnter", zoneCollider);
		// Neither arm's "start" flag may be set once the body has touched the zone.
		Assert.False(arm1Animator.bools["start"] || arm2Animator.bools["start"]);
		trigger.gameObject.SendMessage("OnTriggerEnter", riderCollider);
		Assert.Equal(1, riderSound.playCount);
		// Assert.Equal reaches Vector3.Equals, which uses the == tolerance, so a position within
		// 1e-5 of (-25, 111, 0) passes.
		Assert.Equal(new Vector3(-25f, 111f, 0f), dust.dust.transform.localPosition);
		Assert.False(effect.activeSelf);
		sweat.sweat_position(7);
		Assert.Equal(new Vector3(-44f, -170f, 0f), sweat.transform.localPosition);
		sweat.sweat_position(21);
		Assert.True(sweat.music_effect.activeSelf);
		// Object.Destroy only hands the object to Host.DeferDestroy, so the check waits for
		// another frame; == null is then true because a destroyed object compares equal to null.
		egg.gameObject.SendMessage("SetDisable");
		Host.Frame();
		Assert.True(eggHolder == null);

		// The Step arguments add up to 0.35, 0.55, 2.15 and 5.15 at the successive groups of
		// checks.
		Host.Step(0.35f);
		Assert.Null(dust.player_object.GetComponent<Rigidbody>());
		Assert.Null(dust.pan_object.GetComponent<Rigidbody>());
		// The smoke object must be destroyed. The bat's holder is only deactivated, and the bat
		// itself must still exist.
		Assert.True(smoke == null);
		Assert.False(batHolder.activeSelf);
		Assert.True(bat != null);
		Assert.True(touchEffect == null);
		Host.Step(0.2f);
		Assert.False(dust.dust.activeSelf);
		Host.Step(1.6f);
		Assert.False(shield.activeSelf);
		Host.Step(3f);
		Assert.True(coin == null);
	}
}
