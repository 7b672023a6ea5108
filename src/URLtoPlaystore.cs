/*
 * Opens the store page, records vote as 1 so that Score_panel stops offering the rating board, and
 * hides itself.
 */
using UnityEngine;

public class URLtoPlaystore : MonoBehaviour
{
	public UILabel gold_label;

	public UILabel get_gold_label;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		Application.OpenURL("https://store.example/app");
		PlayerPrefs.SetInt("vote", 1);
		gameObject.SetActive(false);
	}
}
