using UnityEngine;

/// <summary>
/// On click, pauses the game and opens the pause menu.
/// </summary>
public class BtnPause : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameState.Pause);
        MenuManager.EnterMenuState(MenuState.PauseMenu);
    }
}
