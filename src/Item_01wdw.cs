/*
 * A clickable sprite whose finished animation sets Game_01.openWindow, which Item_01Cpt reads to
 * choose between win and fail.
 */
using UnityEngine;

public class Item_01wdw : AnimaSprite
{
	public override void OnAnimaFinish()
	{
		base.OnAnimaFinish();
		this.boxC.enabled = false;
		Game_01.instance.openWindow = true;
	}

	private void OnClick()
	{
		Debug.Log("点击窗户");
		this.start = true;
		this.boxC.enabled = false;
	}
}
