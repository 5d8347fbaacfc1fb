using UnityEngine;

/// <summary>
/// On click, returns the game to Playing and shows the gameplay menu.
/// </summary>
public class BtnResume : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameState.Playing);
        MenuManager.EnterMenuState(MenuState.GamePlayingMenu);
    }
	
}
