/*
 * On click, returns the game and the menu to the states recorded in their lastState fields.
 */
using UnityEngine;

public class BtnBack : MonoBehaviour {

    void OnClick()
    {
        GameManager.EnterGameState(GameManager.lastState);
        MenuManager.EnterMenuState(MenuManager.lastState);
    }
}
