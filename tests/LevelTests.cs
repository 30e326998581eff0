/*
 * Plays day one through the shared scene helpers and checks the panels, ads, paging and progress
 * that the game shows for each tap. Each fact starts on a fresh PlayerPrefs file, enters day one,
 * and then reads sprite names, label texts, visibility, transform positions and captured console
 * output. Load restarts the game on the same file, so saved state can be checked across a restart.
 * Tests that need a state with no button path call GameManager or GameControl methods directly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void PauseMenuClosesSetsSoundRestartsAndLeaves()
	{
		EnterDay(1);
		// The pause menu is opened from the in-level tool bar; later the same panel's setBtn opens
		// the music panel with a "back" sprite rather than the start screen's "closeBtn".
		Do("click GameUICtrl/Tool/menuBtn", "wait 0.5");
		Assert.True(Shown("SetUI/PauseSetting/CloseBtn"));
		Do("click SetUI/PauseSetting/CloseBtn", "wait 0.5");
		Assert.False(Shown("SetUI"));

		Do("click GameUICtrl/Tool/menuBtn", "click SetUI/PauseSetting/setBtn", "wait 0.5");
		Assert.True(Shown("SetUI/MusicSetting"));
		Assert.Equal("back", Sprite("SetUI/MusicSetting/BackBtn"));
		Do("click SetUI/MusicSetting/BackBtn", "wait 0.5");
		Assert.True(Shown("SetUI/PauseSetting"));

		// The window is tapped first, so its wdw_01 sprite after twoBtn shows that the restart put
		// the level back to its opening state.
		Do("click " + Level + "Scene0/window", "click SetUI/PauseSetting/twoBtn", "wait 0.5");
		Assert.False(Shown("SetUI"));
		Assert.Equal("wdw_01", Sprite(Level + "Scene0/window"));
		Assert.Equal(3, Go("GameUICtrl").transform.childCount);

		Do("click GameUICtrl/Tool/menuBtn", "click SetUI/PauseSetting/ADBtn");
		Assert.True(Shown("HintUI/HintUI/hintbg"));
		// The hint panel opened from the pause menu has to be closed before the pause menu's
		// thrBtn can take the tap that leaves for level select.
		Do("click HintUI/HintUI/closebg", "click SetUI/PauseSetting/thrBtn", "wait 0.5");
		Assert.True(Shown("SelectUI"));
		Assert.False(Shown("GameUICtrl"));
	}

	[Fact]
	public void AHintOpensAfterItsRewardVideoAndStaysOpen()
	{
		EnterDay(1);
		Do("click GameUICtrl/Tool/helpBtn", "wait 0.5");
		const string grid = "HintUI/HintUI/hintbg/hintGrid/";
		Assert.True(Shown(grid + "hintBtn2/adLabel"));
		Assert.False(Shown(grid + "hintBtn1/hintLabel"));
		Assert.False(Shown(grid + "hintBtn3"));
		Assert.True(Shown("HintUI/zhaoni"));

		// The reward-video log line is the only sign that the ad ran, so the click is wrapped in
		// Log.
		Assert.Contains("[ad] reward video played", Log(() => Do("click " + grid + "hintBtn1")));
		Assert.Equal("先打开窗户", Text(grid + "hintBtn1/hintLabel"));
		Assert.Equal("btnBg02", Sprite(grid + "hintBtn1"));
		Assert.False(Shown(grid + "hintBtn1/adLabel"));
		Do("click HintUI/HintUI/closebg");
		Assert.False(Shown("HintUI"));

		// Load keeps the same PlayerPrefs file, so the unlocked hint must come back from saved
		// state with no second video.
		Load();
		EnterDay(1);
		Do("click GameUICtrl/Tool/helpBtn");
		Assert.True(Shown(grid + "hintBtn1/hintLabel"));
		Assert.Equal("先打开窗户", Text(grid + "hintBtn1/hintLabel"));
		Assert.True(Shown(grid + "hintBtn2/adLabel"));
		Assert.DoesNotContain("reward video", Log(() => Do("click " + grid + "hintBtn1")));
	}

	[Fact]
	public void PagingSlidesOneWidthAndWaitsForTheSlideToEnd()
	{
		EnterDay(1);
		Assert.False(Shown("GameUICtrl/Tool/leftBtn"));
		Assert.True(Shown("GameUICtrl/Tool/rightBtn"));

		// The left tap lands while the right slide is still running; the positions after the wait
		// show it was ignored, even though the buttons already show the right-hand end.
		Do("click GameUICtrl/Tool/rightBtn", "click GameUICtrl/Tool/leftBtn");
		Assert.True(Shown("GameUICtrl/Tool/leftBtn"));
		Assert.False(Shown("GameUICtrl/Tool/rightBtn"));
		Do("wait 1");
		// One page width is 640, so after one right move the pages sit at 0 and -640.
		Assert.Equal(0f, Go(Level + "Scene1").transform.localPosition.x);
		Assert.Equal(-640f, Go(Level + "Scene0").transform.localPosition.x);

		Do("click GameUICtrl/Tool/leftBtn", "wait 1");
		Assert.Equal(0f, Go(Level + "Scene0").transform.localPosition.x);
		Assert.False(Shown("GameUICtrl/Tool/leftBtn"));
	}

	[Fact]
	public void MoveBtnStateGivesItsFourCodes()
	{
		EnterDay(1);
		var codes = new List<int>();
		// A one-page level and a three-page level give the four codes: one page gives 0, three
		// pages at the start give 1, right after a move gives 3, and at the last page gives 2.
		foreach (int pages in new[] { 1, 3 })
		{
			var level = new GameObject("Pages" + pages);
			level.AddComponent<UIWidget>();
			for (int i = 0; i < pages; i++)
			{
				var page = new GameObject("Scene" + i);
				page.AddComponent<UIWidget>();
				page.AddComponent<TweenPosition>().duration = 0.1f;
				page.transform.parent = level.transform;
				// Pages are spaced 640 apart to match the scene's page width.
				page.transform.localPosition = new Vector3(640f * i, 0f, 0f);
			}
			level.transform.parent = Go("GameUICtrl").transform;
			GameControl control = level.AddComponent<GameControl>();
			// MoveBtnState is read straight after adding GameControl, with no frame stepped.
			codes.Add(control.MoveBtnState());
			if (pages == 3)
			{
				control.RightMove();
				// This is read before the 0.1 s tween has run.
				codes.Add(control.MoveBtnState());
				// The wait lets the first slide finish, because the paging test shows that a move
				// made mid-slide is ignored.
				Do("wait 0.5");
				control.RightMove();
				codes.Add(control.MoveBtnState());
			}
		}
		Assert.Equal(new[] { 0, 1, 3, 2 }, codes);
	}

	[Fact]
	public void OpeningTheWindowThenTheComputerWinsDayOne()
	{
		EnterDay(1);
		WinLevel1();
		Assert.Equal("mine_03", Sprite(Level + "Scene1/mine"));
		Assert.True(Shown("ResultUI/SuccessUI/NextBtn"));
		Assert.False(Shown("ResultUI/FailUI"));
		// Winning saves the next day as the highest one.
		Assert.Equal(2, Memory_Tool.GetInt("maxLevel"));
	}

	[Fact]
	public void TheComputerFirstLosesAndATappedItemTakesNoSecondTap()
	{
		EnterDay(1);
		Do("click " + Level + "Scene0/computer");
		// Click returns false because the computer is still busy with its first tap.
		Assert.False(UICamera.Click(Go(Level + "Scene0/computer")));
		Do("wait 2");
		Assert.Equal("boss_03", Sprite(Level + "Scene1/boss"));
		Assert.Equal("mine_01", Sprite(Level + "Scene1/mine"));
		Assert.True(Shown("ResultUI/FailUI/AgainBtn"));
		Assert.False(Shown("ResultUI/SuccessUI"));
		// A loss leaves the highest day at 1.
		Assert.Equal(1, GameManager.instance.maxLevel);
	}

	[Fact]
	public void TheWinPanelShowsItsAdsAndGoesOnOrBack()
	{
		EnterDay(1);
		string log = Log(WinLevel1);
		Assert.Contains("[ad] interstitial shown: win", log);
		Assert.Contains("[ad] banner shown", log);

		Assert.Contains("[ad] banner hidden", Log(() => Do("click ResultUI/SuccessUI/NextBtn")));
		Assert.False(Shown("ResultUI"));
		Assert.Equal(2, GameManager.instance.nowLevel);
		// No level exists for day two, so Next shows a message in place of a level.
		Assert.Equal("没有对应关卡 尽请期待", Text("MsgUI/Msg"));

		// This puts the game back on day one so that the pause-menu restart rebuilds the level
		// WinLevel1 expects.
		GameManager.instance.nowLevel = 1;
		Do("click GameUICtrl/Tool/menuBtn", "click SetUI/PauseSetting/twoBtn", "wait 0.5");
		WinLevel1();
		Do("click ResultUI/SuccessUI/BackBtn", "wait 0.5");
		Assert.True(Shown("SelectUI"));
		Assert.False(Shown("GameUICtrl"));
		// The earlier win raised the highest day to 2, so Day2 carries the "new" mark.
		Assert.True(Shown("SelectUI/menu/dayGrid/Day2/new"));
	}

	[Fact]
	public void TheFailPanelReplaysLeavesOrShowsHints()
	{
		EnterDay(1);
		Do("click " + Level + "Scene0/computer", "wait 2", "click ResultUI/FailUI/Info/ADBtn");
		Assert.True(Shown("HintUI/HintUI/hintbg"));
		Assert.Contains("[ad] banner shown", Log(() => Do("click HintUI/HintUI/closebg")));

		Do("click ResultUI/FailUI/AgainBtn", "wait 0.5");
		Assert.False(Shown("ResultUI"));
		Assert.Equal("cpt_01", Sprite(Level + "Scene0/computer"));
		WinLevel1();
		Assert.True(Shown("ResultUI/SuccessUI"));

		// GameFail is called directly because the level has just been won, and the fail panel's
		// BackBtn is needed.
		GameManager.instance.GameFail();
		Do("click ResultUI/FailUI/BackBtn", "wait 0.5");
		Assert.True(Shown("SelectUI"));
	}
}
