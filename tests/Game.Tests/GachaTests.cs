using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

public class GachaTests : GameTest
{
	public GachaTests() : base("Gacha") { }

	GachaScene_shot BuildDrawScreen()
	{
		GachaScene_shot shot = Make<GachaScene_shot>("gacha_screen");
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
		shot.panpare = Make("panpare", null, false);
		shot.white_back = Make("white_back", null, false);
		shot.get_item = Make<UISprite>("get_item");
		shot.camera = Make("Main Camera");
		shot.camera.transform.localPosition = new Vector3(0f, 0f, -10f);
		shot.camera.AddComponent<CameraShake>();
		shot.drum = Make("drum");
		shot.language_setting_object = Make("language_setting");
		shot.language_setting_object.AddComponent<language_Setting>();
		shot.item_name = Make<UILabel>("item_name");
		shot.gold_label = Make<UILabel>("gold_label");
		return shot;
	}

	static string NameInData(string key)
	{
		JsonData data = JsonMapper.ToObject(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources/database/data.json")));
		return data["language"]["US"][key].ToString();
	}

	[Fact]
	public void J30_a_box_shot_takes_100_gold_and_unlocks_a_named_prize()
	{
		PlayerPrefs.SetInt("gold", 150);
		GachaScene_shot shot = BuildDrawScreen();
		Host.Frame();
		Tap(shot.box1);
		Host.Frame();
		Assert.NotEqual(new Vector3(0f, 0f, -10f), shot.camera.transform.localPosition);
		Host.Step(1f);

		Assert.Equal(50, PlayerPrefs.GetInt("gold"));
		Assert.Equal("50", shot.gold_label.text);
		int carriage = TempstaticMemory.gacha_carriage_num, character = TempstaticMemory.gacha_character_num;
		Assert.True((carriage == 0) != (character == 0));
		string key = carriage != 0 ? "c_" + carriage : "m_" + character;
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		string nameKey = carriage != 0 ? "_ridingName" + carriage.ToString("000") : "_characterName" + character.ToString("000");
		Assert.Equal(NameInData(nameKey), shot.item_name.text);
		Assert.True(shot.panpare.activeSelf);
		Assert.Equal(new Vector3(0f, 0f, -10f), shot.camera.transform.localPosition);
		NoErrors();
	}
}
