/*
 * Plays a one-shot sprite effect, deactivates it when the animation stops, and destroys it on
 * disable. An object named "BatChange" instead resets its sprite, hides its parent after 0.11
 * seconds, and survives being disabled.
 */
using System.Collections;
using UnityEngine;

public class Smoke_on : MonoBehaviour
{
	private UISpriteAnimation anim;

	private bool onetime = true;

	private void OnEnable()
	{
		if (gameObject.name.Equals("BatChange"))
		{
			// Clearing onetime stops Update from deactivating BatChange, and the && short-circuit
			// means anim is never read for it.
			onetime = false;
			gameObject.GetComponent<UISprite>().spriteName = "Comp 1_00001";
			StartCoroutine("stopBat");
		}
	}

	private void Start()
	{
		if (gameObject.name.Contains("small_smoke2"))
		{
			anim = transform.FindChild("s_smoke01").GetComponent<UISpriteAnimation>();
			return;
		}
		if (gameObject.name.Equals("waterEffect"))
		{
			anim = transform.FindChild("water01").GetComponent<UISpriteAnimation>();
			return;
		}
		anim = GetComponent<UISpriteAnimation>();
	}

	private IEnumerator stopBat()
	{
		yield return new WaitForSeconds(0.11f);
		gameObject.GetComponent<UISprite>().spriteName = "Comp 1_00001";
		gameObject.transform.parent.gameObject.SetActive(false);
	}

	private void Update()
	{
		if (onetime && !anim.isPlaying)
		{
			// Deactivating triggers OnDisable, which destroys this object.
			gameObject.SetActive(false);
			onetime = false;
		}
	}

	private void OnDisable()
	{
		if (!gameObject.name.Equals("BatChange"))
		{
			Destroy(gameObject);
		}
	}
}
