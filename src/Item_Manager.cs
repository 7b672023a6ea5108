using UnityEngine;

/// <summary>
/// Shows the booster and debuff guard counts held in PlayerPrefs; PlayerPrefs stays the source of
/// truth and this reloads from it.
/// </summary>
public class Item_Manager : MonoBehaviour
{
	private int boom_gd_count;

	private int dbuff_gd_count;

	private int re_count;

	public UILabel boom_gd_count_label;

	public UILabel dbuff_gd_count_label;

	private void Start()
	{
		this.Setting_Item_Count_in_game();
	}

	/// <summary>
	/// Call after any PlayerPrefs change to the counts so the labels match.
	/// </summary>
	public void Setting_Item_Count_in_game()
	{
		this.boom_gd_count = PlayerPrefs.GetInt("boom_gd_count", 0);
		this.dbuff_gd_count = PlayerPrefs.GetInt("dbuff_gd_count", 0);
		this.boom_gd_count_label.text = this.boom_gd_count.ToString();
		this.dbuff_gd_count_label.text = this.dbuff_gd_count.ToString();
	}
}
