// Stand-in for Unity's engine (UnityEngine): time, input, application, screen, saved preferences and resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		/// <summary>Scaled time since the start; invokes fall due on it.</summary>
		public static float time { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float unscaledTime { get; private set; }

		internal static void Advance(float step)
		{
			unscaledDeltaTime = step;
			unscaledTime += step;
			deltaTime = step * timeScale;
			time += deltaTime;
		}
	}

	public enum KeyCode { A, R, Escape, Equals, Alpha1, Alpha2, Alpha3, Keypad1, Keypad2, Keypad3 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	/// <summary>Keys and mouse as the host set them for this frame; no touch screen.</summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetMouseButton(int button) { return Engine.mouse[button]; }
		public static bool GetMouseButtonDown(int button) { return Engine.mouse[button] && !Engine.lastMouse[button]; }
		public static bool GetMouseButtonUp(int button) { return !Engine.mouse[button] && Engine.lastMouse[button]; }
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum SystemLanguage { Chinese, English }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

		/// <summary>At the end of the frame everything not kept is destroyed and the level is built.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	/// <summary>Kept in memory; the host loads them from a file and saves them back.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }

		/// <summary>Host side: reads "key kind value" lines, kind i or f.</summary>
		public static void Load(string path)
		{
			file = path;
			prefs.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split('\t');
				if (part.Length != 3) continue;
				if (part[1] == "i") prefs[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
				else prefs[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
			}
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in prefs)
				lines.Add(p.Key + "\t" + (p.Value is int ? "i" : "f") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>What the host registered under the path, else the text file Resources/path.txt beside the program.</summary>
		public static Object Load(string path)
		{
			Object asset;
			if (Engine.resources.TryGetValue(path, out asset)) return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void Label(string text) { Engine.guiLabels.Add(text); }
		public static void EndArea() { }
	}
}
