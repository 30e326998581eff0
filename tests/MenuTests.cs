/*
 * Checks the start screen, level select, music settings and sharing, mostly through taps and
 * partly through direct GameManager calls. Saved values are written with Memory_Tool and then Load
 * restarts the game on the same PlayerPrefs file, so that launch-time reading of progress and
 * music state is covered. Visibility, sprite and label checks pin what each screen shows, and
 * captured console output stands in for sharing. The last fact builds the scene by hand so that a
 * broken share config can be set before the first frame.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LaunchShowsOnlyTheStartScreenAndLoadsTheSavedState()
	{
		Assert.True(Shown("StartUI/StartWidget/startBtn"));
		foreach (string panel in new[] { "SelectUI", "GameUICtrl", "ResultUI", "SetUI", "HintUI", "MsgUI/Msg" })
		{
			Assert.False(Shown(panel), panel);
		}
		Assert.Equal(1, GameManager.instance.maxLevel);
		Assert.True(SoundManager.instance.MusicOpen);

		// Music 0 stands for off; after the restart it pauses the AudioListener and hides the BGM
		// object.
		Memory_Tool.SetInt("maxLevel", 4);
		Memory_Tool.SetInt("music", 0);
		Load();
		Assert.Equal(4, GameManager.instance.maxLevel);
		Assert.False(SoundManager.instance.MusicOpen);
		Assert.True(AudioListener.pause);
		Assert.False(Shown("SoundManager/BGM"));
	}

	[Fact]
	public void LevelSelectLabelsTwentyOneDaysAndMarksTheHighest()
	{
		// With a highest day of 3, days 1 to 3 get the guan_01 background and day 4 gets guan_02,
		// and only Day3 shows "new".
		Memory_Tool.SetInt("maxLevel", 3);
		Load();
		Do("click StartUI/StartWidget/startBtn", "wait 0.5");
		Assert.False(Shown("StartUI"));
		Transform grid = Go("SelectUI/menu/dayGrid").transform;
		Assert.Equal(21, grid.childCount);
		// Day labels are zero-padded to two digits.
		Assert.Equal("07", Text("SelectUI/menu/dayGrid/Day7/DayLabel"));
		Assert.Equal("21", Text("SelectUI/menu/dayGrid/Day21/DayLabel"));
		for (int day = 1; day <= 4; day++)
		{
			Assert.Equal(day <= 3 ? "ui_xuanguan_guan_01" : "ui_xuanguan_guan_02", Sprite("SelectUI/menu/dayGrid/Day" + day + "/bg"));
			Assert.Equal(day == 3, Shown("SelectUI/menu/dayGrid/Day" + day + "/new"));
		}
	}

	[Fact]
	public void TwoTapsEnterADayAndPauseTheMusic()
	{
		// The first tap on a day only selects it, showing its clicking mark and banner; the second
		// tap enters it.
		Do("click StartUI/StartWidget/startBtn", "wait 0.5", "click SelectUI/menu/dayGrid/Day1");
		Assert.True(Shown("SelectUI/menu/dayGrid/Day1/clicking"));
		Assert.Equal("ui_xuanguan_biaoti_01", Sprite("SelectUI/menu/levelBanner"));
		Assert.False(Shown("GameUICtrl"));

		Do("click SelectUI/menu/dayGrid/Day1", "wait 0.5");
		Assert.True(Shown(Level + "Scene0/window"));
		Assert.False(Shown("SelectUI"));
		Assert.False(Shown("SoundManager/BGM"));
		Assert.Equal(1, GameManager.instance.nowLevel);
	}

	[Fact]
	public void LockedMissingAndRefusedDaysStayOnTheSelectScreen()
	{
		// With a highest day of 2, Day3 is locked and ignores both taps, while Day2 is open but
		// has no level.
		Memory_Tool.SetInt("maxLevel", 2);
		Load();
		Do("click StartUI/StartWidget/startBtn", "wait 0.5", "click SelectUI/menu/dayGrid/Day3", "click SelectUI/menu/dayGrid/Day3");
		Assert.False(Shown("SelectUI/menu/dayGrid/Day3/clicking"));
		Assert.Equal("ui_xuanguan_biaoti_01", Sprite("SelectUI/menu/levelBanner"));

		Do("click SelectUI/menu/dayGrid/Day2", "click SelectUI/menu/dayGrid/Day2");
		Assert.Equal("没有对应关卡 尽请期待", Text("MsgUI/Msg"));
		Assert.True(Shown("MsgUI/Msg"));
		Assert.True(Shown("SelectUI"));
		// The message hides itself within two seconds.
		Do("wait 2");
		Assert.False(Shown("MsgUI/Msg"));

		// A day above the highest gets a different message and returns false.
		Assert.False(GameManager.instance.GoToPlayScene(5));
		Assert.Equal("关卡没有开启", Text("MsgUI/Msg"));
		Assert.False(Shown("GameUICtrl"));

		Do("click SelectUI/BackBtn", "wait 0.5");
		Assert.True(Shown("StartUI"));
		Assert.False(Shown("SelectUI"));
		// Going back to the start screen brings the BGM object back, since entering a level hides
		// it.
		Assert.True(Shown("SoundManager/BGM"));
	}

	[Fact]
	public void SavedHighestDayOnlyGrows()
	{
		// The saved 3 can only come from SetNowLevel, and SetMaxLevel(2) does not lower it.
		GameManager.instance.SetNowLevel(3);
		GameManager.instance.SetMaxLevel(2);
		Assert.Equal(3, Memory_Tool.GetInt("maxLevel"));
		Load();
		Assert.Equal(3, GameManager.instance.maxLevel);
	}

	[Fact]
	public void MusicSettingsAreSavedAppliedAndCleared()
	{
		Do("click StartUI/StartWidget/setBtn", "wait 0.5");
		Assert.True(Shown("SetUI/MusicSetting"));
		Assert.False(Shown("SetUI/PauseSetting"));
		Assert.Equal("closeBtn", Sprite("SetUI/MusicSetting/BackBtn"));

		Do("click SetUI/MusicSetting/OFFBtn");
		Assert.True(Shown("SetUI/MusicSetting/OFFBtn/Open"));
		Assert.False(Shown("SetUI/MusicSetting/ONBtn/Open"));
		Assert.True(AudioListener.pause);
		Assert.Equal(0, Memory_Tool.GetInt("music"));
		Load();
		Assert.False(SoundManager.instance.MusicOpen);

		Do("click StartUI/StartWidget/setBtn", "click SetUI/MusicSetting/ONBtn");
		Assert.Equal(1, Memory_Tool.GetInt("music"));
		Assert.False(AudioListener.pause);
		GameManager.instance.SetMaxLevel(5);
		// cleanBtn removes the saved highest day entirely rather than setting it to a value.
		Do("click SetUI/MusicSetting/cleanBtn");
		Assert.False(Memory_Tool.HasMemory("maxLevel"));

		Do("click SetUI/MusicSetting/BackBtn", "wait 0.5");
		Assert.False(Shown("SetUI"));
		Assert.True(Shown("StartUI"));
	}

	[Fact]
	public void ShareSendsTheLoadedConfigOnlyOnceItHasLoaded()
	{
		// The first tap comes before the share config has loaded, so nothing is sent; the second
		// tap logs all four fields.
		string early = Log(() => Do("click StartUI/StartWidget/shareBtn"));
		Assert.DoesNotContain("share successfully", early);

		string log = Log(() => Do("click StartUI/StartWidget/shareBtn"));
		Assert.Contains("share successfully", log);
		Assert.Contains("\"title\":\"21 Days\"", log);
		Assert.Contains("\"text\":\"Can you get through all 21 days?\"", log);
		Assert.Contains("\"url\":\"https://example.com/app\"", log);
		Assert.Contains("\"imageUrl\":\"https://example.com/icon.png\"", log);
	}

	[Fact]
	public void AConfigMissingAChildLeavesSharingOff()
	{
		string config = System.IO.Path.GetTempFileName();
		// This XML has no url or imageUrl element, so the config lacks two of the fields that a
		// share sends.
		System.IO.File.WriteAllText(config, "<Pages><androidUrl>u</androidUrl><title>t</title><text>x</text></Pages>");
		// The steps of Load are repeated by hand so that the config path can be swapped in after
		// Build and before the first Step reads it.
		PlayerLoop.Reset();
		root = Scene.Build();
		ShareOrEvaluate.instance.shareSdkXmlPath = new System.Uri(config).AbsoluteUri;
		PlayerLoop.Step();
		Do("wait 0.5");
		Assert.DoesNotContain("share successfully", Log(() => Do("click StartUI/StartWidget/shareBtn")));
	}
}
