/*
 * Builds the whole object tree in code under an inactive UIRoot. Each panel gets its script and
 * the child widgets that script looks up by path, and public fields are assigned straight after
 * AddComponent. Small helpers make plain children, full-screen widgets, sprites, labels, buttons,
 * tweens and animated sprites. Prefabs is a second root outside UIRoot, so Program's path lookups
 * and its show command never reach it. Build returns UIRoot only after SetActive(true), which
 * wakes the components once every field is set.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds the scene that the scripts look up, with their public fields set as an inspector would,
/// then wakes it as Unity does when it loads a scene. Prefabs sit under an inactive holder.
/// GameManager comes last, so its Start runs after the panels' Init.
/// </summary>
public static class Scene
{
	public static GameObject Build()
	{
		var root = new GameObject("UIRoot");
		// Kept inactive while building, so nothing under it is active in the hierarchy until the
		// last step.
		root.SetActive(false);
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);

		// Stored in the static Camera.main, which ClickEffect's nguiCamera takes further down.
		Camera.main = Child(root, "Camera").AddComponent<Camera>();

		GameObject start = Child(root, "StartUI");
		start.AddComponent<StartUI>();
		GameObject startWidget = Widget(start, "StartWidget");
		Button(startWidget, "startBtn");
		Button(startWidget, "setBtn");
		Button(startWidget, "shareBtn");

		GameObject select = Child(root, "SelectUI");
		SelectUI selectUI = select.AddComponent<SelectUI>();
		Button(select, "BackBtn");
		GameObject menu = Child(select, "menu");
		selectUI.menuObjTp = Tween<TweenPosition>(menu, 0.3f);
		// With to left at zero, the menu slides up from one screen height below to its place. With
		// Screen.height at 1136, factor 0.5 gives (0, -568, 0).
		selectUI.menuObjTp.from = new Vector3(0f, -Screen.height, 0f);
		selectUI.levelBanner = Sprite(menu, "levelBanner", "ui_xuanguan_biaoti_01").GetComponent<UISprite>();
		selectUI.dayGrid = Child(menu, "dayGrid").transform;
		selectUI.dayGrid.gameObject.AddComponent<UIGrid>();
		selectUI.dayPrefab = Child(select, "dayPrefab");
		selectUI.dayPrefab.AddComponent<BoxCollider>();
		// The template stays inactive, so it is not listed by show and UICamera.CanTake refuses it
		// a click.
		selectUI.dayPrefab.SetActive(false);
		Sprite(selectUI.dayPrefab, "bg", "ui_xuanguan_guan_02");
		Label(selectUI.dayPrefab, "DayLabel", "");
		Sprite(selectUI.dayPrefab, "new", "new").SetActive(false);
		Sprite(selectUI.dayPrefab, "clicking", "clicking").SetActive(false);

		GameObject game = Widget(root, "GameUICtrl");
		GameUICtrl gameUI = game.AddComponent<GameUICtrl>();
		GameObject tool = Child(game, "Tool");
		Button(tool, "menuBtn");
		Button(tool, "helpBtn");
		Button(tool, "leftBtn");
		Button(tool, "rightBtn");
		GameObject bag = Child(game, "ItemBlockGrid");
		ItemBlockGrid itemGrid = bag.AddComponent<ItemBlockGrid>();
		for (int i = 0; i < 4; i++)
		{
			// Places the four slots in a row 160 apart at y -500, with x at -240, -80, 80 and 240.
			Child(bag, "ItemBlock" + i).transform.localPosition = new Vector3(-240f + 160f * i, -500f, 0f);
		}
		itemGrid.itemPfb = Button(prefabs, "item");
		itemGrid.itemPfb.AddComponent<DragItem>();
		// Level 1 is built under the inactive Prefabs holder, like the item template.
		gameUI.gamePfbList[0] = Level1(prefabs);

		GameObject result = Child(root, "ResultUI");
		result.AddComponent<ResultUI>();
		GameObject success = Widget(result, "SuccessUI");
		// TweenAlpha's to keeps its default of 1, so the panel fades in from transparent.
		Tween<TweenAlpha>(success, 0.3f).from = 0f;
		Button(success, "BackBtn");
		Button(success, "NextBtn");
		GameObject fail = Widget(result, "FailUI");
		Tween<TweenAlpha>(fail, 0.3f).from = 0f;
		Button(fail, "AgainBtn");
		Button(fail, "BackBtn");
		// Nested under Info, so its path is ResultUI/FailUI/Info/ADBtn.
		Button(Child(fail, "Info"), "ADBtn");

		GameObject set = Child(root, "SetUI");
		set.AddComponent<SetUI>();
		GameObject music = Child(set, "MusicSetting");
		Tween<TweenPosition>(music, 0.3f).from = new Vector3(0f, -Screen.height, 0f);
		Button(music, "BackBtn");
		Sprite(Button(music, "ONBtn"), "Open", "open");
		Sprite(Button(music, "OFFBtn"), "Open", "open");
		Button(music, "cleanBtn");
		GameObject pause = Child(set, "PauseSetting");
		Tween<TweenScale>(pause, 0.3f).from = new Vector3(0.1f, 0.1f, 1f);
		foreach (string name in new[] { "CloseBtn", "setBtn", "oneBtn", "twoBtn", "thrBtn", "ADBtn" })
		{
			Button(pause, name);
		}

		GameObject hint = Child(root, "HintUI");
		HintUI hintUI = hint.AddComponent<HintUI>();
		// The inner panel has the same name as its parent, so its path is HintUI/HintUI.
		GameObject hintPanel = Child(hint, "HintUI");
		GameObject hintbg = Sprite(hintPanel, "hintbg", "hintbg");
		Tween<TweenScale>(hintbg, 0.3f).from = new Vector3(0.1f, 0.1f, 1f);
		GameObject hintGrid = Child(hintbg, "hintGrid");
		for (int i = 1; i < 4; i++)
		{
			GameObject hintBtn = Button(hintGrid, "hintBtn" + i);
			Label(hintBtn, "adLabel", "观看广告");
			Label(hintBtn, "hintLabel", "");
		}
		Tween<TweenAlpha>(Button(hintPanel, "closebg"), 0.3f).from = 0f;
		hintUI.zhaoni = Sprite(hint, "zhaoni", "zhaoni");
		hintUI.hintStrList[0] = "先打开窗户@再点电脑";

		GameObject msg = Child(root, "MsgUI");
		msg.AddComponent<MsgUI>();
		Label(msg, "Msg", "");

		GameObject click = Sprite(prefabs, "click", "click");
		click.AddComponent<DestoryObject>().time = 0.5f;
		ClickEffect clickEffect = Widget(root, "ClickEffect").AddComponent<ClickEffect>();
		clickEffect.nguiCamera = Camera.main;
		clickEffect.clickPfb = click;

		SoundManager sound = Child(root, "SoundManager").AddComponent<SoundManager>();
		sound.bgmAudio = Child(sound.gameObject, "BGM").AddComponent<AudioSource>();
		sound.clickAudio = Child(sound.gameObject, "ClickSound").AddComponent<AudioSource>();

		GameObject shareObj = Child(root, "ShareOrEvaluate");
		shareObj.AddComponent<cn.sharesdk.unity3d.ShareSDK>();
		// The config file beside the program, given as an absolute file URI.
		shareObj.AddComponent<ShareOrEvaluate>().shareSdkXmlPath = new Uri(Path.Combine(AppContext.BaseDirectory, "ShareSDKConfig.xml")).AbsoluteUri;
		Child(root, "AdmodSDKManager").AddComponent<AdmodSDKManager>();
		Child(root, "GameTools").AddComponent<GameTools>();

		GameManager manager = Child(root, "GameManager").AddComponent<GameManager>();
		manager.startPanel = start;
		manager.selectPanel = select;
		manager.gamePanel = game;
		manager.resultPanel = result;
		manager.setPanel = set;
		manager.hintPanel = hint;

		root.SetActive(true);
		return root;
	}

	/// <summary>
	/// Level 1: open the window, then tap the computer. Its two pages hold the window and the
	/// computer, and the boss and the mine that end the day.
	/// </summary>
	private static GameObject Level1(GameObject prefabs)
	{
		GameObject level = Widget(prefabs, "Game_01");
		level.AddComponent<GameControl>();
		Game_01 game01 = level.AddComponent<Game_01>();
		GameObject scene0 = Widget(level, "Scene0");
		Tween<TweenPosition>(scene0, 0.5f);
		GameObject scene1 = Widget(level, "Scene1");
		Tween<TweenPosition>(scene1, 0.5f);
		// Puts the second page one screen width to the right (640 with Screen's width), off screen
		// at the start.
		scene1.transform.localPosition = new Vector3(Screen.width, 0f, 0f);
		Anim<Item_01wdw>(scene0, "window", true, "wdw_01", "wdw_02", "wdw_03");
		Anim<Item_01Cpt>(scene0, "computer", true, "cpt_01", "cpt_02", "cpt_03");
		// Boss and mine get no collider and no trigger, so on these pages only the window and the
		// computer take clicks.
		game01.boss = Anim<Item_01Boss>(scene1, "boss", false, "boss_01", "boss_02", "boss_03");
		game01.mine = Anim<Item_01Mine>(scene1, "mine", false, "mine_01", "mine_02", "mine_03");
		return level;
	}

	private static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		// The parent setter keeps the world position, and a new object sits at the world origin.
		// Without this reset, a child of a parent at (0, -500, 0) would get localPosition (0, 500,
		// 0); zeroing it puts the child on its parent.
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	private static GameObject Widget(GameObject parent, string name)
	{
		GameObject go = Child(parent, name);
		UIWidget widget = go.AddComponent<UIWidget>();
		// Sized to the full screen, 640 by 1136 with Screen's values.
		widget.width = Screen.width;
		widget.height = Screen.height;
		return go;
	}

	private static GameObject Sprite(GameObject parent, string name, string spriteName)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<UISprite>().spriteName = spriteName;
		return go;
	}

	private static GameObject Label(GameObject parent, string name, string text)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<UILabel>().text = text;
		return go;
	}

	private static GameObject Button(GameObject parent, string name)
	{
		// The sprite is named after the button, and UICamera.CanTake then lets the collider's
		// enabled flag decide whether the button takes a click.
		GameObject go = Sprite(parent, name, name);
		go.AddComponent<BoxCollider>();
		return go;
	}

	private static T Tween<T>(GameObject go, float duration) where T : UITweener, new()
	{
		T tween = go.AddComponent<T>();
		tween.duration = duration;
		return tween;
	}

	private static T Anim<T>(GameObject page, string name, bool clickable, params string[] frames) where T : AnimaSprite, new()
	{
		// The first frame is the starting sprite, so frames must not be empty; the whole array
		// becomes ActivatorTexture.
		GameObject go = Sprite(page, name, frames[0]);
		if (clickable)
		{
			go.AddComponent<BoxCollider>();
		}
		T anim = go.AddComponent<T>();
		anim.isOpenTrigger = clickable;
		anim.ActivatorTexture = frames;
		return anim;
	}
}
