// Plays the engine for the game: starts the scene, runs frames in simulated time and delivers
// taps read as commands. Program.cs reads them from standard input; the tests call it directly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Runner
{
	// Options: --screen WxH (default 1080x1920), --prefs FILE, --offline, --debug-build.
	public static void Start(params string[] args)
	{
		// Defaults are set after the reset and before the options are read, so --screen overrides
		// 1080x1920 and prefs stays null unless --prefs is given.
		Engine.Reset();
		Screen.width = 1080;
		Screen.height = 1920;
		string prefs = null;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
			case "--screen":
				// An option with a value takes the next argument through ++i, so --screen 720x1280
				// gives width 720 and height 1280. A missing value or a size without an x throws.
				string[] size = args[++i].Split('x');
				Screen.width = int.Parse(size[0], CultureInfo.InvariantCulture);
				Screen.height = int.Parse(size[1], CultureInfo.InvariantCulture);
				break;
			case "--prefs":
				prefs = args[++i];
				break;
			case "--offline":
				GoogleMobileAds.Api.AdNetwork.s_Offline = true;
				break;
			case "--debug-build":
				Debug.s_IsDebugBuild = true;
				break;
			default:
				throw new ArgumentException("unknown option " + args[i]);
			}
		}
		PlayerPrefs.Load(prefs);

		// A new run of the program: the game's statics start from their first values.
		ApplicationController.nowScreenNo = 0;
		ApplicationController.beforeScreenNo = 0;
		ApplicationController.hintNo = 0;
		ApplicationController.onMoveLock = false;
		ApplicationController.m_OnDispButtonArea = false;

		Scene.Build();
		// One frame runs right after the build, so the scene has had a frame before the first
		// command is read.
		Engine.Frame();
	}

	// One command: "<Target> <Method> [value]", "wait <seconds>" or "state".
	public static void Execute(string line)
	{
		// The split stops at three parts, so a value keeps its inner spaces: "Note Show a b" gives
		// Note, Show and "a b". Runs of spaces between the first words are dropped.
		string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # do nothing and run no frame.
		if (words.Length == 0 || words[0].StartsWith("#")) { return; }
		if (words[0] == "wait")
		{
			Engine.RunSeconds(double.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		}
		if (words[0] == "state")
		{
			Console.Write(State());
			return;
		}
		if (words.Length < 2)
		{
			Console.WriteLine("? " + line);
			return;
		}
		GameObject target = FindTarget(words[0]);
		if (target == null)
		{
			Console.WriteLine("no active object tagged or carrying " + words[0]);
		}
		else if (words.Length == 2)
		{
			target.SendMessage(words[1]);
		}
		else
		{
			target.SendMessage(words[1], ParseValue(words[2]));
		}
		// A frame follows every command that gets this far, even when no target was found.
		Engine.Frame();
	}

	// At the end of input the save is written.
	public static void Finish()
	{
		PlayerPrefs.Save();
	}

	/// <summary>
	/// A tag match wins. Otherwise the name is taken as a script class in the game's assembly, and
	/// the object carrying the first instance found is returned. The result is null when the type
	/// is unknown or is not a Component.
	/// </summary>
	static GameObject FindTarget(string name)
	{
		GameObject tagged = GameObject.FindWithTag(name);
		if (tagged != null) { return tagged; }
		Type script = typeof(ApplicationController).Assembly.GetType(name);
		if (script == null) { return null; }
		Component found = UnityEngine.Object.FindObjectOfType(script) as Component;
		return found == null ? null : found.gameObject;
	}

	/// <summary>
	/// The text is tried as int, then float, then bool, and is otherwise kept as text: "3" is int
	/// 3, "3.5" and "3.0" are floats, and "true" is a bool.
	/// </summary>
	static object ParseValue(string text)
	{
		int i;
		float f;
		bool b;
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return i; }
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) { return f; }
		if (bool.TryParse(text, out b)) { return b; }
		return text;
	}

	// What the screen shows.
	public static string State()
	{
		List<string> lines = new List<string>();
		// This needs the objects that Scene tags UIController, PanelWall and GameController; a
		// missing one throws.
		UIController ui = GameObject.FindWithTag("UIController").GetComponent<UIController>();
		PanelWall panel = GameObject.FindWithTag("PanelWall").GetComponent<PanelWall>();
		Camera camera = Camera.main;
		lines.Add("screen " + ApplicationController.nowScreenNo);
		lines.Add("camera " + camera.transform.localPosition + " rotation " + camera.transform.localRotation.eulerAngles + " fov " + camera.fieldOfView.ToString("0.###", CultureInfo.InvariantCulture));
		lines.Add("ui title " + OnOff(ui.m_TitleUIObj) + ", game " + OnOff(ui.m_GameObj) + ", clear " + OnOff(ui.m_ClearObj));
		List<string> boards = new List<string>();
		foreach (Transform parent in new Transform[] { ui.canvasParent, ui.itemCanvasParent })
		{
			foreach (Transform board in parent)
			{
				// Only active direct children of the two canvases count, with the (Clone) suffix
				// removed, so an opened MenuBoard(Clone) prints as MenuBoard.
				if (board.gameObject.activeInHierarchy) { boards.Add(board.gameObject.name.Replace("(Clone)", "")); }
			}
		}
		lines.Add("boards " + (boards.Count == 0 ? "none" : string.Join(", ", boards)));
		List<string> moves = new List<string>();
		if (panel.m_LeftButtonObj.activeInHierarchy) { moves.Add("left"); }
		if (panel.m_RightButtonObj.activeInHierarchy) { moves.Add("right"); }
		if (panel.m_BackButtonObj.activeInHierarchy) { moves.Add("back"); }
		lines.Add("move buttons " + (moves.Count == 0 ? "none" : string.Join(", ", moves)));
		List<string> slots = new List<string>();
		foreach (int item in ApplicationController.itemTBL)
		{
			// 99 marks an empty slot. Otherwise the slot shows the item's constant name and its
			// info name without _ITEM, lowercased, so an item whose info is NO_ITEM shows as its
			// name followed by "no".
			slots.Add(item == 99 ? "empty" : Name(typeof(Const.Item), item) + " " + Name(typeof(Const.ItemInfo), ApplicationController.itemInfo[item]).Replace("_ITEM", "").ToLowerInvariant());
		}
		lines.Add("slots " + string.Join(" | ", slots));
		List<string> events = new List<string>();
		for (int i = 0; i < ApplicationController.eventInfo.Length; i++)
		{
			if (ApplicationController.eventInfo[i] == Const.EventInfo.ON) { events.Add(i.ToString(CultureInfo.InvariantCulture)); }
		}
		lines.Add("events " + (events.Count == 0 ? "none" : string.Join(" ", events)));
		lines.Add("drink " + Name(typeof(Const.DrinkType), ApplicationController.drinkType1) + " + " + Name(typeof(Const.DrinkType), ApplicationController.drinkType2) + ", topping " + Name(typeof(Const.ToppingType), ApplicationController.drinkTopping));
		lines.Add("music " + (GameObject.FindWithTag("GameController").GetComponent<GameplayController>().m_AudioSource.isPlaying ? "playing" : "stopped"));
		return string.Join("\n", lines) + "\n";
	}

	static string OnOff(GameObject go)
	{
		return go.activeInHierarchy ? "on" : "off";
	}

	// The name of a Const value, such as KEY1 for item 8.
	static string Name(Type constants, int value)
	{
		// Each public static field must hold an int or the cast throws. When two fields share a
		// value, the first one GetFields returns wins, and an unmatched value prints as its
		// number.
		FieldInfo field = constants.GetFields().FirstOrDefault(f => (int)f.GetValue(null) == value);
		return field == null ? value.ToString(CultureInfo.InvariantCulture) : field.Name;
	}
}
