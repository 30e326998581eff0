using System;
using UnityEngine;

public class DestoryTools : MonoBehaviour
{
	public TweenAlpha closetween;

	public float time = 2f;

	private float timer;

	private bool isClosing;

	private void Start()
	{
		this.closetween.AddOnFinished(this.DestroyThis);
	}

	private void Update()
	{
		this.timer += Time.deltaTime;
		// After time seconds the fade plays once. isClosing keeps it from restarting on every
		// later frame.
		if (!this.isClosing && this.timer > this.time)
		{
			this.closetween.PlayForward();
			this.isClosing = true;
		}
	}

	public void DestroyThis()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
