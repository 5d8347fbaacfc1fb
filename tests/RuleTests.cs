/*
 * Checks the rules under the features with the same Play commands: shop prices and upgrade levels,
 * purchase caps, stat bounds, wave and spawn counts, touch reading, camera limits, the zombie
 * count's zero event, prop odds and animator states. Helpers build the common starting points: a
 * shop with the shotgun bought and equipped, and an arcade game just begun.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the features rest on, grouped by part of the game.</summary>
public class RuleTests
{
	/// <summary>
	/// Starts with 10 coins, adds 10000 with key A and buys the 2000-coin shotgun, leaving 8010. It
	/// then equips the shotgun so its upgrade buttons are active.
	/// </summary>
	static void ShotgunShop()
	{
		Play.Start();
		Play.Do("click BtnStart", "key A", "click BtnBuyWeaponShotgun", "click BtnEquipShotgun");
	}

	/// <summary>
	/// The not-enough-coins panel counts as shown when its label is shown.
	/// </summary>
	static bool PanelShown() { return Play.Label("LabelNotEnoughCoins") != null; }

	[Fact]
	public void GunDataBuyTakesAnEqualBalanceButUpgradesNeedMore()
	{
		Play.Start();
		Play.Do("click BtnStart");
		// A balance equal to the price buys the shotgun and leaves 0 with no panel. 100 coins do
		// not buy the 100-coin damage upgrade, but 101 coins do, leaving 1.
		DataManager.coins = 2000;
		Play.Do("click BtnBuyWeaponShotgun", "click BtnEquipShotgun");
		Assert.Equal(0, DataManager.coins);
		Assert.False(PanelShown());
		DataManager.coins = 100;
		Play.Do("click BtnUpgradeDamageShotgun");
		Assert.True(PanelShown());
		Assert.Equal("3.0", Play.Label("LabelDamageShotgun"));
		DataManager.coins = 101;
		Play.Do("click BtnUpgradeDamageShotgun");
		Assert.Equal("3.8", Play.Label("LabelDamageShotgun"));
		Assert.Equal(1, DataManager.coins);
	}

	[Fact]
	public void GunDataLevelsAreKeptAndTheSpawnedGunTakesTheirStats()
	{
		ShotgunShop();
		// Four magazine upgrades reach the top level and one reload upgrade does not; after
		// Restart, both levels must come back from the saved prefs.
		for (int i = 0; i < 4; i++) Play.Do("click BtnUpgradeMagzineShotgun");
		Play.Do("click BtnUpgradeReloadingShotgun");
		Play.Restart();
		Play.Do("click BtnStart");
		Assert.Equal("MAX", Play.Label("LabelMagzineMaxShotgun"));
		Assert.Null(Play.Find("BtnUpgradeMagzineShotgun"));
		Assert.Equal("2.6", Play.Label("LabelReloadingShotgun"));
		Assert.Null(Play.Label("LabelReloadingMaxShotgun"));
		// The gun spawned in the next game takes those levels: a 12-round magazine, full, and
		// damage still 3.
		Play.Do("click BtnArcadeMode", "wait 0.1");
		Assert.Equal(12, GunManager.myGun.Magzine);
		Assert.Equal(12, GunManager.myGun.BulletInMagzine);
		Assert.Equal(3, GunManager.myGun.Damage);
	}

	/// <summary>
	/// A new arcade game, with a short wait before a test reads or changes the gun.
	/// </summary>
	static void InGame()
	{
		Play.Start();
		Play.Do("click BtnStart", "click BtnArcadeMode", "wait 0.1");
	}

	[Theory]
	[InlineData(899, 10, 999, 8)]     // exactly 100 free: the +1 rounds up to 2 coins
	[InlineData(899, 1, 999, 0)]      // 2 coins needed, 1 coin buys what it can
	[InlineData(999, 10, 999, 10)]    // full: nothing is bought
	public void BulletsAreBoughtAtAndNearTheCap(int carried, int coins, int after, int coinsAfter)
	{
		InGame();
		// Carried bullets and coins are set after the gun exists, so the purchase sees them.
		GunManager.myGun.TotalBulletCount = carried;
		DataManager.coins = coins;
		Play.Do("key Alpha1");
		Assert.Equal(after, GunManager.myGun.TotalBulletCount);
		Assert.Equal(coinsAfter, DataManager.coins);
	}

	[Theory]
	[InlineData(995, 998, 9)]   // 4 free: 4 / 3 = one coin for 3
	public void GrenadesAreBoughtNearTheCap(int count, int after, int coinsAfter)
	{
		InGame();
		DataManager.grenadeCount = count;
		Play.Do("key Alpha2");
		Assert.Equal(after, DataManager.grenadeCount);
		Assert.Equal(coinsAfter, DataManager.coins);
	}

	[Fact]
	public void HealthCoinsAndGrenadesStayInTheirBounds()
	{
		InGame();
		// At full health, 50 more keeps health at 100. Taking 50 coins from 10 leaves 0, and
		// taking 10 grenades from 3 leaves 0.
		DataManager.AddHealth(50);
		Assert.Equal(100, DataManager.health);
		DataManager.ReduceCoin(50);
		Assert.Equal(0, DataManager.coins);
		DataManager.ReduceGrenadeCount(10);
		Assert.Equal(0, DataManager.grenadeCount);
	}

	[Fact]
	public void ArcadeWavesClampToOneSecondAndFiftyZombies()
	{
		Play.Start();
		// A saved wave of 30 starts arcade mode at wave 31 with 50 zombies to spawn. The first
		// spawns between 0.95 and 1.05 s in.
		PlayerPrefs.SetInt("CurrentWave", 30);
		Play.Do("click BtnStart", "click BtnArcadeMode");
		Assert.Equal(31, ArcadeWaveManager.currentWave);
		Assert.Equal(50, ArcadeSpawnManager.targetSpawnCount);
		Play.Do("wait 0.95");
		Assert.Equal(0, ZombieManager.ZombieCount);
		Play.Do("wait 0.1");
		Assert.Equal(1, ZombieManager.ZombieCount);
	}

	[Fact]
	public void EndlessWavesStartAtOneAndGrowByThree()
	{
		Play.Start();
		// The same saved wave still starts endless mode at wave 1 with 5 to spawn. Held fire
		// clears that wave within 26.5 s, giving wave 2 with 6.
		PlayerPrefs.SetInt("CurrentWave", 30);
		Play.Do("click BtnStart", "click BtnEndlessMode");
		Assert.Equal(1, EndlessWaveManager.currentWave);
		Assert.Equal(5, EndlessSpawnManager.targetSpawnCount);
		Play.Do("press BtnShoot", "wait 26.5");
		Assert.Equal(2, EndlessWaveManager.currentWave);
		Assert.Equal(6, EndlessSpawnManager.targetSpawnCount);
	}

	[Fact]
	public void SpawnsSkippedAtTheZombieCapDoNotCount()
	{
		InGame();
		// With a cap of one zombie, 11 s bring one zombie and one counted spawn, so blocked spawns
		// are not counted.
		ZombieManager.maxZombieCount = 1;
		Play.Do("wait 11");
		Assert.Equal(1, ZombieManager.ZombieCount);
		Assert.Equal(1, ArcadeSpawnManager.spawnedCount);
	}

	[Fact]
	public void ASecondGameStartsFreshWithOneGun()
	{
		Play.Start();
		// After a finished endless game, restarting resets health, the counters, the zombies, the
		// wave and the play time, and leaves one gun.
		Play.Do("click BtnStart", "click BtnEndlessMode", "press BtnShoot", "wait 45", "release BtnShoot");
		Assert.Equal(GameState.Over, GameManager.currentState);
		Play.Do("click BtnRestart", "click BtnEndlessMode");
		Assert.Equal(100, DataManager.health);
		Assert.Equal(0, DataManager.shootBullet + DataManager.killedZombie + DataManager.score);
		Assert.Equal(0, ZombieManager.ZombieCount);
		Assert.Equal(1, EndlessWaveManager.currentWave);
		Assert.Single(GameObject.FindGameObjectsWithTag("Gun"));
		Assert.True(GameManager.playingTime < 0.1f);
	}

	[Fact]
	public void TouchManagerCountsShortReleasesAsClicksAndReadsSwipes()
	{
		Play.Start();
		// A press and release in place is a click. A 40-pixel move right reads RIGHT and a
		// 50-pixel move to y 350 reads UP. A move of zero reads NONE while the last direction
		// stays UP, and a release after moving is no click.
		Play.Do("down 0 700 300", "up 0");
		Assert.True(TouchManager.touches[0].clicked);
		Play.Do("down 0 700 300", "move 740 300");
		Assert.Equal(TouchManager.SwipeDirection.RIGHT, TouchManager.touches[0].currentSwipeDirection);
		Play.Do("move 740 350");
		Assert.Equal(TouchManager.SwipeDirection.UP, TouchManager.touches[0].currentSwipeDirection);
		Play.Do("move 740 350");
		Assert.Equal(TouchManager.SwipeDirection.NONE, TouchManager.touches[0].currentSwipeDirection);
		Assert.Equal(TouchManager.SwipeDirection.UP, TouchManager.touches[0].lastSwipeDirection);
		Play.Do("up 0");
		Assert.False(TouchManager.touches[0].clicked);
	}

	[Fact]
	public void CameraPitchStaysWithinItsLimits()
	{
		InGame();
		// Dragging on the left from y 600 to 0 tilts the pitch to its limit near 30; dragging back
		// down returns it to 0.
		Play.Do("down 0 100 600");
		for (int y = 550; y >= 0; y -= 50) Play.Do("move 100 " + y);
		Assert.InRange(Play.Find("CameraRig").transform.eulerAngles.x, 29.9f, 30.01f);
		for (int y = 50; y <= 600; y += 50) Play.Do("move 100 " + y);
		Assert.InRange(Play.Find("CameraRig").transform.eulerAngles.x, 0, 0.01f);
	}

	[Fact]
	public void ZombieCountRaisesItsZeroEventOnlyOnTheStepToZero()
	{
		Play.Start();
		int raised = 0;
		// Two adds and three reductions raise the event once: on the second reduction, and not
		// again on the third.
		ZombieManager.WhenZombieIsZero += () => raised++;
		ZombieManager.AddZombieCount();
		ZombieManager.AddZombieCount();
		ZombieManager.ReduceZombieCount();
		Assert.Equal(0, raised);
		ZombieManager.ReduceZombieCount();
		ZombieManager.ReduceZombieCount();
		Assert.Equal(1, raised);
	}

	[Fact]
	public void PropsDropTheLastPropMostAndNeverItFromTheSecondRoll()
	{
		InGame();
		// 2000 drops at y -50 in a fresh game: coins appear between 250 and 350 times, and each
		// other prop between 30 and 85 times.
		for (int i = 0; i < 2000; i++) PropsManager.Spawn(new Vector3(0, -50, 0));
		var dropped = GameObject.FindGameObjectsWithTag("Props").GroupBy(p => p.name).ToDictionary(g => g.Key, g => g.Count());
		Assert.InRange(dropped["PropsAddCoin(Clone)"], 250, 350);
		foreach (string other in new[] { "PropsAddHealth(Clone)", "PropsAddBullet(Clone)", "PropsAddGrenade(Clone)" })
			Assert.InRange(dropped[other], 30, 85);
	}

	[Fact]
	public void AnimatorStatesFollowThePlayerAndTheZombie()
	{
		InGame();
		// The player animator enters Browning_Fire on the press and Browning_Hold after release.
		// After 3.5 s more the zombie attacks, a shot moves it to Hitten, and a held second moves
		// it to Over.
		Animator player = Play.Find("Player").GetComponent<Animator>();
		Play.Do("press BtnShoot");
		Assert.True(player.GetCurrentAnimatorStateInfo(0).IsName("Browning_Fire"));
		Play.Do("release BtnShoot", "wait 0.1");
		Assert.True(player.GetCurrentAnimatorStateInfo(0).IsName("Browning_Hold"));
		Play.Do("wait 3.5");
		Animator zombie = GameObject.FindGameObjectWithTag("Zombie").GetComponent<Animator>();
		Assert.True(zombie.GetCurrentAnimatorStateInfo(0).IsName("Base.Attack"));
		Play.Do("press BtnShoot", "release BtnShoot");
		Assert.True(zombie.GetCurrentAnimatorStateInfo(0).IsName("Base.Hitten"));
		Play.Do("press BtnShoot", "wait 1");
		Assert.True(zombie.GetCurrentAnimatorStateInfo(0).IsName("Base.Over"));
	}
}
