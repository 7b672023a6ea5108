/*
 * Shows the player's boom_gd_count and dbuff_gd_count item totals, read from PlayerPrefs, in two
 * labels.
 */
using UnityEngine;

public class Item_Manager : MonoBehaviour
{
	private int boom_gd_count;

	private int dbuff_gd_count;

	private int re_count;

	public UILabel boom_gd_count_label;

	public UILabel dbuff_gd_count_label;

	private void Start()
	{
		Setting_Item_Count_in_game();
	}

	/// <summary>
	/// Re-reads PlayerPrefs on every call. Gold_object_move calls it after using up a dbuff item so
	/// that the label shows the new count.
	/// </summary>
	public void Setting_Item_Count_in_game()
	{
		boom_gd_count = PlayerPrefs.GetInt("boom_gd_count", 0);
		dbuff_gd_count = PlayerPrefs.GetInt("dbuff_gd_count", 0);
		boom_gd_count_label.text = boom_gd_count.ToString();
		dbuff_gd_count_label.text = dbuff_gd_count.ToString();
	}
}
