using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as the example does, on the title, with saved progress cleared and
/// the console captured.
/// </summary>
public abstract class GameTest
{
	private readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "escape-rooms-tests-PlayerPrefs.txt");
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Scenes.Start();
	}

	/// <summary>
	/// What the program printed since the last call.
	/// </summary>
	protected string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	protected static void Tap(params string[] names)
	{
		foreach (string name in names) Scenes.Tap(name);
	}

	protected static void Tap(string name, int times)
	{
		for (int i = 0; i < times; i++) Scenes.Tap(name);
	}

	protected static bool Shows(string text)
	{
		return Scenes.Look().Contains(text);
	}

	protected static int Place
	{
		get { return int.Parse(GameObject.Find("placeObjects").transform.parent.gameObject.name.Substring(5)); }
	}

	protected static int Flag(int no)
	{
		return FlagController.Instance.flagNo[no];
	}

	protected static void SetFlag(int no, int value)
	{
		FlagController.Instance.saveFlag(no, value);
	}

	protected static void MoveTo(int no)
	{
		GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(no);
	}

	protected static ItemController Items
	{
		get { return GameObject.Find("ItemBoxes").GetComponent<ItemController>(); }
	}

	/// <summary>
	/// Taps the box that shows the item.
	/// </summary>
	protected static void Select(int item)
	{
		string line = Scenes.Look().Split('\n').Select(text => text.Trim()).First(text => text.EndsWith(": item" + item));
		Scenes.Tap(line.Split(':')[0]);
	}

	protected static T SoundField<T>(string name)
	{
		return (T)typeof(SoundController).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(SoundController.Instance);
	}
}
