/*
 * Holds game-wide state in static fields, which keep their values across scene loads. Scripts
 * share selections, gold, timers and flow flags through it without an instance.
 */
using UnityEngine;

public class TempstaticMemory : MonoBehaviour {

	
	public static int character_num;
	public static int carriage_num;
	public static int character_havingnum;
	public static int carriage_havingnum;
	/// <summary>
	/// Present_get_gold reloads this from the saved "gold" value before adding to it.
	/// </summary>
	public static int gold;
	public static bool c_random;
	public static bool m_random;
	public static int gacha_carriage_num;
	public static int gacha_character_num;
	public static int random_character_num;
	public static int random_carriage_num;
    public static int trial_time;
	/// <summary>
	/// Start_Menu_Buttons hides its menu while this is nonzero.
	/// </summary>
	public static int revival_time;


    public static bool isShareOn = false;
	public static bool game_first_start = false;
	public static bool first_on = true;
	public static bool stop = false;
	public static bool start = false;
	public static bool real_start = false;
	public static bool end = false;
	public static bool session_ads = false;
	public static Vector3 c_1 = new Vector3 (-160f, 360f, 0);
	public static Vector3 c_2 = new Vector3(155f, 290f, 0);
	public static Vector3 c_3 = new Vector3(-190f, 231f, 0);
	public static int temp_character_num = 0;
	public static int temp_carriage_num = 0;
	public static bool pause = false;
	/// <summary>
	/// Sets the length of the name arrays in language_Setting: with 39, indices 1 to 38 are filled
	/// and index 0 stays null.
	/// </summary>
	public static int MaxItemCount = 39;
	public static int IndianGoldMoreEffect = 1;
}
