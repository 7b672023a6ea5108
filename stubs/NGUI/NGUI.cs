// Stand-in for the NGUI interface kit: the widgets, buttons and tweens the game's scripts touch.
// Not the kit: nothing is drawn. A tap reaches these components as NGUI delivers it, by the
// messages OnPress(true), OnPress(false), OnClick sent to the object.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth;
	public int width = 100;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public void SetDimensions(int w, int h) { width = w; }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UIAtlas : MonoBehaviour
{
	/// <summary>Each sprite's size in pixels; the host fills it.</summary>
	public Dictionary<string, Vector2> sprites = new Dictionary<string, Vector2>();
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public UIAtlas atlas;

	/// <summary>
	/// Draws the sprite unscaled: each axis of localScale goes back to 1, keeping its sign; takes the
	/// sprite's own size when the atlas knows it.
	/// </summary>
	public void MakePixelPerfect()
	{
		Vector3 s = transform.localScale;
		transform.localScale = new Vector3(s.x < 0f ? -1f : 1f, s.y < 0f ? -1f : 1f, s.z < 0f ? -1f : 1f);
		if (atlas != null && atlas.sprites.TryGetValue(spriteName, out Vector2 size)) SetDimensions((int)size.x, (int)size.y);
	}
}

public class UIPanel : MonoBehaviour { }

public class UIButton : MonoBehaviour
{
	public GameObject tweenTarget;
}

public class UIToggle : MonoBehaviour
{
	public bool value;

	/// <summary>A tap flips the toggle, as NGUI does, before listeners read it.</summary>
	void OnClick()
	{
		if (enabled) value = !value;
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class UIPlaySound : MonoBehaviour
{
	public AudioClip audioClip;
	public float volume = 1f;
}

public class UICenterOnChild : MonoBehaviour
{
	public GameObject centeredObject { get; private set; }
	public void CenterOn(Transform target) { centeredObject = target.gameObject; }
}

/// <summary>Plays its frames once after it is enabled, then stops.</summary>
public class UISpriteAnimation : MonoBehaviour
{
	const int framesPerSecond = 30;
	/// <summary>The frames are the atlas sprites whose names start with this.</summary>
	const string namePrefix = "";
	float played;

	public bool isPlaying { get; private set; }

	void OnEnable() { isPlaying = true; played = 0f; }

	void Update()
	{
		if (!isPlaying) return;
		played += Time.deltaTime;
		UISprite sprite = GetComponent<UISprite>();
		int frames = 0;
		if (sprite != null && sprite.atlas != null)
			foreach (string spriteName in sprite.atlas.sprites.Keys) if (spriteName.StartsWith(namePrefix)) frames++;
		if (played >= System.Math.Max(frames, 1) / (float)framesPerSecond) isPlaying = false;
	}
}

/// <summary>Moves a widget's alpha to a value over a duration.</summary>
public class TweenAlpha : MonoBehaviour
{
	public float from, to, duration;
	float elapsed;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>();
		if (tween == null) tween = go.AddComponent<TweenAlpha>();
		UIWidget widget = go.GetComponent<UIWidget>();
		tween.from = widget != null ? widget.alpha : 1f;
		tween.to = alpha;
		tween.duration = duration;
		tween.elapsed = 0f;
		tween.enabled = true;
		if (duration <= 0f) tween.Apply(1f);
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		Apply(duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration));
	}

	void Apply(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.alpha = Mathf.Lerp(from, to, factor);
		if (factor >= 1f) enabled = false;
	}
}
