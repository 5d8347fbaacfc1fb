using UnityEngine;

/// <summary>
/// On click, resets the game state to NotStart and opens the weapon menu.
/// </summary>
public class BtnRestart : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameState.NotStart);
        MenuManager.EnterMenuState(MenuState.WeaponMenu);
    }
}
