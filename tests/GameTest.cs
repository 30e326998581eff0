using System;
using System.IO;
using System.Reflection;
using Fungus;
using UnityEngine;
using Xunit;

// The stand-in engine is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scene on a new PlayerPrefs file and drives it with the example's commands.
/// </summary>
public abstract class GameTest
{
	protected const string Level = "GameUICtrl/Game_01(Clone)/";

	protected GameObject root;

	private GameObject flow;

	protected GameTest()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
		Load();
	}

	/// <summary>
	/// Starts the game again on the same PlayerPrefs file.
	/// </summary>
	protected void Load()
	{
		PlayerLoop.Reset();
		root = Scene.Build();
		flow = null;
		PlayerLoop.Step();
	}

	protected void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Run(root, line);
		}
	}

	protected GameObject Go(string path)
	{
		Transform found = root.transform.Find(path);
		return found == null ? null : found.gameObject;
	}

	protected bool Shown(string path)
	{
		GameObject go = Go(path);
		return go != null && go.activeInHierarchy;
	}

	protected string Sprite(string path) => Go(path).GetComponent<UISprite>().spriteName;

	protected string Text(string path) => Go(path).GetComponent<UILabel>().text;

	protected void EnterDay(int day)
	{
		Do("click StartUI/StartWidget/startBtn", "wait 0.5", "click SelectUI/menu/dayGrid/Day" + day, "click SelectUI/menu/dayGrid/Day" + day, "wait 0.5");
	}

	protected void WinLevel1()
	{
		Do("click " + Level + "Scene0/window", "wait 1", "click " + Level + "Scene0/computer", "wait 2");
	}

	/// <summary>
	/// What the game logs while the action runs.
	/// </summary>
	protected static string Log(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	/// <summary>
	/// Sets serialized fields, given as name and value pairs, as the inspector would.
	/// </summary>
	protected static T Set<T>(T component, params object[] fields)
	{
		for (int i = 0; i < fields.Length; i += 2)
		{
			component.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, fields[i + 1]);
		}
		return component;
	}

	/// <summary>
	/// A component on the scene's flowchart object, with its fields set.
	/// </summary>
	protected T Add<T>(params object[] fields) where T : Component, new()
	{
		if (flow == null)
		{
			flow = new GameObject("flow");
			flow.transform.parent = root.transform;
		}
		return Set(flow.AddComponent<T>(), fields);
	}

	/// <summary>
	/// A block that runs the commands in order.
	/// </summary>
	protected Block Flow(params Fungus.Command[] commands)
	{
		Block block = Add<Block>();
		block.commands.AddRange(commands);
		return block;
	}
}
