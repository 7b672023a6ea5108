/*
 * Fills 33 UI labels with character names taken from a language_Setting component when the scene
 * starts. Each label characterNameNNN receives the matching _characterNameNNN member, so labels
 * and names are paired by the number in their names. The text is set once in Start and this class
 * never refreshes it, so a language change after startup does not reach these labels.
 */
using UnityEngine;

public class Character_name : MonoBehaviour {
	/// <summary>
	/// Must hold a language_Setting component; Start looks it up again for every label.
	/// </summary>
	public GameObject language_setting_object;
	/// <summary>
	/// Labels are assigned in the inspector. Each one is written in Start, so a label left
	/// unassigned stops the filling at its line and leaves the later labels unchanged.
	/// </summary>
	public UILabel characterName001;
	public UILabel characterName002;
	public UILabel characterName003;
	public UILabel characterName004;
	public UILabel characterName005;
	public UILabel characterName006;
	public UILabel characterName007;
	public UILabel characterName008;
	public UILabel characterName009;
	public UILabel characterName010;
	public UILabel characterName011;
	public UILabel characterName012;
	public UILabel characterName013;
	public UILabel characterName014;
	public UILabel characterName015;
	public UILabel characterName016;
	public UILabel characterName017;
	public UILabel characterName018;
	public UILabel characterName019;
	public UILabel characterName020;
	public UILabel characterName021;
	public UILabel characterName022;
	public UILabel characterName023;
	public UILabel characterName024;
	public UILabel characterName025;
	public UILabel characterName026;
	public UILabel characterName027;
	public UILabel characterName028;
	public UILabel characterName029;
	public UILabel characterName030;
	public UILabel characterName031;
	public UILabel characterName032;
	public UILabel characterName033;


	/// <summary>
	/// Empty constructor; Unity creates MonoBehaviours itself, and all setup happens in Start.
	/// </summary>
	public Character_name(){

	}

	// Use this for initialization
	void Start () {
		// Each line reads the member with the same three-digit number, e.g. characterName007 gets
		// _characterName007. ToString turns that member into the text the label shows.
		// GetComponent is called anew on each line, and every call targets the same object.
		characterName001.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName001).ToString ());
		characterName002.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName002).ToString ());
		characterName003.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName003).ToString ());
		characterName004.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName004).ToString ());
		characterName005.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName005).ToString ());
		characterName006.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName006).ToString ());
		characterName007.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName007).ToString ());
		characterName008.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName008).ToString ());
		characterName009.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName009).ToString ());
		characterName010.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName010).ToString ());
		characterName011.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName011).ToString ());
		characterName012.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName012).ToString ());
		characterName013.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName013).ToString ());
		characterName014.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName014).ToString ());
		characterName015.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName015).ToString ());
		characterName016.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName016).ToString ());
		characterName017.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName017).ToString ());
		characterName018.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName018).ToString ());
		characterName019.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName019).ToString ());
		characterName020.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName020).ToString ());
		characterName021.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName021).ToString ());
		characterName022.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName022).ToString ());
		characterName023.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName023).ToString ());
		characterName024.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName024).ToString ());
		characterName025.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName025).ToString ());
		characterName026.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName026).ToString ());
		characterName027.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName027).ToString ());
		characterName028.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName028).ToString ());
		characterName029.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName029).ToString ());
		characterName030.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName030).ToString ());
		characterName031.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName031).ToString ());
		characterName032.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName032).ToString ());
		// Last of the 33 assignments. Adding a character means adding both a label field and a
		// line here with the same number.
		characterName033.text = ((language_setting_object.GetComponent<language_Setting> ()._characterName033).ToString ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
