using UnityEngine;

/// <summary>
/// Shows the panel of the current menu state and hides the others.
/// </summary>
public class MenuManager : MonoBehaviour {
	
	// panels, in MenuState order
	public PanelControl[] panels;
	
	public static MenuState lastState;
	public static MenuState currentState;
	
	// private panels
	private static PanelControl[] _panels;
	
	void Awake() {
		_panels = panels;
	}
	
	void Start() {
		EnterMenuState(MenuState.MainMenu);
	}
	
	public static void EnterMenuState(MenuState state) {
		lastState = currentState;
		currentState = state;
		for (int i = 0; i < _panels.Length; i ++) {
			if (i == (int)state) {
				_panels[i].Show();
			} else {
				_panels[i].Hide();
			}
		}
		print("Enter Menu State: " + state);
	}
}
