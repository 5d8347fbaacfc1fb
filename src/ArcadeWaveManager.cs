using UnityEngine;

/// <summary>
/// Counts arcade waves and saves progress so a new session resumes from the last wave reached.
/// </summary>
public class ArcadeWaveManager : MonoBehaviour {
	
	// current wave count
	public static int currentWave;
		
	void Start() {
		// get current wave from database
		currentWave = PlayerPrefs.GetInt("CurrentWave", 0);	
	}
	
	void Update() {
		// if game state is playing && can start next wave && zombie count is 0, start next wave
		if (GameManager.currentState == GameState.Playing && ArcadeSpawnManager.startNextWave && ZombieManager.ZombieCount == 0) {
			// startNextWave is true at reset, so the first wave starts immediately; later waves
			// wait for the 8-second delay.
			StartNewWave();
		}
		
		// debug: skip a wave
		if (Input.GetKeyDown(KeyCode.Equals)) {
			// The key raises the wave number without starting or ending a wave.
			currentWave ++;
		}
	}
	
	void StartNewWave() {
		// add wave count
		currentWave ++;
		// save wave count
		PlayerPrefs.SetInt("CurrentWave", currentWave - 1);
		
		// Saves currentWave - 1 so reloading restarts this wave rather than skipping it.
		print("Start Wave " + currentWave);
		
		// display full screen ad every 3 waves
		if (currentWave % 3 == 0) AD.ShowFullScreenAD();
		
		// display wave label
		Display.ShowWaveLabel(currentWave);
		
		// spawn interval shortens by 0.5 s per wave, down to 1 s
		ArcadeSpawnManager.StartSpawn(Mathf.Clamp(4 - (currentWave * 0.5f), 1, 4), Mathf.Clamp(currentWave*2, 5, 50));
				
	}
	
	/// <summary>
	/// Reloads the saved wave instead of zeroing it, so arcade progress survives a restart.
	/// </summary>
	public static void Reset() {
		// get current wave from database
		currentWave = PlayerPrefs.GetInt("CurrentWave", 0);
	}
}
