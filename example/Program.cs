using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does Unity's part: loads the scene, runs the player loop, and reads one command a line from
/// standard input until it ends: click PATH [X Y], drag ITEM TARGET, wait SECONDS, show. Paths
/// start below the scene's root.
/// </summary>
public static class Program
{
	public static void Main()
	{
		GameObject root = Scene.Build();
		PlayerLoop.Step();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(root, line);
		}
	}

	/// <summary>
	/// Carries out one command, then runs a frame (wait runs its own).
	/// </summary>
	public static void Run(GameObject root, string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
			case "click":
				Input.Press(words.Length > 3 ? new Vector3(Number(words[2]), Number(words[3]), 0f) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
				if (!UICamera.Click(Find(root, words[1])))
				{
					Console.WriteLine(words[1] + " cannot take the click");
				}
				PlayerLoop.Step();
				break;
			case "drag":
				GameObject item = Find(root, words[1]);
				if (item != null)
				{
					UICamera.Drag(item, Find(root, words[2]));
				}
				PlayerLoop.Step();
				break;
			case "wait":
				PlayerLoop.Run(Number(words[1]));
				break;
			case "show":
				Show(root.transform, "");
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	private static GameObject Find(GameObject root, string path)
	{
		Transform found = root.transform.Find(path);
		if (found == null)
		{
			Console.WriteLine("no object " + path);
			return null;
		}
		return found.gameObject;
	}

	/// <summary>
	/// Prints each active object's path, with its label's text or its sprite's name.
	/// </summary>
	private static void Show(Transform parent, string path)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (!child.gameObject.activeSelf)
			{
				continue;
			}
			UILabel label = child.GetComponent<UILabel>();
			UISprite sprite = child.GetComponent<UISprite>();
			string text = label != null ? " \"" + label.text + "\"" : sprite != null ? " [" + sprite.spriteName + "]" : "";
			Console.WriteLine(path + child.name + text);
			Show(child, path + child.name + "/");
		}
	}
}
