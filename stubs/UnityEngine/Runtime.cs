// Stand-in for UnityEngine's static services (Debug, Time, PlayerPrefs, Application, Screen,
// Resources): plain own code, not Unity's. PlayerPrefs are kept in a plain text file, one
// key=value a line, whose path the example gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Debug
	{
		internal static bool s_IsDebugBuild;

		public static bool isDebugBuild { get { return s_IsDebugBuild; } }

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Engine.s_Errors.Add(Convert.ToString(message));
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, string> s_Values = new SortedDictionary<string, string>(StringComparer.Ordinal);
		internal static string s_Path;

		// Reads the save the run starts from, where there is one.
		internal static void Load(string path)
		{
			s_Path = path;
			s_Values.Clear();
			if (path == null || !File.Exists(path)) { return; }
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) { s_Values[line.Substring(0, eq)] = line.Substring(eq + 1); }
			}
		}

		public static void Save()
		{
			if (s_Path == null) { return; }
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in s_Values) { lines.Add(pair.Key + "=" + pair.Value); }
			File.WriteAllLines(s_Path, lines);
		}

		public static bool HasKey(string key)
		{
			return s_Values.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			s_Values[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string text;
			int value;
			if (s_Values.TryGetValue(key, out text) && int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value)) { return value; }
			return defaultValue;
		}

		public static void SetString(string key, string value)
		{
			s_Values[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			string text;
			return s_Values.TryGetValue(key, out text) ? text : defaultValue;
		}
	}

	public class AsyncOperation
	{
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
		// The script a plain prefab of a folder carries, as the example names it.
		internal static readonly Dictionary<string, Type> s_FolderScripts = new Dictionary<string, Type>();
		// Lets the example dress a new prefab as the scene's would be (inspector values, children).
		internal static Action<string, GameObject> s_Prepare;

		// A blank prefab carrying the project's script named by the path's last segment, or else
		// the folder's script; a named script that isn't the folder's kind sits beside it.
		public static Object Load(string path)
		{
			Object asset;
			if (s_Assets.TryGetValue(path, out asset)) { return asset; }
			int slash = path.LastIndexOf('/');
			string folder = slash < 0 ? "" : path.Substring(0, slash);
			string name = path.Substring(slash + 1);
			GameObject prefab = Engine.MakeAsset(new GameObject(name));
			Type script = FindScript(name);
			Type folderScript;
			s_FolderScripts.TryGetValue(folder, out folderScript);
			if (folderScript != null && (script == null || !folderScript.IsAssignableFrom(script))) { prefab.AddComponent(folderScript); }
			if (script != null) { prefab.AddComponent(script); }
			if (s_Prepare != null) { s_Prepare(path, prefab); }
			s_Assets[path] = prefab;
			return prefab;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}

		static Type FindScript(string name)
		{
			foreach (Assembly assembly in Engine.s_ScriptAssemblies)
			{
				Type type = assembly.GetType(name);
				if (type != null && typeof(MonoBehaviour).IsAssignableFrom(type) && !type.IsAbstract) { return type; }
			}
			return null;
		}
	}
}
