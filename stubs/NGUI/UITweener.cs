// Stand-in for NGUI's tweens: UITweener with TweenPosition, TweenScale and TweenAlpha. Each
// animates in Update and calls its finished callbacks when it reaches its end.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    private float factor;

    private int direction = 1;

    /// <summary>
    /// A tween here moves only after PlayForward or PlayReverse. In NGUI an enabled tween plays by
    /// itself and disables itself when it finishes, which this stub does not do.
    /// </summary>
    private bool playing;

    private readonly List<Action> onFinished = new List<Action>();

    public void AddOnFinished(Action callback)
    {
        onFinished.Add(callback);
    }

    /// <summary>
    /// Goes back to the start of the current direction and shows it.
    /// </summary>
    public void ResetToBeginning()
    {
        factor = direction < 0 ? 1f : 0f;
        Sample(factor);
    }

    public void PlayForward()
    {
        direction = 1;
        playing = true;
        enabled = true;
    }

    public void PlayReverse()
    {
        direction = -1;
        playing = true;
        enabled = true;
    }

    private void Update()
    {
        if (!playing) { return; }
        factor = duration > 0f ? Math.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f) : (direction > 0 ? 1f : 0f);
        Sample(factor);
        if (factor == (direction > 0 ? 1f : 0f))
        {
            playing = false;
            foreach (Action callback in onFinished.ToArray()) { callback(); }
        }
    }

    protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
    public Vector3 from;

    public Vector3 to;

    protected override void Sample(float f)
    {
        transform.localPosition = Vector3.Lerp(from, to, f);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;

    public Vector3 to = Vector3.one;

    protected override void Sample(float f)
    {
        transform.localScale = Vector3.Lerp(from, to, f);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;

    public float to = 1f;

    protected override void Sample(float f)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) { widget.alpha = from + (to - from) * f; }
    }
}
