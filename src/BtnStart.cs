using UnityEngine;

/// <summary>
/// On click, opens the weapon menu without changing the game state.
/// </summary>
public class BtnStart : MonoBehaviour {

    void OnClick()
    {
        MenuManager.EnterMenuState(MenuState.WeaponMenu);
    }
}
