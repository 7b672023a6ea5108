using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Hides a one-shot effect once its sprite animation ends and destroys it, except BatChange, which
/// is reused and hides its parent after 0.11 seconds.
/// </summary>
public class Smoke_on : MonoBehaviour
{
	private UISpriteAnimation anim;

	private bool onetime = true;

	private void OnEnable()
	{
		if (base.gameObject.name.Equals("BatChange"))
		{
			// BatChange skips the Update check, so its hiding relies only on stopBat.
			this.onetime = false;
			base.gameObject.GetComponent<UISprite>().spriteName = "Comp 1_00001";
			base.StartCoroutine("stopBat");
		}
	}

	private void Start()
	{
		if (base.gameObject.name.Contains("small_smoke2"))
		{
			this.anim = base.transform.FindChild("s_smoke01").GetComponent<UISpriteAnimation>();
			return;
		}
		if (base.gameObject.name.Equals("waterEffect"))
		{
			this.anim = base.transform.FindChild("water01").GetComponent<UISpriteAnimation>();
			return;
		}
		// Any other object must carry UISpriteAnimation itself, or Update throws on a null anim.
		this.anim = base.GetComponent<UISpriteAnimation>();
	}

	private IEnumerator stopBat()
	{
		yield return new WaitForSeconds(0.11f);
		this.gameObject.GetComponent<UISprite>().spriteName = "Comp 1_00001";
		this.gameObject.transform.parent.gameObject.SetActive(false);
		yield break;
	}

	private void Update()
	{
		if (this.onetime && !this.anim.isPlaying)
		{
			base.gameObject.SetActive(false);
			this.onetime = false;
		}
	}

	private void OnDisable()
	{
		if (!base.gameObject.name.Equals("BatChange"))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
