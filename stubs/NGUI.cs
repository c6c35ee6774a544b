// Stand-in for the NGUI UI kit (not NGUI): widgets keep their colour, text, sprite and fill; tweens
// play from -> to over their duration after their delay, in unscaled time. NGUI's click is the
// host's OnClick message.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName;
	float fill = 1;

	/// <summary>A fill fraction, kept within 0..1.</summary>
	public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public static class RealTime
{
	/// <summary>Seconds since the start, whatever the time scale.</summary>
	public static float time { get { return Time.unscaledTime; } }
}

public abstract class UITweener : MonoBehaviour
{
	public float delay, duration = 1;
	float factor, begin, startTime, direction = 1;
	bool begun;

	public void Play() { Play(true); }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	void Play(bool forward)
	{
		direction = forward ? 1 : -1;
		begun = false;
		enabled = true;
	}

	void Update()
	{
		if (!begun) { begun = true; begin = factor; startTime = RealTime.time + delay; }
		if (RealTime.time < startTime) return;
		factor = Mathf.Clamp01(begin + direction * (RealTime.time - startTime) / System.Math.Max(duration, 1e-5f));
		Sample(factor);
		if (factor == (direction > 0 ? 1 : 0)) enabled = false;
	}

	protected abstract void Sample(float f);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Sample(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;

	protected override void Sample(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w) w.alpha = Mathf.Lerp(from, to, f);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}
