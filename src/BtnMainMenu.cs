using UnityEngine;

/// <summary>
/// On click, resets the game state to NotStart and opens the main menu.
/// </summary>
public class BtnMainMenu : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameState.NotStart);
        MenuManager.EnterMenuState(MenuState.MainMenu);
    }
}
