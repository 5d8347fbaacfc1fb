using UnityEngine;

/// <summary>
/// On click, keeps the game in Pause and opens the settings menu.
/// </summary>
public class BtnSettingsPauseMenu : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameState.Pause);
        MenuManager.EnterMenuState(MenuState.SettingsMenu);
    }
}
