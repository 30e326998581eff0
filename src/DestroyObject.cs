/*
 * Destroys its GameObject time seconds after Start; a negative time keeps it.
 */
using System;
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
	public float time = 1f;

	private void Start()
	{
		if (this.time >= 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject, this.time);
		}
	}
}
