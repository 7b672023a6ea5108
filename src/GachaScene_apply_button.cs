/*
 * Applies the last gacha result. A won carriage or character number becomes the current selection
 * and is saved to PlayerPrefs. Its random flag is cleared, the round flags are reset and the Intro
 * scene loads.
 */
using UnityEngine;

public class GachaScene_apply_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void OnClick()
    {
        //적용버튼.
        if (TempstaticMemory.gacha_carriage_num != 0)
        {
            //차량 데이터 저장
            TempstaticMemory.carriage_num = TempstaticMemory.gacha_carriage_num;
            PlayerPrefs.SetInt("carriage_num", TempstaticMemory.gacha_carriage_num);
            TempstaticMemory.c_random = false;
            TempstaticMemory.first_on = true;
            TempstaticMemory.start = false;
            TempstaticMemory.real_start = false;
            TempstaticMemory.end = false;
            // Both pending numbers are cleared here, so if both were set, only the carriage is
            // applied and the character block is skipped.
            TempstaticMemory.gacha_carriage_num = 0;
            TempstaticMemory.gacha_character_num = 0;
        }

        if (TempstaticMemory.gacha_character_num != 0)
        {
            //캐릭터 데이터 저장
            TempstaticMemory.character_num = TempstaticMemory.gacha_character_num;
            PlayerPrefs.SetInt("character_num", TempstaticMemory.gacha_character_num);
            TempstaticMemory.m_random = false;
            TempstaticMemory.first_on = true;
            TempstaticMemory.start = false;
            TempstaticMemory.real_start = false;
            TempstaticMemory.end = false;
            TempstaticMemory.gacha_carriage_num = 0;
            TempstaticMemory.gacha_character_num = 0;
        }
        // With nothing pending, the click still returns to Intro and changes nothing.
        ChangeScene();
    }
    void ChangeScene()
    {
        Application.LoadLevel("Intro");
    }
}
