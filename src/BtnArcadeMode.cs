/*
 * On click, activates only the arcade mode manager and sets the mode to Arcade. It then switches
 * the game and menu to their playing states and starts the game.
 */
using UnityEngine;

public class BtnArcadeMode : MonoBehaviour {
    public GameObject arcadeModeManager;
    public GameObject endlessModeManager;

    void OnClick()
    {
        // Both managers are switched off first, so after this click the arcade manager is the only
        // one of the two left active.
        DisableAllModeManagers();

        arcadeModeManager.SetActive(true);

        DataManager.mode = GameMode.Arcade;
        GameManager.EnterGameState(GameState.Playing);
        MenuManager.EnterMenuState(MenuState.GamePlayingMenu);
        GameManager.GameStart();  
    }

    void DisableAllModeManagers()
    {
        arcadeModeManager.SetActive(false);
        endlessModeManager.SetActive(false);
    }
}
