/*
 * Loads the saved sound and language preferences in Awake and applies each through static setters
 * that also write the value back to PlayerPrefs. Setting the language loads its file and then
 * raises SwitchLanguage so that listeners can refresh. When no language has been saved, the system
 * language picks English or Chinese, with English as the fallback.
 */
using UnityEngine;

public class Settings : MonoBehaviour 
{
	public delegate void ChangeLanguage (Language l);
	public static event ChangeLanguage SwitchLanguage;

	public static bool SoundOn;
	public static Language currentLanguage;
	
	void Awake ()
	{
		LoadAllSettings();
	}
	
	void LoadAllSettings ()
	{
		//	Sound
		SoundOn = PlayerPrefs.GetInt("SoundOn", 1) == 1 ? true : false;
		SetSoundOn(SoundOn);
		
		//	Language
		if (PlayerPrefs.GetInt("Language", -1) == -1)
		{
			// A missing key, or a stored -1, means no language has been chosen yet.
			AutoSelectLanguage();
		}
		else
		{
			// The default of 1 is never used here, because the key is already known to exist.
			currentLanguage = (Language)PlayerPrefs.GetInt("Language", 1);
			SetLanguage(currentLanguage);
		}
	}
	
	void AutoSelectLanguage ()
	{
		switch (Application.systemLanguage)
		{
			case SystemLanguage.English:
				SetLanguage(Language.English);
				break;
			case SystemLanguage.Chinese:
				SetLanguage(Language.Chinese);
				break;
			default:
				SetLanguage(Language.English);
				break;
		}
	}
	
	public static void SetSoundOn (bool canWork)
	{
		SoundOn = canWork;
		
		PlayerPrefs.SetInt("SoundOn", canWork?1:0);
		
		print("Sound = " + canWork);
		
		// This sets the global listener volume, so muting silences all audio, not only this
		// object's.
		AudioListener.volume = canWork?1:0;
	}
	
	public static void SetLanguage (Language v)
	{
		LanguageManager.LoadLanguageFile(v);
		
		currentLanguage = v;
		
		PlayerPrefs.SetInt("Language", (int)currentLanguage);
		
		print("Language = " + currentLanguage);

		// The file is loaded before the event fires, so listeners already see the new language.
		if (SwitchLanguage != null)
		{
			SwitchLanguage(v);
		}
	}
	
	void Reset ()
	{
		// Reset is the editor callback for adding or resetting the component; it changes only the
		// static fields and saves nothing.
		SoundOn = true;
		currentLanguage = Language.English;
	}
}
