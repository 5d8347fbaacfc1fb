using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start in this process as a new run: the game's statics fresh, then typed commands.</summary>
static class Play
{
	static string prefs = Path.Combine(Path.GetTempPath(), "game-tests-PlayerPrefs.txt");
	static Dictionary<FieldInfo, object> initial;
	public static StringWriter Out;

	/// <summary>A new run up to the main menu; keepPrefs starts from what the last run saved.</summary>
	public static void Start(bool keepPrefs = false, bool toMenu = true)
	{
		if (!keepPrefs) File.Delete(prefs);
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(GameManager).Assembly.GetTypes())
				if (!t.IsGenericTypeDefinition && !t.Name.Contains("<"))
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) initial[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
		{
			// the first values again, with their lists, sets and arrays emptied
			MethodInfo clear = field.Value == null ? null : field.Value.GetType().GetMethod("Clear", Type.EmptyTypes);
			if (clear != null) clear.Invoke(field.Value, null);
			else if (field.Value is Array) Array.Clear((Array)field.Value);
			field.Key.SetValue(null, field.Value);
		}
		UnityEngine.Random.seed = 1;
		Console.SetOut(Out = new StringWriter());
		Program.Start(prefs);
		if (toMenu) Do("wait 1.1");
	}

	/// <summary>The end of input: PlayerPrefs saved, then a new run.</summary>
	public static void Restart()
	{
		PlayerPrefs.Save();
		Start(keepPrefs: true);
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Program.Command(c);
	}

	/// <summary>The text of the shown label of that name, else null.</summary>
	public static string Label(string name)
	{
		GameObject go = Engine.objects.Find(g => g.name == name && g.GetComponent<UILabel>() && Program.Shown(g));
		return go ? go.GetComponent<UILabel>().text : null;
	}

	public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name); }

	public static bool Printed(string text) { return Out.ToString().Contains(text); }

	/// <summary>Forgets what was printed so far.</summary>
	public static void Clear() { Out.GetStringBuilder().Clear(); }
}
