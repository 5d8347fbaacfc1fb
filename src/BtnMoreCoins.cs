using UnityEngine;

/// <summary>
/// On click, pauses the game and opens the more-coins menu.
/// </summary>
public class BtnMoreCoins : MonoBehaviour {
    void OnClick()
    {
        GameManager.EnterGameState(GameState.Pause);
        MenuManager.EnterMenuState(MenuState.MoreCoinsMenu);
    }
}
