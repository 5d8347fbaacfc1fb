using UnityEngine;

/// <summary>
/// Copies game values to labels each frame while playing, and the end stats once the game is over.
/// </summary>
public class GameUIManager : MonoBehaviour {
							
	// coins UILable
	public UILabel coins;
	// bullet UILabel
	public UILabel bullet;
	// grenade UILabel
	public UILabel grenade;
	// score UILabel
	public UILabel score;
	// bulletInMagzine UILabel
	public UILabel bulletInMagzine;
	// healthCount UILabel
	public UILabel healthCount;
	// survive time UILabel
	public UILabel survivalTime;
	// killed zombie count
	public UILabel killedZombie;
	// shoot bullet count
	public UILabel shootBullet;
	// hit bullet count
	public UILabel hitBullet;
	// hit ratio
	public UILabel hitRatio;
	// used grenade count
	public UILabel usedGrenade;
	// player rank
	public UILabel playerRank;
	
	// helth bar
	public UISlider healthBar;
	// magzine bar
	public UISlider magzineBar;
	
	// my gun
	private Gun myGun;
	
	void Start() {
		// This reference is never read; the labels use GunManager.myGun.
		myGun = GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>();
	}
	
	void Update() {
		// if is playing
		if (GameManager.currentState == GameState.Playing) {
			coins.text = DataManager.coins.ToString();
			// Assumes a gun exists whenever the state is Playing.
			bullet.text = GunManager.myGun.TotalBulletCount.ToString();
			grenade.text = DataManager.grenadeCount.ToString();
			score.text = DataManager.score.ToString();
			healthCount.text = DataManager.health.ToString() + "/" + DataManager.maxHealth.ToString();
			if (GunManager.myGun.isReloading) {
				bulletInMagzine.text = LanguageManager.GetText("Reloading");
			} else {
				bulletInMagzine.text = GunManager.myGun.BulletInMagzine.ToString() + "/" + GunManager.myGun.Magzine.ToString();
			}
			// update health bar
			healthBar.sliderValue = DataManager.health / DataManager.maxHealth;
			magzineBar.sliderValue = (float)GunManager.myGun.BulletInMagzine / GunManager.myGun.Magzine;
		}
		if (GameManager.currentState == GameState.Over) {
			// update survive time
			survivalTime.text = GameManager.playingTime.ToString("0.00") + "  s";
			// update killed zombie
			killedZombie.text = DataManager.killedZombie.ToString();
			// update shoot bullet count
			shootBullet.text = DataManager.shootBullet.ToString();
			// update hit bullet count
			hitBullet.text = DataManager.hitBullet.ToString();
			// update hit ratio
			if (DataManager.shootBullet != 0) hitRatio.text = (((float)DataManager.hitBullet / DataManager.shootBullet) * 100).ToString("0.00") + "  %";
			else hitRatio.text = "0";
			// update used Grenade count
			usedGrenade.text = DataManager.usedGrenade.ToString();
			// update player rank
			playerRank.text = DataManager.playerRank == -1 ? LanguageManager.GetText("ClickLeaderboard"):DataManager.playerRank.ToString();
		}
	}
}
