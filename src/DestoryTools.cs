using System;
using UnityEngine;

public class DestoryTools : MonoBehaviour
{
	public TweenAlpha closetween;

	public float time = 2f;

	private float timer;

	private bool istrue;

	private void Start()
	{
		this.closetween.AddOnFinished(this.DestroyThis);
	}

	private void Update()
	{
		this.timer += Time.deltaTime;
		// After time seconds the fade plays once. istrue keeps it from restarting on every later
		// frame.
		if (!this.istrue && this.timer > this.time)
		{
			this.closetween.PlayForward();
			this.istrue = true;
		}
	}

	public void DestroyThis()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
