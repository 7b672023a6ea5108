/*
 * Drives two tutorial flows through a simulated frame host and checks visible state after each
 * input. BuildTutorial builds a Tutorial_Controller under one root with every field the first test
 * reads, and Hold presses the touch pointer for some simulated time before releasing it. The first
 * test seeds GameCount, then moves through timed steps, holds and taps, checking object activity,
 * gold, labels and finally the loaded level. The second test sends press messages to
 * TutorialManager and named messages to Tutorial_Character, then checks the images, positions,
 * sprite names and colliders they change.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
	Tutorial_Controller BuildTutorial(out GameObject root)
	{
		// The root goes out to the caller so tests can find children by name, such as moneyEffect,
		// which has no field on the controller.
		root = Make("UI Root");
		Make("moneyEffect", root, false);
		Tutorial_Controller tutorial = Make<Tutorial_Controller>("tutorial", root);
		tutorial.character_obj = Make("character", root);
		// The animator starts disabled so the first check can show the controller turning it on
		// after 1.4 simulated seconds.
		tutorial.character_obj.AddComponent<Animator>().enabled = false;
		tutorial.gold_label = Make<UILabel>("gold", root);
		tutorial.GoldGetObj = Make("gold_get", root).transform;
		tutorial.GoldGetObj.localPosition = new Vector3(400f, 0f, 0f);
		tutorial.GoldGetObj2 = Make("gold_get2", root).transform;
		tutorial.GoldGetObj2.localPosition = new Vector3(-400f, 0f, 0f);
		tutorial.touchPointer = Make("touch_pointer", root);
		// The pointer needs a BoxCollider because the end of the first test checks that the
		// collider has been disabled.
		tutorial.touchPointer.AddComponent<BoxCollider>();
		tutorial.black_scene = Make<UIWidget>("black_scene", root).gameObject;
		tutorial.white_scene = Make("white_scene", root);
		tutorial.gacha_panel = Make("gacha_panel", root, false);
		tutorial.arrow = Make("arrow", root);
		tutorial.player_obj = Make("player_object", root);
		return tutorial;
	}

	static void Hold(GameObject pointer, float seconds)
	{
		pointer.SendMessage("OnPress", true);
		Host.Step(seconds);
		// The release uses DontRequireReceiver, unlike the press, and one extra frame runs
		// afterwards so its effects land before the caller asserts.
		pointer.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		Host.Frame();
	}

	[Fact]
	public void J32_the_tutorial_walks_through_its_steps_to_the_draw()
	{
		// GameCount starts at 4, and the first gold tap is expected to raise it to 5.
		PlayerPrefs.SetInt("GameCount", 4);
		Tutorial_Controller tutorial = BuildTutorial(out GameObject root);
		Animator animator = tutorial.character_obj.GetComponent<Animator>();
		Host.Step(1.4f);
		Assert.True(animator.enabled);
		Tap(tutorial.touchPointer);
		Assert.True(tutorial.arrow.activeSelf);

		Hold(tutorial.touchPointer, 0.1f);
		Assert.False(tutorial.arrow.activeSelf);
		Assert.Contains("Origin", animator.triggers);
		Assert.True(animator.bools["Press"]);
		// With player_obj turned 10 degrees about z, a hold leaves the pointer shown; only after
		// the rotation is reset does the next hold hide the pointer and both scenes.
		tutorial.player_obj.transform.Rotate(new Vector3(0f, 0f, 10f));
		Hold(tutorial.touchPointer, 0.1f);
		Assert.True(tutorial.touchPointer.activeSelf);
		tutorial.player_obj.transform.localRotation = Quaternion.identity;
		Hold(tutorial.touchPointer, 0.1f);
		Assert.False(tutorial.touchPointer.activeSelf || tutorial.black_scene.activeSelf || tutorial.white_scene.activeSelf);

		Host.Step(3f);
		Assert.True(tutorial.touchPointer.activeSelf);
		Assert.Equal(new Vector3(193f, -15f, 0f), tutorial.touchPointer.transform.localPosition);
		Tap(tutorial.touchPointer);
		Assert.True(root.transform.Find("moneyEffect").gameObject.activeSelf);
		// The first tap gives 50 gold, and the second brings the total to 100 in both PlayerPrefs
		// and TempstaticMemory.
		Assert.Equal(50, PlayerPrefs.GetInt("gold"));
		Assert.Equal("50", tutorial.gold_label.text);
		Assert.Equal(5, PlayerPrefs.GetInt("GameCount"));

		Host.Step(5f);
		Assert.False(root.transform.Find("moneyEffect").gameObject.activeSelf);
		Assert.True(tutorial.touchPointer.activeSelf);
		Tap(tutorial.touchPointer);
		Assert.Equal(100, PlayerPrefs.GetInt("gold"));
		Assert.Equal(100, TempstaticMemory.gold);
		Host.Step(5f);
		Assert.True(tutorial.gacha_panel.activeSelf);
		// Once the draw panel shows, the pointer's collider is off, and tapping the panel then
		// stepping once loads the Gacha level.
		Assert.False(tutorial.touchPointer.GetComponent<BoxCollider>().enabled);
		Tap(tutorial.gacha_panel);
		Host.Step(0.1f);
		Assert.Equal("Gacha", Application.loadedLevelName);
	}

	[Fact]
	public void J32_the_picture_tutorial_turns_every_second_press_and_the_overlay_events_place_the_mask()
	{
		TutorialManager pictures = Make<TutorialManager>("tutorial_images");
		pictures.control_image = Make("control");
		pictures.get_coin_image = Make("coin", null, false);
		pictures.watch_out_image_image = Make("watch_out", null, false);
		pictures.fever_image = Make("fever", null, false);
		// Each entry is the image expected active after one press: coin, watch_out and fever each
		// last two presses, then control returns with fever hidden.
		GameObject[] order = { pictures.get_coin_image, pictures.get_coin_image, pictures.watch_out_image_image, pictures.watch_out_image_image,
			pictures.fever_image, pictures.fever_image, pictures.control_image };
		foreach (GameObject shown in order)
		{
			pictures.gameObject.SendMessage("OnPress", true);
			Assert.True(shown.activeSelf);
		}
		Assert.False(pictures.fever_image.activeSelf);

		Tutorial_Character overlay = Make<Tutorial_Character>("overlay");
		overlay.black_scene = Make("black", null, false);
		overlay.white_scene = Make("white", null, false);
		overlay.hand_pointer = Make("hand", null, false);
		overlay.hand_pointer.AddComponent<BoxCollider>();
		overlay.arrow = Make<UISprite>("arrow");
		// The side messages move black_scene to -150 or 150 on x and swap the arrow sprite, and
		// hide_leftSide also puts the hand at 142.5.
		overlay.gameObject.SendMessage("hide_leftSide");
		Assert.Equal(new Vector3(-150f, 0f, 0f), overlay.black_scene.transform.localPosition);
		Assert.Equal(new Vector3(142.5f, 0f, 0f), overlay.hand_pointer.transform.localPosition);
		Assert.Equal("tutorial_R_arrow", overlay.arrow.spriteName);
		overlay.gameObject.SendMessage("hide_rightSide");
		Assert.Equal(new Vector3(150f, 0f, 0f), overlay.black_scene.transform.localPosition);
		Assert.Equal("tutorial_L_arrow", overlay.arrow.spriteName);
		overlay.gameObject.SendMessage("touchDisappear");
		Assert.False(overlay.hand_pointer.GetComponent<BoxCollider>().enabled);
		overlay.gameObject.SendMessage("touchAppear");
		Assert.True(overlay.hand_pointer.GetComponent<BoxCollider>().enabled);
		// hide_blackscene turns off all four overlay objects at once.
		overlay.gameObject.SendMessage("hide_blackscene");
		Assert.False(overlay.black_scene.activeSelf || overlay.hand_pointer.activeSelf || overlay.white_scene.activeSelf || overlay.arrow.gameObject.activeSelf);
	}
}
