/*
 * Keeps the player's stats in static fields that other scripts read and change directly. Awake
 * calls Reset, which clears the per-run counters, despawns both pools and loads coins, max health
 * and grenades from PlayerPrefs. Every method that changes coins or grenades writes the new value
 * back to PlayerPrefs, while score and the kill, shot, hit and grenade-use counters stay in
 * memory. The two Buy methods turn coins into bullets or grenades at a fixed ratio, limited by the
 * room left.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {
	
	
	// health
	public static float health = 0;
	
	// current score
	public static int score;
	// coin count
	public static int coins;
	
	// max lives and health and grenade
	public static int maxLives, maxHealth, maxGrenade;
	// grenade count
	public static int grenadeCount;
	
	// killed zombie count
	public static int killedZombie;
	// shoot bullet count
	public static int shootBullet;
	// hit bullet count
	public static int hitBullet;
	// used grenade count
	public static int usedGrenade;
	
	// player's rank, not sign in = -1
	public static int playerRank;
	
	// game mode
	public static GameMode mode;
	
	// is debugging mode
	public static bool debugging;
	
	void Awake() {
		// set values
		Reset();
	}
	
	/// <summary>
	/// The hurt sound plays on every call. Health is not clamped here, so it can go below zero. At
	/// zero or below, the game enters Over, the game-over menu opens and both pools are despawned.
	/// </summary>
	public static void ReduceHealth(float count) {
		// play hurt sound
		AudioController.Play("Player_Hurt");
		
		// reduce health
		health -= count;
		// is dead
		if (health <= 0) {
			GameManager.EnterGameState(GameState.Over);
			MenuManager.EnterMenuState(MenuState.GameOverMenu);
			PoolManager.Pools["Pool"].DespawnAll();
			PoolManager.Pools["UI"].DespawnAll();
		}
	}
	
	public static void AddHealth(int count) {
		// The cap is 100, not maxHealth.
		health = Mathf.Clamp(health + count, 0, 100);
	}
	
	public static void AddScore(int count) {
		score += count;
	}
	
	public static void ReduceScore(int count) {
		score -= count;
	}
	
	public static void AddCoinAndEXP(int count) {
		coins += count;
		PlayerPrefs.SetInt("Coins", coins);
	}
	
	public static void ReduceCoin(int count) {
		// Never goes below zero: with 2 coins, a cost of 5 leaves 0.
		coins = Mathf.Clamp(coins - count, 0, 100000000);
		PlayerPrefs.SetInt("Coins", coins);
	}
	
	public static void AddCoin(int count) {
		// Reloads the stored value first (10 if none), so the in-memory count is replaced before
		// adding.
		coins = PlayerPrefs.GetInt("Coins", 10);
		coins += count;
		PlayerPrefs.SetInt("Coins", coins);
	}
	
	public static void AddKilledZombie(int count) {
		// The argument is ignored and each call adds exactly one, as in the three counters below.
		killedZombie ++;
	}
	
	public static void AddShootBullet(int count) {
		shootBullet ++;
	}
	
	public static void AddHitBullet(int count) {
		hitBullet ++;
	}
	
	public static void AddUsedGrenade(int count) {
		usedGrenade ++;
	}
	
	public static void AddGrenadeCount(int count) {
		// Kept within 0 to maxGrenade before saving.
		grenadeCount = Mathf.Clamp(grenadeCount + count, 0, maxGrenade);
		PlayerPrefs.SetInt("GrenadeCount", grenadeCount);
	}
	
	public static void ReduceGrenadeCount(int count) {
		grenadeCount = Mathf.Clamp(grenadeCount - count, 0, maxGrenade);
		PlayerPrefs.SetInt("GrenadeCount", grenadeCount);
	}
	
	public static void BuyBullet(int coinCount) {
		// 1 coin every 100 bullets
		int coinRatio = 100;
		
		// With no coins, only the sound, the message and the add-coins hint run.
		if (coins > 0) {
			
			// First branch: the room exceeds the requested coinCount*100 bullets. It spends
			// coinCount coins, or all coins when coins is not above coinCount.
			if (GunManager.myGun.MaxBulletCount - GunManager.myGun.TotalBulletCount > coinCount * coinRatio) {
				if (coins > coinCount) {
					GunManager.myGun.BulletAdd(coinCount * coinRatio);
					ReduceCoin(coinCount);
				} else {
					GunManager.myGun.BulletAdd(coins * coinRatio);
					ReduceCoin(coins);	
				}
				// play sound
				AudioController.Play("Buy_Bullet");
				
			} else if (GunManager.myGun.MaxBulletCount != GunManager.myGun.TotalBulletCount) {
				// The room is smaller here, so integer division plus one rounds up: a room of 250
				// costs 3 coins and adds 300 bullets.
				int coinNeed = (GunManager.myGun.MaxBulletCount - GunManager.myGun.TotalBulletCount) / coinRatio + 1;
				if (coins > (coinNeed)) {
					GunManager.myGun.BulletAdd(coinNeed * coinRatio);
					ReduceCoin(coinNeed);
				} else {
					GunManager.myGun.BulletAdd(coins * coinRatio);
					ReduceCoin(coins);	
				}
				// play sound
				AudioController.Play("Buy_Bullet");
			}
				
		} else {
			// play sound
			AudioController.Play("NotEnoughCoins");
			Display.ShowText("Not enough coins!", 500);
			Display.ShowAddCoinsHint();
		}
	}
	
	public static void BuyGrenade(int coinCount) {
		// 1 coin every 3 grenades
		int coinRatio = 3;
		
		if (coins > 0) {
			
			if (maxGrenade - grenadeCount > coinCount * coinRatio) {
				if (coins > coinCount) {
					AddGrenadeCount(coinCount * coinRatio);
					ReduceCoin(coinCount);
				} else {
					AddGrenadeCount(coins * coinRatio);
					ReduceCoin(coins);	
				}
				// play sound
				AudioController.Play("Buy_Bullet");
				
			} else if (maxGrenade != grenadeCount) {
				// No rounding up: a room of 5 costs 1 coin and adds 3 grenades.
				int coinNeed = (maxGrenade - grenadeCount) / coinRatio;
				if (coins > (coinNeed)) {
					AddGrenadeCount(coinNeed * coinRatio);
					ReduceCoin(coinNeed);
				} else {
					AddGrenadeCount(coins * coinRatio);
					ReduceCoin(coins);	
				}
				// play sound
				AudioController.Play("Buy_Bullet");
			}
				
		} else {
			// play sound
			AudioController.Play("NotEnoughCoins");
			Display.ShowText("Not enough coins!", 500);
			Display.ShowAddCoinsHint();
		}
	}

	public static void Reset() {
		// destroy all spawned objects
		PoolManager.Pools["Pool"].DespawnAll();
		PoolManager.Pools["UI"].DespawnAll();
		score = 0;
		killedZombie = 0;
		shootBullet = 0;
		hitBullet = 0;
		usedGrenade = 0;
		// get data from database
		coins = PlayerPrefs.GetInt("Coins", 10);
		maxHealth = PlayerPrefs.GetInt("MaxHealth", 100);
		// Fixed at 999 and not read from PlayerPrefs.
		maxGrenade = 999;
		
		playerRank = -1;
		
		// initial
		health = maxHealth;
		grenadeCount = PlayerPrefs.GetInt("GrenadeCount", 3);
		// A stored count of 1 becomes 3. The raised value is saved only on the next grenade
		// change.
		grenadeCount = grenadeCount >= 3?grenadeCount:3;
		// The coin override is kept only in memory until a coin change saves it. The stored Rated
		// and FacebookLike flags are cleared, and Language is set to -1.
		if (debugging) {
			coins = 100000;
			PlayerPrefs.SetInt("Rated", 0);
			PlayerPrefs.SetInt("FacebookLike", 0);
			PlayerPrefs.SetInt("Language",-1);
		}
	}
}
