using UnityEngine;

/// <summary>
/// Endless waves always begin at 1; progress is not saved.
/// </summary>
public class EndlessWaveManager : MonoBehaviour {
	
	// current wave count
	public static int currentWave;
	
	void Update() {
		// if game state is playing && can start next wave && zombie count is 0, start next wave
		if (GameManager.currentState == GameState.Playing && EndlessSpawnManager.startNextWave && ZombieManager.ZombieCount == 0) {
			// Only reached once the 8-second delay has set startNextWave.
			StartNewWave();
		}
		
		// debug: skip a wave
		if (Input.GetKeyDown(KeyCode.Equals)) {
			currentWave ++;
		}
	}
	
	/// <summary>
	/// Three zombies per wave, clamped to 5..50; wave 1 spawns 5 and wave 17 reaches 50. The
	/// interval is 3.5 s at wave 1 and 1 s from wave 6.
	/// </summary>
	void StartNewWave() {
		// add wave count
		currentWave ++;
		
		print("Start Wave " + currentWave);
		
		// display full screen ad every 3 waves
		if (currentWave % 3 == 0) AD.ShowFullScreenAD();
		
		// display wave label
		Display.ShowWaveLabel(currentWave);
		
		// spawn interval shortens by 0.5 s per wave, down to 1 s
		EndlessSpawnManager.StartSpawn(Mathf.Clamp(4 - (currentWave * 0.5f), 1, 4), Mathf.Clamp(currentWave*3, 5, 50));
				
	}
	
	/// <summary>
	/// Zero, so the next StartNewWave begins at wave 1.
	/// </summary>
	public static void Reset() {
		currentWave = 0;
	}
}
