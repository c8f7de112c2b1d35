// Runs the example's scene for a test: a fresh start from a save, commands as the example takes
// them, and what the game printed. The engine's state is static, so tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Session
{
	static StringWriter s_Out;
	public static string Prefs;

	// Starts the game from the given save (null: no save) and returns what it printed.
	public static string Start(string save, params string[] options)
	{
		Prefs = Path.Combine(Path.GetTempPath(), "escape-cafe-" + Guid.NewGuid() + ".txt");
		if (save != null) { File.WriteAllText(Prefs, save); }
		s_Out = new StringWriter();
		Console.SetOut(s_Out);
		Runner.Start(options.Concat(new[] { "--prefs", Prefs }).ToArray());
		return Take();
	}

	// The example's commands, one a line; returns what the game printed meanwhile.
	public static string Run(params string[] commands)
	{
		foreach (string command in commands) { Runner.Execute(command); }
		return Take();
	}

	public static string Take()
	{
		string text = s_Out.ToString();
		s_Out.GetStringBuilder().Clear();
		return text;
	}

	// A save holding the given events on and items in the given states; slot items are got.
	public static string Save(int[] events = null, Dictionary<int, int> items = null, int[] slots = null, int drink1 = 0, int drink2 = 0, int topping = 0, int language = 0)
	{
		int[] eventInfo = new int[Const.Event.SHIKAKE60 + 1];
		int[] itemInfo = new int[Const.Item.DRINK_HINT + 1];
		foreach (int e in events ?? new int[0]) { eventInfo[e] = Const.EventInfo.ON; }
		foreach (int s in slots ?? new int[0]) { itemInfo[s] = Const.ItemInfo.GET_ITEM; }
		foreach (KeyValuePair<int, int> item in items ?? new Dictionary<int, int>()) { itemInfo[item.Key] = item.Value; }
		List<string> lines = new List<string>();
		lines.Add("SaveGameOn=1");
		lines.Add("EventInfo=" + string.Join(",", eventInfo));
		lines.Add("ItemInfo=" + string.Join(",", itemInfo));
		for (int i = 0; i < 6; i++) { lines.Add("Item" + (i + 1) + "=" + (slots != null && i < slots.Length ? slots[i] : 99)); }
		lines.Add("DrinkType1=" + drink1);
		lines.Add("DrinkType2=" + drink2);
		lines.Add("DrinkTopping=" + topping);
		lines.Add("Language=" + language);
		return string.Join("\n", lines) + "\n";
	}

	public static string Value(string key)
	{
		if (!File.Exists(Prefs)) { return null; }
		foreach (string line in File.ReadAllLines(Prefs))
		{
			if (line.StartsWith(key + "=")) { return line.Substring(key.Length + 1); }
		}
		return null;
	}

	public static GameObject Tagged(string tag)
	{
		return GameObject.FindWithTag(tag);
	}

	public static T Get<T>(string tag)
	{
		return GameObject.FindWithTag(tag).GetComponent<T>();
	}

	// The room object at the path under the object tagged RoomController.
	public static Transform Room(string path)
	{
		return GameObject.FindWithTag("RoomController").transform.Find(path);
	}

	public static ScreenController ScreenPrefab(int screenNo)
	{
		return ((GameObject)Resources.Load("Screen/Screen" + screenNo)).GetComponent<ScreenController>();
	}

	public static ScreenCameraInfo CameraFor(int screenNo)
	{
		return new SetCameraPos().ScreenPos(screenNo);
	}
}

public static class Near
{
	public static void Equal(Vector3 expected, Vector3 actual)
	{
		Xunit.Assert.True(Math.Abs(expected.x - actual.x) < 1e-3 && Math.Abs(expected.y - actual.y) < 1e-3 && Math.Abs(expected.z - actual.z) < 1e-3,
			"expected " + expected + " but was " + actual);
	}

	public static void Equal(Quaternion expected, Quaternion actual)
	{
		float dot = Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w);
		Xunit.Assert.True(dot > 0.99999f, "expected " + expected + " but was " + actual);
	}
}
