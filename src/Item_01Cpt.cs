/*
 * A clickable sprite: a click sets start and turns off boxC. When its animation ends, it calls
 * Game_01.ToWin if openWindow was set, and ToFailOne otherwise.
 */
using UnityEngine;

public class Item_01Cpt : AnimaSprite
{
	public override void ToUpdate()
	{
		base.ToUpdate();
	}

	public override void OnAnimaFinish()
	{
		base.OnAnimaFinish();
		Debug.Log("HHHHHHHHHHHHHHHHHHHHHHH");
		this.boxC.enabled = false;
		if (Game_01.instance.openWindow)
		{
			Game_01.instance.ToWin();
		}
		else
		{
			Game_01.instance.ToFailOne();
		}
	}

	private void OnClick()
	{
		Debug.Log("点击电脑");
		this.start = true;
		this.boxC.enabled = false;
	}
}
