using UnityEngine;

/// <summary>
/// Holds the current game state and tells listeners through OnEnterState.
/// </summary>
public class GameManager : MonoBehaviour {
	
	// delegate enter state
	public delegate void _EnterGameState(GameState state);
	// event declear
	public static event _EnterGameState OnEnterState;
		
	public static GameState lastState;
	public static GameState currentState = GameState.NotStart;
	
	// survive time
	public static float playingTime;
	
	void Start() {
		EnterGameState(GameState.NotStart);
		
		// buy default gun
		BuyDefaultGun();
	}
	
	public static void EnterGameState(GameState state) {
		// lastState records the state before each switch, even when the state is the same.
		lastState = currentState;
		currentState = state;	
		//fire event
		if (OnEnterState != null) {
			// The print happens only when there are listeners.
			OnEnterState(state);
			print("Enter Game State: " + state);
		}
	}
	
	/// <summary>
	/// DataManager.Reset goes first because it clears the pools the zombie and wave resets rely on.
	/// Only the active mode's managers are reset.
	/// </summary>
	public static void Reset() {
		playingTime = 0f;
		
		// reset data
		DataManager.Reset();
		
		// reset zombies
		ZombieManager.Reset();
		
		
		if (DataManager.mode == GameMode.Endless) {
			// reset wave
			EndlessWaveManager.Reset();
			// reset spawn manager
			EndlessSpawnManager.Reset();
		} 
		
		if (DataManager.mode == GameMode.Arcade) {
			// reset wave
			ArcadeWaveManager.Reset();
			// reset spawn manager
			ArcadeSpawnManager.Reset();
		}
		
		// clear grenade explosion
		ClearGrenadeExplosion();
	}
	
	void Update() {
		// if is playing
		if (currentState == GameState.Playing) {
			// calculate survive time
			playingTime += Time.deltaTime;	
		}
		
		// debug: add 10K coins
		if (Input.GetKeyDown(KeyCode.A)) {
			// A debug key that adds coins during play.
			print("Add coins");
			DataManager.AddCoin(10000);
		}
	}
	
	static void ClearGrenadeExplosion() {
		// Explosions are destroyed here, not despawned through the pool.
		GameObject[] grenadeExplosions = GameObject.FindGameObjectsWithTag("Explosion");
		foreach (GameObject explosion in grenadeExplosions) {
			Destroy(explosion);	
		}
	}
	
	public static void GameStart() {
		GunManager.DespawnGun();
		Reset();
		GunManager.SpawnGun();
		PlayerAnim.SetHoldAndFireAnimation();	
	}
	
	static void BuyDefaultGun() {
		// A new install gets the default gun bought and equipped; saved choices are never changed.
		bool browningBought = PlayerPrefs.GetInt("BrowningBought", 0) == 1 ? true:false;
		if (!browningBought) {
			// browning
			PlayerPrefs.SetInt("BrowningBought", 1);
			PlayerPrefs.SetInt("BrowningEquiped", 1);
		}
	}
	
}
