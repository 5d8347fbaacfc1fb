using UnityEngine;

/// <summary>
/// On click, repositions the grid's children, pauses the game and opens the more-coins menu.
/// </summary>
public class BtnBuyCoins : MonoBehaviour {
    public UIGrid grid;

	void Start () {
	
	}

    void OnClick()
    {
        grid.Reposition();
        GameManager.EnterGameState(GameState.Pause);
        MenuManager.EnterMenuState(MenuState.MoreCoinsMenu);
    }
}
