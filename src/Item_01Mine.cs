/*
 * When its animation finishes, tells GameManager the game is won.
 */
using UnityEngine;

public class Item_01Mine : AnimaSprite
{
	public override void OnAnimaFinish()
	{
		base.OnAnimaFinish();
		GameManager.instance.GameWin();
	}
}
