// The host's part for the draw screen: builds what GachaScene_shot looks up or is handed, gives the
// player 150 gold, taps a box as NGUI would, steps a second of frames and prints the prize.
using System;
using UnityEngine;

static class Program
{
	static GameObject Make(string name) { return new GameObject(name); }

	static void Main()
	{
		// Reset runs before the gold is set because it deletes every PlayerPrefs key, so a value
		// written earlier would be lost; it also names the loaded scene "Gacha".
		Host.Reset("Gacha");
		PlayerPrefs.SetInt("gold", 150);

		GameObject screen = Make("gacha_screen");
		GachaScene_shot shot = screen.AddComponent<GachaScene_shot>();
		shot.gun = Make("gun");
		shot.gun.AddComponent<Animator>();
		shot.gun_effect = Make("gun_effect");
		shot.box1 = Make("box1");
		shot.box2 = Make("box2");
		shot.box3 = Make("box3");
		shot.box_effect_1 = Make("box_effect_1");
		shot.box_effect_2 = Make("box_effect_2");
		shot.box_effect_3 = Make("box_effect_3");
		shot.box_arrow_1 = Make("box_arrow_1");
		shot.box_arrow_2 = Make("box_arrow_2");
		shot.box_arrow_3 = Make("box_arrow_3");
		shot.panpare = Make("panpare");
		shot.white_back = Make("white_back");
		shot.get_item = Make("get_item").AddComponent<UISprite>();
		shot.camera = Make("Main Camera");
		shot.camera.AddComponent<CameraShake>();
		shot.drum = Make("drum");
		shot.language_setting_object = Make("language_setting");
		shot.language_setting_object.AddComponent<language_Setting>();
		shot.item_name = Make("item_name").AddComponent<UILabel>();
		shot.gold_label = Make("gold_label").AddComponent<UILabel>();

		// One frame runs Start on the components added above, so the screen has set itself up
		// before the tap arrives.
		Host.Frame();
		// These are the three messages NGUI sends for a tap. DontRequireReceiver keeps SendMessage
		// from throwing when no component on box2 has the method.
		shot.box2.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		shot.box2.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		shot.box2.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		// One second at FrameTime 0.02 s rounds to 50 frames, giving timed steps and tweens room
		// to finish before the results are read.
		Host.Step(1f);

		// A nonzero carriage number takes precedence: carriage 3 gives key "c_3". Otherwise the
		// character number is used, so character 5 gives "m_5".
		string key = TempstaticMemory.gacha_carriage_num != 0 ? "c_" + TempstaticMemory.gacha_carriage_num : "m_" + TempstaticMemory.gacha_character_num;
		Console.WriteLine("gold left: " + PlayerPrefs.GetInt("gold"));
		Console.WriteLine("unlocked: " + key + " = " + PlayerPrefs.GetInt(key));
		Console.WriteLine("prize: " + shot.item_name.text);
	}
}
