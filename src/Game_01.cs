/*
 * Scene singleton holding the openWindow flag. ToWin plays mine's animation and ToFailOne plays
 * boss's.
 */
using UnityEngine;

public class Game_01 : MonoBehaviour
{
	public static Game_01 instance;

	public AnimaSprite boss;

	public AnimaSprite mine;

	public bool openWindow;

	private void Awake()
	{
		Game_01.instance = this;
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ToWin()
	{
		this.mine.PlayAnim();
	}

	public void ToFailOne()
	{
		this.boss.PlayAnim();
	}

	private void OnDestroy()
	{
		// Another Game_01 may already have replaced instance in its Awake, so only this object's
		// own reference is cleared.
		if (Game_01.instance == this)
		{
			Game_01.instance = null;
		}
	}
}
