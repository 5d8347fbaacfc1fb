using UnityEngine;

/// <summary>
/// On click, enters the playing game and menu states, then calls GameManager.GameStart.
/// </summary>
public class BtnPlay : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameState.Playing);
        MenuManager.EnterMenuState(MenuState.GamePlayingMenu);
        GameManager.GameStart();
    }

}
