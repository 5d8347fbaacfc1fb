// The start: does Unity's part for the game's scripts. It builds the Logo scene, registers the Game
// scene, then runs typed commands, one a line, each followed by one frame; at the end of input it
// saves PlayerPrefs. NGUI's input camera is played here too: click and press go to the named button.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start("PlayerPrefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
		PlayerPrefs.Save();
	}

	public static void Start(string prefsFile)
	{
		PlayerPrefs.Load(prefsFile);
		Engine.RegisterLevel("Game", Scenes.Game);
		Engine.Load(Scenes.Logo);
	}

	/// <summary>Runs one command; a wrong one prints a line saying so.</summary>
	public static void Command(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		int button;
		float seconds;
		KeyCode key;
		switch (w[0])
		{
			case "click":
			case "press":
			case "release":
				if (w.Length != 2) break;
				// the release goes to the pressed button even when it has gone from view
				GameObject target = Engine.objects.Find(go => go.name == w[1] && (w[0] == "release" ? go.activeInHierarchy : Shown(go)));
				if (target == null)
				{
					Console.WriteLine("No shown button named " + w[1]);
					return;
				}
				if (w[0] == "click") target.SendMessage("OnClick");
				else
				{
					// a press on a button is a press of the left mouse button, as NGUI reads the mouse
					Engine.SetMouseButton(0, w[0] == "press");
					target.SendMessage("OnPress", w[0] == "press");
				}
				Engine.Frame();
				return;
			case "key":
				if (w.Length != 2 || char.IsDigit(w[1][0]) || !Enum.TryParse(w[1], out key)) break;
				Engine.PressKey(key);
				Engine.Frame();
				return;
			case "down":
			case "up":
				if (w.Length != (w[0] == "down" ? 4 : 2) || !int.TryParse(w[1], out button) || button < 0 || button > 2) break;
				if (w[0] == "down" && !Point(w[2], w[3])) break;
				Engine.SetMouseButton(button, w[0] == "down");
				Engine.Frame();
				return;
			case "move":
				if (w.Length != 3 || !Point(w[1], w[2])) break;
				Engine.Frame();
				return;
			case "wait":
				if (w.Length != 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) break;
				for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame();
				return;
			case "show":
				Show();
				Engine.Frame();
				return;
		}
		Console.WriteLine("Unknown command: " + line);
	}

	static bool Point(string x, string y)
	{
		float px, py;
		if (!float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out px) || !float.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out py)) return false;
		Engine.mousePosition = new Vector3(px, py, 0);
		return true;
	}

	/// <summary>Active, and every UIElementControl above it showed.</summary>
	public static bool Shown(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			UIElementControl element = t.GetComponent<UIElementControl>();
			if (element && !element.Showed) return false;
		}
		return go.activeInHierarchy;
	}

	static void Show()
	{
		Console.WriteLine("Game: " + GameManager.currentState + ", Menu: " + MenuManager.currentState);
		foreach (GameObject go in Engine.objects)
		{
			UILabel label = go.GetComponent<UILabel>();
			if (label && Shown(go)) Console.WriteLine(go.name + ": " + label.text);
		}
		foreach (string text in Engine.guiLabels) Console.WriteLine("OnGUI " + text);
	}
}
