using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the texts of the current language, read from Resources/Languages as key=value lines.
/// </summary>
public class LanguageManager {
	
	private static Dictionary<string, string> texts = new Dictionary<string, string>();
	
	public static void LoadLanguageFile(Language language) {
		texts.Clear();
		TextAsset file = Resources.Load("Languages/" + language) as TextAsset;
		foreach (string line in file.text.Split('\n')) {
			int split = line.IndexOf('=');
			if (split > 0) {
				texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
			}
		}
	}
	
	/// <summary>
	/// A key with no text gives the key itself.
	/// </summary>
	public static string GetText(string key) {
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
