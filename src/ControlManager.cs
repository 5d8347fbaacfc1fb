using UnityEngine;

/// <summary>
/// Maps mouse and keyboard to the same actions as the touch controls.
/// </summary>
public class ControlManager : MonoBehaviour {
	
	void Update() {
		// no gun exist, ignore buttons
		if (GunManager.myGun) {
			// fire when press left mouse button
			if (Input.GetMouseButton(0)) {
				print("Fire");
				// Holding the button keeps continuous fire on; releasing it turns fire off.
				GunManager.myGun.continusFire = true;
			} else {
				GunManager.myGun.continusFire = false;
			}
		}
		// drop grenade
		if (Input.GetMouseButtonDown(1)) {
			// Grenade throwing runs even when no gun exists.
			GrenadeSpawner.Spawn();
		}
		// reload
		if (Input.GetKeyDown(KeyCode.R) && GunManager.myGun) {
			GunManager.myGun.Reload();
		}
		// enter pause menu
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.currentState != GameState.Pause) {
			GameManager.EnterGameState(GameState.Pause);
			MenuManager.EnterMenuState(MenuState.PauseMenu);
		}
		// buy bullet
		if (Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1)) {
			DataManager.BuyBullet(1);
		}
		// buy Granade
		if (Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2)) {
			DataManager.BuyGrenade(1);
		}
		// enter get more coins menu
		if ((Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3)) && GameManager.currentState != GameState.Pause) {
			// Either 3 key is ignored while paused.
			GameManager.EnterGameState(GameState.Pause);
			MenuManager.EnterMenuState(MenuState.MoreCoinsMenu);
		}
	}
}
