using UnityEngine;

/// <summary>
/// On click, sets the game state to NotStart and opens the settings menu.
/// </summary>
public class BtnSettings : MonoBehaviour {
	void OnClick ()
    {
        GameManager.EnterGameState(GameState.NotStart);
        MenuManager.EnterMenuState(MenuState.SettingsMenu);
	}
}
