using System;
using Advertise;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves a spawned obstacle sideways each frame at a speed picked in Start from its GameObject name
/// and the elapsed run time, and on disable reports miners, spawns totems or spends a debuff guard
/// for the effect-carrying ones.
/// </summary>
public class Gold_object_move : MonoBehaviour
{
	public bool right;

	public float minimum;

	public float maximum;

	private bool isMiner;

	private bool isIndian;

	private char IndianEffect;

	private GameObject item_panel;

	private GameObject addforce;

	private bool indianTouch = true;

	private void Start()
	{
		string name = base.gameObject.name;
		this.item_panel = GameObject.Find("Item_panel");
		this.addforce = GameObject.Find("carrige_object(add force)");
		// The run timer label doubles as the difficulty clock; short.Parse throws if the label is
		// empty or not a number, and values above 32767 overflow.
		int num = (int)short.Parse(this.addforce.GetComponent<AddForce>().time.text);
		// Three bands: under 30, 30 to 49, and 50 or more; later bands widen the random speed
		// range so obstacles can move faster.
		if (num < 30)
		{
			string text = name;
			if (text != null)
			{
				if (text == "horse(Clone)")
				{
					// Random.Range with min greater than max still returns a value between the
					// two, so these give negative steps between -0.002 and -0.008.
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					return;
				}
				if (text == "macha(Clone)_Reverse")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					// isIndian marks objects whose disable may apply IndianEffect; the char
					// selects the effect ('r', 'b', 'g', 'z') passed to the totem.
					this.isIndian = true;
					this.IndianEffect = 'r';
					return;
				}
				if (text == "macha(Clone)_Blind")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					this.isIndian = true;
					this.IndianEffect = 'b';
					return;
				}
				if (text == "train(Clone)")
				{
					// Trains keep a fixed speed in every band, unlike the random ranges of the
					// others.
					this.minimum = -0.02f;
					this.maximum = -0.04f;
					return;
				}
				// Contains rather than equality, so any name holding "miner" matches, including
				// the numbered names that OnDisable splits on '_'.
				if (name.Contains("miner"))
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					// Shrinks miners to 90%; Vector2 drops z, so localScale.z becomes 0 here.
					base.gameObject.transform.localScale = new Vector2(base.gameObject.transform.localScale.x * 0.9f, base.gameObject.transform.localScale.y * 0.9f);
					this.isMiner = true;
					return;
				}
				if (name.Contains("rabbit"))
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					return;
				}
				if (text == "macha_Gold")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					this.isIndian = true;
					this.IndianEffect = 'g';
					return;
				}
				if (text == "macha_zzz")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.008f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.012f);
					this.isIndian = true;
					this.IndianEffect = 'z';
					return;
				}
				// A name matching none of these branches keeps the Inspector values of minimum and
				// maximum.
				if (text == "macha")
				{
					this.minimum = UnityEngine.Random.Range(-0.008f, -0.02f);
					this.maximum = UnityEngine.Random.Range(-0.012f, -0.02f);
					this.isIndian = true;
					return;
				}
			}
		}
		else if (num < 50)
		{
			string text = name;
			if (text != null)
			{
				if (text == "horse(Clone)")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					return;
				}
				if (text == "macha(Clone)_Reverse")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.01f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					this.isIndian = true;
					this.IndianEffect = 'r';
					return;
				}
				if (text == "macha(Clone)_Blind")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.01f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					this.isIndian = true;
					this.IndianEffect = 'b';
					return;
				}
				if (text == "train(Clone)")
				{
					this.minimum = -0.02f;
					this.maximum = -0.04f;
					return;
				}
				if (name.Contains("miner"))
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					base.gameObject.transform.localScale = new Vector2(base.gameObject.transform.localScale.x * 0.9f, base.gameObject.transform.localScale.y * 0.9f);
					this.isMiner = true;
					return;
				}
				if (name.Contains("rabbit"))
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					return;
				}
				if (text == "macha_Gold")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					this.isIndian = true;
					this.IndianEffect = 'g';
					return;
				}
				if (text == "macha_zzz")
				{
					this.minimum = UnityEngine.Random.Range(-0.002f, -0.012f);
					this.maximum = UnityEngine.Random.Range(-0.004f, -0.016f);
					this.isIndian = true;
					this.IndianEffect = 'z';
					return;
				}
				if (text == "macha")
				{
					this.minimum = UnityEngine.Random.Range(-0.008f, -0.02f);
					this.maximum = UnityEngine.Random.Range(-0.012f, -0.02f);
					this.isIndian = true;
					return;
				}
			}
		}
		else
		{
			string text = name;
			if (text == "horse(Clone)")
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				return;
			}
			if (text == "macha(Clone)_Reverse")
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				this.isIndian = true;
				this.IndianEffect = 'r';
				return;
			}
			if (text == "macha(Clone)_Blind")
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				this.isIndian = true;
				this.IndianEffect = 'b';
				return;
			}
			if (text == "train(Clone)")
			{
				this.minimum = -0.02f;
				this.maximum = -0.04f;
				return;
			}
			if (name.Contains("miner"))
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				base.gameObject.transform.localScale = new Vector2(base.gameObject.transform.localScale.x * 0.9f, base.gameObject.transform.localScale.y * 0.9f);
				this.isMiner = true;
				return;
			}
			if (name.Contains("rabbit"))
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				return;
			}
			if (text == "macha_Gold")
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				this.isIndian = true;
				this.IndianEffect = 'g';
				return;
			}
			if (text == "macha_zzz")
			{
				this.minimum = UnityEngine.Random.Range(-0.002f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.004f, -0.024f);
				this.isIndian = true;
				this.IndianEffect = 'z';
				return;
			}
			if (text == "macha")
			{
				this.minimum = UnityEngine.Random.Range(-0.008f, -0.016f);
				this.maximum = UnityEngine.Random.Range(-0.012f, -0.024f);
				this.isIndian = true;
				return;
			}
		}
	}

	/// <summary>
	/// Called when the player touches this object; only then does OnDisable apply the totem or
	/// shield logic for effect objects.
	/// </summary>
	public void IndianTouch()
	{
		this.indianTouch = false;
	}

	private void OnDisable()
	{
		// real_start is checked so that disables during scene teardown or before the run begins
		// trigger no game effects.
		if (TempstaticMemory.real_start)
		{
			if (this.isMiner)
			{
				// Miner names must hold an integer after the first '_', e.g. "miner_3" sends 3; a
				// name without one throws here.
				int num = Convert.ToInt32(base.gameObject.name.Split(new char[]
				{
					'_'
				})[1]);
				ObjectBridge.getInstance("miner").sendGoldObj(num);
			}
			else if (this.isIndian)
			{
				// The plain "macha" always sends effect 's' with false whether touched or not.
				if (base.gameObject.name.Equals("macha"))
				{
					ObjectBridge.getInstance("indian").IndianEffect('s', false);
				}
				else if (!this.indianTouch)
				{
					// The gold effect 'g' always spawns a totem; other effects spawn one only when
					// no debuff guard is left.
					if (PlayerPrefs.GetInt("dbuff_gd_count", 0) == 0 || this.IndianEffect == 'g')
					{
						GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Totem")) as GameObject;
						gameObject.transform.parent = base.transform.parent.FindChild("Totem_Object");
						if (this.right)
						{
							gameObject.GetComponent<TotemControl>().SetTotem(this.IndianEffect, 'r');
						}
						else
						{
							gameObject.GetComponent<TotemControl>().SetTotem(this.IndianEffect, 'l');
						}
					}
					else if (PlayerPrefs.GetInt("dbuff_gd_count", 0) != 0)
					{
						// Spends one debuff guard instead of the effect and refreshes the counter
						// labels; for 'g' and 'z' nothing else is shown.
						PlayerPrefs.SetInt("dbuff_gd_count", PlayerPrefs.GetInt("dbuff_gd_count", 0) - 1);
						this.item_panel.GetComponent<Item_Manager>().Setting_Item_Count_in_game();
						if (this.IndianEffect == 'r')
						{
							GameObject gameObject2 = GameObject.Find("Buff_Effect_panel");
							gameObject2.transform.FindChild("reverse_shield").gameObject.SetActive(true);
						}
						else if (this.IndianEffect == 'b')
						{
							GameObject gameObject3 = GameObject.Find("Buff_Effect_panel");
							gameObject3.transform.FindChild("blind_shield").gameObject.SetActive(true);
						}
					}
				}
			}
		}
		// The object is destroyed on every disable, so being deactivated off-screen ends its life.
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Update()
	{
		if (TempstaticMemory.stop)
		{
			if (this.right)
			{
				// Time.time is far above 1 after the first second, and Lerp clamps t, so the step
				// is effectively always maximum per frame, with no deltaTime scaling.
				base.gameObject.transform.position += new Vector3(Mathf.Lerp(this.minimum, this.maximum, Time.time), 0f, 0f);
			}
			else
			{
				base.gameObject.transform.position -= new Vector3(Mathf.Lerp(this.minimum, this.maximum, Time.time), 0f, 0f);
			}
		}
		if (this.isMiner)
		{
			float x = base.transform.localPosition.x;
			if (this.right)
			{
				// Objects moving right step by a negative amount, so they travel left and are
				// removed past -370; the others leave past 360.
				if (x < -370f)
				{
					base.gameObject.SetActive(false);
				}
			}
			else if (x > 360f)
			{
				base.gameObject.SetActive(false);
			}
		}
		else if (this.isIndian)
		{
			float x = base.transform.localPosition.x;
			if (this.right)
			{
				if (x < -370f)
				{
					base.gameObject.SetActive(false);
				}
			}
			else if (x > 360f)
			{
				base.gameObject.SetActive(false);
			}
		}
	}
}
