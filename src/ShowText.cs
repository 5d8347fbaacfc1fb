using UnityEngine;

/// <summary>
/// Fills the attached UILabel with the LanguageManager text for textKey, once at Start and again on
/// each Settings.SwitchLanguage event. The handler is subscribed in Start and removed in OnDestroy,
/// so the static event stops calling this object once it is destroyed.
/// </summary>
public class ShowText : MonoBehaviour {
    public string textKey;

    private UILabel label;

    private void Start()
    {
        label = GetComponent<UILabel>();
        if (label)
        {
            label.text = LanguageManager.GetText(textKey);
        }
        // The handler is subscribed even when no label exists; it checks for the label again
        // before writing.
        Settings.SwitchLanguage += HandleSettingsSwitchLanguage;
    }

    private void OnDestroy()
    {
        Settings.SwitchLanguage -= HandleSettingsSwitchLanguage;
    }

    void HandleSettingsSwitchLanguage(Language l)
    {
        if (label)
        {
            label.text = LanguageManager.GetText(textKey);
        }
    }
}
