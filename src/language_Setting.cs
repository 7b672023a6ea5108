/*
 * Loads display text for one language from the JSON resource "database/data" when the component
 * wakes, and serves character and riding names by number. Awake sizes two name arrays from
 * TempstaticMemory.MaxItemCount and always loads the "US" entry. language_setting parses the file
 * with LitJson and sets the shared title strings and start labels only in the TimeTrial scene. It
 * then copies every name into the numbered public fields and into the arrays. getCharacterName and
 * getRidingName read the arrays, so they return names only after Awake has run.
 */
using UnityEngine;
using LitJson;


public class language_Setting : MonoBehaviour {

	/// <summary>
	/// These are static, so they survive scene loads and can be read without an instance. They keep
	/// these defaults until a TimeTrial load overwrites them from the JSON.
	/// </summary>
	public static string _gameName ="WILD RODEO";
	public static string _bestScore ="BEST";
	/// <summary>
	/// Parsed root of the JSON; lookups go through data["language"][nation][key].
	/// </summary>
	private JsonData data;

	/// <summary>
	/// These labels are written only on the TimeTrial branch. Both tap labels get the same
	/// "_tapToStart" text.
	/// </summary>
	public UILabel _tapToStart;
	public UILabel _tapToStart2;
	public UILabel trial_label;
	public UILabel start_label;

	/// <summary>
	/// language_setting fills these from the JSON, replacing any Inspector values. The same names
	/// also go into characterNames, which is what the getters read.
	/// </summary>
	public string _characterName001;
	public string _characterName002;
	public string _characterName003;
	public string _characterName004;
	public string _characterName005;
	public string _characterName006;
	public string _characterName007;
	public string _characterName008;
	public string _characterName009;
	public string _characterName010;
	public string _characterName011;
	public string _characterName012;
	public string _characterName013;
	public string _characterName014;
	public string _characterName015;
	public string _characterName016;
	public string _characterName017;
	public string _characterName018;
	public string _characterName019;
	public string _characterName020;
	public string _characterName021;
	public string _characterName022;
	public string _characterName023;
	public string _characterName024;
	public string _characterName025;
	public string _characterName026;
	public string _characterName027;
	public string _characterName028;
	public string _characterName029;
	public string _characterName030;
	public string _characterName031;
	public string _characterName032;
	public string _characterName033;
	public string _characterName034;
	public string _characterName035;
	public string _characterName036;
	public string _characterName037;
	public string _characterName038;


	/// <summary>
	/// Riding counterparts of the character fields, keyed "_ridingName001" through
	/// "_ridingName038".
	/// </summary>
	public string _ridingName001;
	public string _ridingName002;
	public string _ridingName003;
	public string _ridingName004;
	public string _ridingName005;
	public string _ridingName006;
	public string _ridingName007;
	public string _ridingName008;
	public string _ridingName009;
	public string _ridingName010;
	public string _ridingName011;
	public string _ridingName012;
	public string _ridingName013;
	public string _ridingName014;
	public string _ridingName015;
	public string _ridingName016;
	public string _ridingName017;
	public string _ridingName018;
	public string _ridingName019;
	public string _ridingName020;
	public string _ridingName021;
	public string _ridingName022;
	public string _ridingName023;
	public string _ridingName024;
	public string _ridingName025;
	public string _ridingName026;
	public string _ridingName027;
	public string _ridingName028;
	public string _ridingName029;
	public string _ridingName030;
	public string _ridingName031;
	public string _ridingName032;
	public string _ridingName033;
	public string _ridingName034;
	public string _ridingName035;
	public string _ridingName036;
	public string _ridingName037;
	public string _ridingName038;


	/// <summary>
	/// Indexed by item number starting at 1; slot 0 is never written and stays null.
	/// </summary>
	string[] ridingNames;
	string[] characterNames;
	/// <summary>
	/// Array length, copied from TempstaticMemory.MaxItemCount in Awake.
	/// </summary>
	int maxCount=0;
	// Use this for initialization
	void Awake () {
		

		// With MaxItemCount at 39 the arrays get slots 0 to 38, which covers the 38 numbered names
		// plus the unused slot 0.
		maxCount = TempstaticMemory.MaxItemCount;
		

		// The arrays are allocated before language_setting runs, because its loop writes into
		// them.
		ridingNames = new string[maxCount];
		characterNames = new string[maxCount];


		string curLang = Application.systemLanguage.ToString ();
		// The language is fixed: the saved "systemLanguage" is always set to English and the "US"
		// entry is always loaded, whatever the device reports.
		PlayerPrefs.SetString ("systemLanguage","English");
		language_setting ("US");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fills all text for one language key. The JSON must contain data["language"][nation] with
	/// every key read below, and in the TimeTrial scene the four label fields must be assigned.
	/// </summary>
	void language_setting(string nation){
		// Resources.Load returns null for a missing asset and the as-cast gives null for a
		// non-text asset. Either way, reading tt.text then throws a NullReferenceException.
		TextAsset tt = Resources.Load("database/data") as TextAsset;
		string jsonData  = tt.text;
		data = JsonMapper.ToObject(jsonData);
		// Only the TimeTrial scene sets the title, best-score and start labels; other scenes load
		// names only.
		if(Application.loadedLevelName == "TimeTrial"){
			_gameName          =data["language"][nation]["_gameName"].ToString();
			_bestScore          =data["language"][nation]["_bestScore"].ToString();
			_tapToStart.text         =data["language"][nation]["_tapToStart"].ToString();
			_tapToStart2.text         =data["language"][nation]["_tapToStart"].ToString();
			trial_label.text     = data["language"][nation]["_textFreePlay"].ToString();
			start_label.text     = data["language"][nation]["_textStart"].ToString();
		}
		// Each field reads the key that has the same text as the field's name.
		_characterName001 = data["language"][nation]["_characterName001"].ToString();
		_characterName002 = data["language"][nation]["_characterName002"].ToString();
		_characterName003 = data["language"][nation]["_characterName003"].ToString();
		_characterName004 = data["language"][nation]["_characterName004"].ToString();
		_characterName005 = data["language"][nation]["_characterName005"].ToString();
		_characterName006 = data["language"][nation]["_characterName006"].ToString();
		_characterName007 = data["language"][nation]["_characterName007"].ToString();
		_characterName008 = data["language"][nation]["_characterName008"].ToString();
		_characterName009 = data["language"][nation]["_characterName009"].ToString();
		_characterName010 = data["language"][nation]["_characterName010"].ToString();
		_characterName011 = data["language"][nation]["_characterName011"].ToString();
		_characterName012 = data["language"][nation]["_characterName012"].ToString();
		_characterName013 = data["language"][nation]["_characterName013"].ToString();
		_characterName014 = data["language"][nation]["_characterName014"].ToString();
		_characterName015 = data["language"][nation]["_characterName015"].ToString();
		_characterName016 = data["language"][nation]["_characterName016"].ToString();
		_characterName017 = data["language"][nation]["_characterName017"].ToString();
		_characterName018 = data["language"][nation]["_characterName018"].ToString();
		_characterName019 = data["language"][nation]["_characterName019"].ToString();
		_characterName020 = data["language"][nation]["_characterName020"].ToString();
		_characterName021 = data["language"][nation]["_characterName021"].ToString();
		_characterName022 = data["language"][nation]["_characterName022"].ToString();
		_characterName023 = data["language"][nation]["_characterName023"].ToString();
		_characterName024 = data["language"][nation]["_characterName024"].ToString();
		_characterName025 = data["language"][nation]["_characterName025"].ToString();
		_characterName026 = data["language"][nation]["_characterName026"].ToString();
		_characterName027 = data["language"][nation]["_characterName027"].ToString();
		_characterName028 = data["language"][nation]["_characterName028"].ToString();
		_characterName029 = data["language"][nation]["_characterName029"].ToString();
		_characterName030 = data["language"][nation]["_characterName030"].ToString();
		_characterName031 = data["language"][nation]["_characterName031"].ToString();
		_characterName032 = data["language"][nation]["_characterName032"].ToString();
		_characterName033 = data["language"][nation]["_characterName033"].ToString();
		_characterName034 = data["language"][nation]["_characterName034"].ToString();
		_characterName035 = data["language"][nation]["_characterName035"].ToString();
		_characterName036 = data["language"][nation]["_characterName036"].ToString();
		_characterName037 = data["language"][nation]["_characterName037"].ToString();
		_characterName038 = data["language"][nation]["_characterName038"].ToString();


		// Same pattern as the character fields, using the riding keys.
		_ridingName001   = data["language"][nation]["_ridingName001"].ToString();
		_ridingName002 = data["language"][nation]["_ridingName002"].ToString();
		_ridingName003 = data["language"][nation]["_ridingName003"].ToString();
		_ridingName004 = data["language"][nation]["_ridingName004"].ToString();
		_ridingName005 = data["language"][nation]["_ridingName005"].ToString();
		_ridingName006 = data["language"][nation]["_ridingName006"].ToString();
		_ridingName007 = data["language"][nation]["_ridingName007"].ToString();
		_ridingName008 = data["language"][nation]["_ridingName008"].ToString();
		_ridingName009 = data["language"][nation]["_ridingName009"].ToString();
		_ridingName010 = data["language"][nation]["_ridingName010"].ToString();
		_ridingName011 = data["language"][nation]["_ridingName011"].ToString();
		_ridingName012 = data["language"][nation]["_ridingName012"].ToString();
		_ridingName013 = data["language"][nation]["_ridingName013"].ToString();
		_ridingName014 = data["language"][nation]["_ridingName014"].ToString();
		_ridingName015 = data["language"][nation]["_ridingName015"].ToString();
		_ridingName016 = data["language"][nation]["_ridingName016"].ToString();
		_ridingName017 = data["language"][nation]["_ridingName017"].ToString();
		_ridingName018 = data["language"][nation]["_ridingName018"].ToString();
		_ridingName019 = data["language"][nation]["_ridingName019"].ToString();
		_ridingName020 = data["language"][nation]["_ridingName020"].ToString();
		_ridingName021 = data["language"][nation]["_ridingName021"].ToString();
		_ridingName022 = data["language"][nation]["_ridingName022"].ToString();
		_ridingName023 = data["language"][nation]["_ridingName023"].ToString();
		_ridingName024 = data["language"][nation]["_ridingName024"].ToString();
		_ridingName025 = data["language"][nation]["_ridingName025"].ToString();
		_ridingName026 = data["language"][nation]["_ridingName026"].ToString();
		_ridingName027 = data["language"][nation]["_ridingName027"].ToString();
		_ridingName028 = data["language"][nation]["_ridingName028"].ToString();
		_ridingName029 = data["language"][nation]["_ridingName029"].ToString();
		_ridingName030 = data["language"][nation]["_ridingName030"].ToString();
		_ridingName031 = data["language"][nation]["_ridingName031"].ToString();
		_ridingName032 = data["language"][nation]["_ridingName032"].ToString();
		_ridingName033 = data["language"][nation]["_ridingName033"].ToString();
		_ridingName034 = data["language"][nation]["_ridingName034"].ToString();
		_ridingName035 = data["language"][nation]["_ridingName035"].ToString();
		_ridingName036 = data["language"][nation]["_ridingName036"].ToString();
		_ridingName037 = data["language"][nation]["_ridingName037"].ToString();
		_ridingName038 = data["language"][nation]["_ridingName038"].ToString();

		// Starts at 1 so that indices match item numbers. The "00#" format pads to three digits,
		// so i = 5 gives "005" and i = 38 gives "038", matching the field keys above. With
		// maxCount at 39 the last index is 38, and raising MaxItemCount needs a matching pair of
		// keys in the JSON for each new number.
		for(int i = 1; i < maxCount; i++){
			characterNames[i] = data["language"][nation]["_characterName"+i.ToString("00#")].ToString();
			ridingNames[i] = data["language"][nation]["_ridingName"+i.ToString("00#")].ToString();
		}
	}

	/// <summary>
	/// The index is the item number, 1 to maxCount - 1. Index 0 returns null, maxCount or more
	/// throws IndexOutOfRangeException, and calling this before Awake meets a null array.
	/// </summary>
	public string getCharacterName(int index){
		return characterNames [index];
	}

	/// <summary>
	/// Same index rules as getCharacterName, applied to ridingNames.
	/// </summary>
	public string getRidingName(int index){
		return ridingNames [index];
	}

}
