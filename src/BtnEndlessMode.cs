/*
 * On click, activates only the endless mode manager and sets the mode to Endless. It then switches
 * the game and menu to their playing states and starts the game.
 */
using UnityEngine;

public class BtnEndlessMode : MonoBehaviour {
    public GameObject arcadeModeManager;
    public GameObject endlessModeManager;

    void OnClick()
    {
        // Both managers are switched off first, so after this click the endless manager is the
        // only one of the two left active.
        DisableAllModeManagers();

        endlessModeManager.SetActive(true);

        DataManager.mode = GameMode.Endless;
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
