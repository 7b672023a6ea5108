/*
 * Moves a spawned lane object sideways each frame and decides, when the object is disabled, what
 * gameplay effect it leaves behind. Start picks speed bounds from the object's name and from the
 * elapsed-time label read off AddForce, and flags miners and Indian-type objects. Update shifts
 * the object while TempstaticMemory.stop is true and deactivates flagged objects once they pass
 * the screen edge. OnDisable then reports miners to ObjectBridge, applies or blocks the Indian
 * effect, and destroys the object. For every Indian object except plain "macha", IndianTouch must
 * be called before the disable for any effect to fire.
 */
using System;
using UnityEngine;

public class Gold_object_move : MonoBehaviour
{
	/// <summary>
	/// When true the object travels toward negative x and is culled below -370; otherwise it
	/// travels toward positive x and is culled above 360. The flag also picks the side a totem is
	/// placed on.
	/// </summary>
	public bool right;

	/// <summary>
	/// Per-frame x step at the start of play. Both bounds are negative, and the sign handling in
	/// Update combined with right decides the direction of travel.
	/// </summary>
	public float minimum;

	public float maximum;

	private bool isMiner;

	private bool isIndian;

	/// <summary>
	/// Effect code set in Start: 'r', 'b', 'g' or 'z'. It stays '\0' for plain "macha". OnDisable
	/// passes it to TotemControl.SetTotem and uses it to choose which shield to show.
	/// </summary>
	private char IndianEffect;

	private GameObject item_panel;

	private GameObject addforce;

	/// <summary>
	/// Starts true and only IndianTouch clears it. OnDisable applies the non-"macha" Indian effects
	/// only once it has been cleared.
	/// </summary>
	private bool indianTouch = true;

	private void Start()
	{
		item_panel = GameObject.Find("Item_panel");
		addforce = GameObject.Find("carrige_object(add force)");
		// Elapsed time comes from the text of AddForce's label, and short.Parse throws if that
		// text is not a whole number. It selects one of three speed tiers: under 30, 30 to 49, and
		// 50 or more, with mostly wider random ranges in the later tiers.
		int time = short.Parse(addforce.GetComponent<AddForce>().time.text);
		if (time < 30)
		{
			if (name != null)
			{
				// Exact names are tested first. A name containing "miner" or "rabbit" is then
				// caught by the Contains checks before the "macha_Gold", "macha_zzz" and "macha"
				// comparisons, so the order of these tests matters.
				if (name == "horse(Clone)")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					return;
				}
				if (name == "macha(Clone)_Reverse")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					isIndian = true;
					IndianEffect = 'r';
					return;
				}
				if (name == "macha(Clone)_Blind")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					isIndian = true;
					IndianEffect = 'b';
					return;
				}
				if (name == "train(Clone)")
				{
					// Trains use the same fixed bounds in every tier.
					minimum = -0.02f;
					maximum = -0.04f;
					return;
				}
				if (name.Contains("miner"))
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					// Miners are shrunk to 90% and flagged, so that Update culls them and
					// OnDisable reports their lane.
					gameObject.transform.localScale = new Vector2(gameObject.transform.localScale.x * 0.9f, gameObject.transform.localScale.y * 0.9f);
					isMiner = true;
					return;
				}
				if (name.Contains("rabbit"))
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					return;
				}
				if (name == "macha_Gold")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					isIndian = true;
					IndianEffect = 'g';
					return;
				}
				if (name == "macha_zzz")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					isIndian = true;
					IndianEffect = 'z';
					return;
				}
				// Plain "macha" gets faster bounds and no effect code. In OnDisable it sends the
				// 's' effect instead of placing a totem or shield.
				if (name == "macha")
				{
					minimum = UnityEngine.Random.Range(-0.008f, -0.02f);
					maximum = UnityEngine.Random.Range(-0.012f, -0.02f);
					isIndian = true;
					return;
				}
			}
		}
		else if (time < 50)
		{
			if (name != null)
			{
				if (name == "horse(Clone)")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					return;
				}
				if (name == "macha(Clone)_Reverse")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.01f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					isIndian = true;
					IndianEffect = 'r';
					return;
				}
				if (name == "macha(Clone)_Blind")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.01f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					isIndian = true;
					IndianEffect = 'b';
					return;
				}
				if (name == "train(Clone)")
				{
					minimum = -0.02f;
					maximum = -0.04f;
					return;
				}
				if (name.Contains("miner"))
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					gameObject.transform.localScale = new Vector2(gameObject.transform.localScale.x * 0.9f, gameObject.transform.localScale.y * 0.9f);
					isMiner = true;
					return;
				}
				if (name.Contains("rabbit"))
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					return;
				}
				if (name == "macha_Gold")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					isIndian = true;
					IndianEffect = 'g';
					return;
				}
				if (name == "macha_zzz")
				{
					minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					isIndian = true;
					IndianEffect = 'z';
					return;
				}
				if (name == "macha")
				{
					minimum = UnityEngine.Random.Range(-0.008f, -0.02f);
					maximum = UnityEngine.Random.Range(-0.012f, -0.02f);
					isIndian = true;
					return;
				}
			}
		}
		else
		{
			if (name == "horse(Clone)")
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				return;
			}
			if (name == "macha(Clone)_Reverse")
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				isIndian = true;
				IndianEffect = 'r';
				return;
			}
			if (name == "macha(Clone)_Blind")
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				isIndian = true;
				IndianEffect = 'b';
				return;
			}
			if (name == "train(Clone)")
			{
				minimum = -0.02f;
				maximum = -0.04f;
				return;
			}
			if (name.Contains("miner"))
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				gameObject.transform.localScale = new Vector2(gameObject.transform.localScale.x * 0.9f, gameObject.transform.localScale.y * 0.9f);
				isMiner = true;
				return;
			}
			if (name.Contains("rabbit"))
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				return;
			}
			if (name == "macha_Gold")
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				isIndian = true;
				IndianEffect = 'g';
				return;
			}
			if (name == "macha_zzz")
			{
				minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				isIndian = true;
				IndianEffect = 'z';
				return;
			}
			if (name == "macha")
			{
				minimum = UnityEngine.Random.Range(-0.008f, -0.016f);
				maximum = UnityEngine.Random.Range(-0.012f, -0.024f);
				isIndian = true;
				return;
			}
		}
	}

	public void IndianTouch()
	{
		// Only arms the deferred effect; nothing happens until the object is disabled.
		indianTouch = false;
	}

	private void OnDisable()
	{
		// With real_start false, the object is simply destroyed, with no report and no effect.
		if (TempstaticMemory.real_start)
		{
			if (isMiner)
			{
				// The lane is the number after the first underscore, e.g. "miner_2" gives 2. A
				// name with no underscore throws IndexOutOfRangeException, and a non-numeric part
				// throws FormatException.
				int lane = Convert.ToInt32(gameObject.name.Split('_')[1]);
				ObjectBridge.getInstance("miner").sendGoldObj(lane);
			}
			else if (isIndian)
			{
				if (gameObject.name.Equals("macha"))
				{
					ObjectBridge.getInstance("indian").IndianEffect('s', false);
				}
				else if (!indianTouch)
				{
					// A totem spawns when no dbuff_gd_count items are left, and always for 'g';
					// otherwise one item is used up instead. Example: a count of 2 with 'r' sets
					// the count to 1, refreshes Item_Manager and shows reverse_shield. A count of
					// 0 with 'r' spawns a totem on the right or left side.
					if (PlayerPrefs.GetInt("dbuff_gd_count", 0) == 0 || IndianEffect == 'g')
					{
						GameObject totem = Instantiate(Resources.Load("Prefab/Totem")) as GameObject;
						totem.transform.parent = transform.parent.FindChild("Totem_Object");
						if (right)
						{
							totem.GetComponent<TotemControl>().SetTotem(IndianEffect, 'r');
						}
						else
						{
							totem.GetComponent<TotemControl>().SetTotem(IndianEffect, 'l');
						}
					}
					else if (PlayerPrefs.GetInt("dbuff_gd_count", 0) != 0)
					{
						PlayerPrefs.SetInt("dbuff_gd_count", PlayerPrefs.GetInt("dbuff_gd_count", 0) - 1);
						item_panel.GetComponent<Item_Manager>().Setting_Item_Count_in_game();
						if (IndianEffect == 'r')
						{
							GameObject.Find("Buff_Effect_panel").transform.FindChild("reverse_shield").gameObject.SetActive(true);
						}
						else if (IndianEffect == 'b')
						{
							GameObject.Find("Buff_Effect_panel").transform.FindChild("blind_shield").gameObject.SetActive(true);
						}
					}
				}
			}
		}
		// Every disable ends in destruction, so Update's SetActive(false) removes the object for
		// good.
		Destroy(gameObject);
	}

	private void Update()
	{
		if (TempstaticMemory.stop)
		{
			if (right)
			{
				// Lerp clamps t to the range 0..1, so the step moves from minimum to maximum
				// during the first second of Time.time and then stays at maximum. Example: minimum
				// -0.005, maximum -0.01 and Time.time 0.5 give -0.0075 per frame. The step is
				// applied per frame and is not scaled by deltaTime. Adding the negative step moves
				// right-flagged objects toward negative x.
				gameObject.transform.position += new Vector3(Mathf.Lerp(minimum, maximum, Time.time), 0f, 0f);
			}
			else
			{
				// Subtracting the negative step moves the object toward positive x.
				gameObject.transform.position -= new Vector3(Mathf.Lerp(minimum, maximum, Time.time), 0f, 0f);
			}
		}
		// Only miners and Indian-type objects are culled here; this method never deactivates any
		// other object.
		if (isMiner)
		{
			float x = transform.localPosition.x;
			if (right)
			{
				if (x < -370f)
				{
					gameObject.SetActive(false);
				}
			}
			else if (x > 360f)
			{
				gameObject.SetActive(false);
			}
		}
		else if (isIndian)
		{
			float x = transform.localPosition.x;
			if (right)
			{
				if (x < -370f)
				{
					gameObject.SetActive(false);
				}
			}
			else if (x > 360f)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
