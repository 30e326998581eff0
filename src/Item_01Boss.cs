/*
 * When its animation finishes, tells GameManager the game is failed.
 */
using UnityEngine;

public class Item_01Boss : AnimaSprite
{
	public override void OnAnimaFinish()
	{
		base.OnAnimaFinish();
		GameManager.instance.GameFail();
	}
}
