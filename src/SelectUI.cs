/*
 * Level-select screen. Show slides the menu in and rebuilds one button per level. A tap on an
 * unlocked day selects it, and a second tap on the same day enters it. Buttons carry their level
 * in their name, so the "Day" + number naming and the parse in OneLevelClick must stay in step.
 */
using System;
using UnityEngine;

public class SelectUI : MonoBehaviour
{
	public static SelectUI instance;

	public TweenPosition menuObjTp;

	public Transform dayGrid;

	public GameObject dayPrefab;

	public UISprite levelBanner;

	private int nowMaxLevel;

	private int clickLevel = -1;

	private GameObject backBtn;

	private bool isInit;

	private void Awake()
	{
		SelectUI.instance = this;
	}

	private void Start()
	{
		this.Init();
	}

	private void Init()
	{
		if (this.isInit)
		{
			return;
		}
		// Init runs from both Start and Show, and isInit keeps the back button from being looked
		// up and wired twice.
		this.backBtn = base.transform.Find("BackBtn").gameObject;
		UIEventListener.Get(this.backBtn).onClick = new UIEventListener.VoidDelegate(this.BackBtnClick);
		this.isInit = true;
	}

	public void Show()
	{
		this.Init();
		base.gameObject.SetActive(true);
		this.menuObjTp.ResetToBeginning();
		this.menuObjTp.PlayForward();
		// The grid is built anew, so no day stays selected from an earlier visit.
		this.clickLevel = -1;
		this.UpdateLevelGrid();
	}

	public void Hide()
	{
		// The coroutine is started by name, so the method must keep the name HideMine.
		base.StartCoroutine("HideMine");
	}

	private System.Collections.IEnumerator HideMine()
	{
		yield return new WaitForSeconds(0.2f);
		base.gameObject.SetActive(false);
		GameTools.instance.CleanChildren(this.dayGrid);
		yield break;
	}

	public void UpdateLevelGrid()
	{
		this.nowMaxLevel = GameManager.instance.maxLevel;
		GameTools.instance.CleanChildren(this.dayGrid);
		// Levels run from 1 through AllLevelNum. With maxLevel 3, days 1 and 2 get the _01
		// background, day 3 also shows its new marker, and day 4 onward get _02.
		for (int i = 1; i <= GameManager.AllLevelNum; i++)
		{
			GameObject dayBtn = UnityEngine.Object.Instantiate<GameObject>(this.dayPrefab, Vector3.zero, Quaternion.identity, this.dayGrid);
			dayBtn.name = "Day" + i;
			dayBtn.transform.parent = this.dayGrid;
			UISprite bg = dayBtn.transform.Find("bg").GetComponent<UISprite>();
			UILabel dayLabel = dayBtn.transform.Find("DayLabel").GetComponent<UILabel>();
			// Pads to two digits, so 7 shows as 07 and 12 stays 12.
			if (i < 10)
			{
				dayLabel.text = "0" + i.ToString();
			}
			else
			{
				dayLabel.text = i.ToString();
			}
			if (i == this.nowMaxLevel)
			{
				dayBtn.transform.Find("new").gameObject.SetActive(true);
				bg.spriteName = "ui_xuanguan_guan_01";
			}
			else if (i < this.nowMaxLevel)
			{
				bg.spriteName = "ui_xuanguan_guan_01";
			}
			else
			{
				bg.spriteName = "ui_xuanguan_guan_02";
			}
			UIEventListener.Get(dayBtn).onClick = new UIEventListener.VoidDelegate(this.OneLevelClick);
			dayBtn.SetActive(true);
		}
		this.dayGrid.GetComponent<UIGrid>().Reposition();
	}

	private void OneLevelClick(GameObject btn)
	{
		// maxLevel is read again here, so a level unlocked since the grid was built can be tapped.
		this.nowMaxLevel = GameManager.instance.maxLevel;
		int level = int.Parse(btn.name.Replace("Day", string.Empty));
		if (level > this.nowMaxLevel)
		{
			return;
		}
		// clickLevel is -1 after each Show, so the first tap has no earlier highlight to clear.
		if (this.clickLevel > 0)
		{
			this.dayGrid.Find("Day" + this.clickLevel + "/clicking").gameObject.SetActive(false);
		}
		btn.transform.Find("clicking").gameObject.SetActive(true);
		if (level < 10)
		{
			this.levelBanner.spriteName = "ui_xuanguan_biaoti_0" + level;
		}
		else
		{
			this.levelBanner.spriteName = "ui_xuanguan_biaoti_" + level;
		}
		// Tapping 5 and then 5 again stores 5 on the first tap and matches here on the second. If
		// GoToPlayScene returns false, the screen stays open with 5 still selected.
		if (this.clickLevel == level)
		{
			GameManager.instance.SetNowLevel(this.clickLevel);
			Debug.Log("进入关卡" + this.clickLevel);
			if (!GameManager.instance.GoToPlayScene(this.clickLevel))
			{
				return;
			}
			SoundManager.instance.TempSetMusic(false, false);
			this.Hide();
		}
		this.clickLevel = level;
	}

	private void BackBtnClick(GameObject btn)
	{
		this.Hide();
		SoundManager.instance.TempSetMusic(true, false);
		StartUI.instance.Show();
	}
}
