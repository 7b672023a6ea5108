/*
 * Fills thirty-three UI labels with display text taken from a language_Setting component on
 * another GameObject. Each label field is paired by name with a same-named field on
 * language_Setting, and each value is turned into a string with ToString. The copy happens once,
 * in Unity's Start, so later changes to language_Setting values do not reach the labels unless the
 * copy is run again.
 */
using UnityEngine;

/// <summary>
/// Must be attached to an enabled GameObject for Unity to call Start, and every inspector field
/// below must be assigned before the scene runs.
/// </summary>
public class Carriage_name : MonoBehaviour {

	/// <summary>
	/// Must carry a language_Setting component. If it has none, GetComponent returns null and the
	/// first assignment in Start throws, so no label is filled.
	/// </summary>
	public GameObject language_setting_object;



	/// <summary>
	/// Label fields numbered 001 to 033. Each receives the value of the language_Setting field with
	/// the same name, so adding a label means adding both fields and one more assignment in Start.
	/// </summary>
	public UILabel _ridingName001;
	public UILabel _ridingName002;
	public UILabel _ridingName003;
	public UILabel _ridingName004;
	public UILabel _ridingName005;
	public UILabel _ridingName006;
	public UILabel _ridingName007;
	public UILabel _ridingName008;
	public UILabel _ridingName009;
	public UILabel _ridingName010;
	public UILabel _ridingName011;
	public UILabel _ridingName012;
	public UILabel _ridingName013;
	public UILabel _ridingName014;
	public UILabel _ridingName015;
	public UILabel _ridingName016;
	public UILabel _ridingName017;
	public UILabel _ridingName018;
	public UILabel _ridingName019;
	public UILabel _ridingName020;
	public UILabel _ridingName021;
	public UILabel _ridingName022;
	public UILabel _ridingName023;
	public UILabel _ridingName024;
	public UILabel _ridingName025;
	public UILabel _ridingName026;
	public UILabel _ridingName027;
	public UILabel _ridingName028;
	public UILabel _ridingName029;
	public UILabel _ridingName030;
	public UILabel _ridingName031;
	public UILabel _ridingName032;
	public UILabel _ridingName033;



	


	// Use this for initialization
	void Start () {
		// Each line looks up the component again and then copies one value. The steps run in
		// order, so a failure partway through stops Start. For example, an unassigned
		// _ridingName005 leaves labels 001 to 004 updated and 005 to 033 unchanged.
		_ridingName001.text = language_setting_object.GetComponent<language_Setting> ()._ridingName001.ToString ();
		// ToString throws if the language_Setting field it is called on holds a null reference.
		// That also stops every assignment after this point.
		_ridingName002.text = language_setting_object.GetComponent<language_Setting> ()._ridingName002.ToString ();
		_ridingName003.text = language_setting_object.GetComponent<language_Setting> ()._ridingName003.ToString ();
		_ridingName004.text = language_setting_object.GetComponent<language_Setting> ()._ridingName004.ToString ();
		_ridingName005.text = language_setting_object.GetComponent<language_Setting> ()._ridingName005.ToString ();
		_ridingName006.text = language_setting_object.GetComponent<language_Setting> ()._ridingName006.ToString ();
		_ridingName007.text = language_setting_object.GetComponent<language_Setting> ()._ridingName007.ToString ();
		_ridingName008.text = language_setting_object.GetComponent<language_Setting> ()._ridingName008.ToString ();
		_ridingName009.text = language_setting_object.GetComponent<language_Setting> ()._ridingName009.ToString ();
		_ridingName010.text = language_setting_object.GetComponent<language_Setting> ()._ridingName010.ToString ();
		_ridingName011.text = language_setting_object.GetComponent<language_Setting> ()._ridingName011.ToString ();
		_ridingName012.text = language_setting_object.GetComponent<language_Setting> ()._ridingName012.ToString ();
		_ridingName013.text = language_setting_object.GetComponent<language_Setting> ()._ridingName013.ToString ();
		_ridingName014.text = language_setting_object.GetComponent<language_Setting> ()._ridingName014.ToString ();
		_ridingName015.text = language_setting_object.GetComponent<language_Setting> ()._ridingName015.ToString ();
		_ridingName016.text = language_setting_object.GetComponent<language_Setting> ()._ridingName016.ToString ();
		_ridingName017.text = language_setting_object.GetComponent<language_Setting> ()._ridingName017.ToString ();
		_ridingName018.text = language_setting_object.GetComponent<language_Setting> ()._ridingName018.ToString ();
		_ridingName019.text = language_setting_object.GetComponent<language_Setting> ()._ridingName019.ToString ();
		_ridingName020.text = language_setting_object.GetComponent<language_Setting> ()._ridingName020.ToString ();
		_ridingName021.text = language_setting_object.GetComponent<language_Setting> ()._ridingName021.ToString ();
		_ridingName022.text = language_setting_object.GetComponent<language_Setting> ()._ridingName022.ToString ();
		_ridingName023.text = language_setting_object.GetComponent<language_Setting> ()._ridingName023.ToString ();
		_ridingName024.text = language_setting_object.GetComponent<language_Setting> ()._ridingName024.ToString ();
		_ridingName025.text = language_setting_object.GetComponent<language_Setting> ()._ridingName025.ToString ();
		_ridingName026.text = language_setting_object.GetComponent<language_Setting> ()._ridingName026.ToString ();
		_ridingName027.text = language_setting_object.GetComponent<language_Setting> ()._ridingName027.ToString ();
		_ridingName028.text = language_setting_object.GetComponent<language_Setting> ()._ridingName028.ToString ();
		_ridingName029.text = language_setting_object.GetComponent<language_Setting> ()._ridingName029.ToString ();
		_ridingName030.text = language_setting_object.GetComponent<language_Setting> ()._ridingName030.ToString ();
		_ridingName031.text = language_setting_object.GetComponent<language_Setting> ()._ridingName031.ToString ();
		_ridingName032.text = language_setting_object.GetComponent<language_Setting> ()._ridingName032.ToString ();
		// Last of the paired copies. Because Start runs only once per component, the labels keep
		// this text until something else writes to them.
		_ridingName033.text = language_setting_object.GetComponent<language_Setting> ()._ridingName033.ToString ();
	}
}
