/*
 * Plays each visible feature of the game in its own test. Every test begins with Play.Start, which
 * resets the game's static fields, deletes the saved PlayerPrefs file and seeds Random with 1. It
 * then drives the run with typed commands (click, press, release, key, wait, down, move, up) and
 * checks labels, menu and game states, statics and printed console lines. Play.Restart saves
 * PlayerPrefs and relaunches from that file, so tests that call it check what a second launch
 * keeps. Tests run one at a time because they share process-wide statics and the console.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>One short test for each thing the game offers, played from the start with its own commands.</summary>
public class FeatureTests
{
	/// <summary>
	/// Every object tagged Zombie, as its Zombie component, for tests that look at more than one
	/// zombie.
	/// </summary>
	static Zombie[] Zombies() { return GameObject.FindGameObjectsWithTag("Zombie").Select(z => z.GetComponent<Zombie>()).ToArray(); }

	[Fact]
	public void LogoPlaysThenGameLoadsAndSettingsSurvive()
	{
		// toMenu false skips the 1.1 s wait that Play.Start otherwise adds, so the logo scene can
		// be seen. At 0.5 s the logo is up and the game's managers are not; by 1.1 s the logo is
		// gone.
		Play.Start(toMenu: false);
		Play.Do("wait 0.5");
		Assert.NotNull(GameObject.Find("LogoManager"));
		Assert.Null(GameObject.Find("Managers"));
		Play.Do("wait 0.6");
		Assert.Null(GameObject.Find("LogoManager"));
		// Settings is found after a level load, which destroys everything not kept, so it must be
		// one of the kept objects.
		Assert.NotNull(GameObject.Find("Settings"));
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
		Assert.Equal("START", Play.Label("CaptionStart"));
	}

	[Fact]
	public void ChineseTurnsCaptionsAndBuyLabelsAndIsKept()
	{
		Play.Start();
		// Switching to Chinese changes the settings caption at once; the shotgun's price label is
		// then checked in the weapon menu.
		Play.Do("click BtnSettings", "click BtnChinese");
		Assert.Equal("设置", Play.Label("CaptionSettings"));
		Play.Do("click BtnBack", "click BtnStart");
		Assert.Equal("购买   2000", Play.Label("LabelBuyPriceShotgun"));
		// Sound is turned off directly. Restart then saves PlayerPrefs and relaunches from them,
		// so both the Chinese caption and the zero volume must come back from the saved file.
		Settings.SetSoundOn(false);
		Play.Restart();
		Assert.Equal("开始", Play.Label("CaptionStart"));
		Assert.Equal(0, AudioListener.volume);
		Play.Do("click BtnSettings", "click BtnEnglish");
		Assert.Equal("SETTINGS", Play.Label("CaptionSettings"));
	}

	[Fact]
	public void MenuButtonsReachTheirMenusAndPanelsFly()
	{
		Play.Start();
		Play.Do("wait 0.5");
		// The menu panel's resting place after half a second. The fly-in is checked against it:
		// the main panel ends 1.8 units higher and the weapon panel takes its place.
		Vector3 shown = Play.Find("MainMenuElements").transform.position;
		Play.Do("click BtnStart", "wait 0.5");
		Assert.Equal(MenuState.WeaponMenu, MenuManager.currentState);
		Assert.Equal(shown + Vector3.up * 1.8f, Play.Find("MainMenuElements").transform.position);
		Assert.Equal(shown, Play.Find("WeaponMenuElements").transform.position);
		Assert.False(Play.Find("Background").activeSelf);
		// In play, pausing shows the background again. Settings opened from pause hide the pause
		// panel, and Back returns to the pause menu with the game still paused.
		Play.Do("click BtnArcadeMode", "click BtnPause");
		Assert.True(Play.Find("Background").activeSelf);
		Assert.True(Play.Find("PauseMenuElements").activeSelf);
		Play.Do("click BtnSettingsPauseMenu");
		Assert.Equal(MenuState.SettingsMenu, MenuManager.currentState);
		Assert.False(Play.Find("PauseMenuElements").activeSelf);
		Play.Do("click BtnBack");
		Assert.Equal(MenuState.PauseMenu, MenuManager.currentState);
		Assert.Equal(GameState.Pause, GameManager.currentState);
		Play.Do("click BtnMainMenu");
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
		Play.Do("click BtnSettings", "click BtnBack");
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
		// Escape, the main menu and BtnPlay start a new game. Held fire for 45 s is followed by
		// BtnRestart, which must lead to the weapon menu.
		Play.Do("key Escape", "click BtnMainMenu", "click BtnStart", "click BtnPlay", "press BtnShoot", "wait 45");
		Play.Do("click BtnRestart");
		Assert.Equal(MenuState.WeaponMenu, MenuManager.currentState);
	}

	[Fact]
	public void BuyingAGunNeedsItsPriceAndIsKept()
	{
		Play.Start();
		// A new run has 10 coins, so the 2000-coin shotgun opens the not-enough-coins panel. No
		// closes it and Yes goes to the more-coins menu.
		Play.Do("click BtnStart", "click BtnBuyWeaponShotgun");
		Assert.NotNull(Play.Label("LabelNotEnoughCoins"));
		Play.Do("click BtnNo");
		Assert.Null(Play.Label("LabelNotEnoughCoins"));
		Play.Do("click BtnBuyWeaponShotgun", "click BtnYes");
		Assert.Equal(MenuState.MoreCoinsMenu, MenuManager.currentState);
		// Key A adds 10000 coins (TheHudFollowsPlay shows 10 becoming 10010), so the purchase
		// leaves 10 + 10000 - 2000 = 8010.
		Play.Do("click BtnBackCoins", "key A", "click BtnBuyWeaponShotgun");
		Assert.Equal(8010, DataManager.coins);
		Assert.True(Program.Shown(Play.Find("BtnEquipShotgun")));
		// After the relaunch the equip button is shown. The buy button is not even in the object
		// list, since Play.Find ignores whether an object is shown.
		Play.Restart();
		Play.Do("click BtnStart");
		Assert.True(Program.Shown(Play.Find("BtnEquipShotgun")));
		Assert.Null(Play.Find("BtnBuyWeaponShotgun"));
	}

	[Fact]
	public void EquipSwapsTheGunForTheNextGame()
	{
		Play.Start();
		// Equipping moves the EQUIPPED label from the default gun to the shotgun, brings back the
		// default gun's equip button and swaps which upgrade buttons are active.
		Play.Do("click BtnStart", "key A", "click BtnBuyWeaponShotgun", "click BtnEquipShotgun");
		Assert.Equal("EQUIPPED", Play.Label("LabelEquipedShotgun"));
		Assert.Null(Play.Label("LabelEquiped"));
		Assert.True(Program.Shown(Play.Find("BtnEquip")));
		Assert.False(Play.Find("BtnUpgradeDamage").activeSelf);
		Assert.True(Play.Find("BtnUpgradeDamageShotgun").activeSelf);
		// The next game spawns the shotgun as the only object tagged Gun.
		Play.Do("click BtnArcadeMode");
		Assert.IsType<GunShotgun>(GunManager.myGun);
		Assert.Single(GameObject.FindGameObjectsWithTag("Gun"));
	}

	[Fact]
	public void UpgradingRaisesTheStatUpToItsTopLevel()
	{
		Play.Start();
		// One damage upgrade raises 3.0 to 3.8 and costs 100 of the 8010 coins; MAX is not shown
		// yet.
		Play.Do("click BtnStart", "key A", "click BtnBuyWeaponShotgun", "click BtnEquipShotgun", "click BtnUpgradeDamageShotgun");
		Assert.Equal("3.8", Play.Label("LabelDamageShotgun"));
		Assert.Equal(7910, DataManager.coins);
		Assert.Null(Play.Label("LabelDamageMaxShotgun"));
		// Three more upgrades reach 6.0, the top level: MAX appears and the upgrade button is
		// removed.
		Play.Do("click BtnUpgradeDamageShotgun", "click BtnUpgradeDamageShotgun", "click BtnUpgradeDamageShotgun");
		Assert.Equal("6.0", Play.Label("LabelDamageShotgun"));
		Assert.Equal("MAX", Play.Label("LabelDamageMaxShotgun"));
		Assert.Null(Play.Find("BtnUpgradeDamageShotgun"));
		// One upgrade each of fire rate, reloading and magazine. The seven upgrades so far cost
		// 700 in all, taking 8010 to 7310.
		Play.Do("click BtnUpgradeFireRateShotgun", "click BtnUpgradeReloadingShotgun", "click BtnUpgradeMagzineShotgun");
		Assert.Equal(new[] { "1.9", "2.6", "7" }, new[] { Play.Label("LabelFireRateShotgun"), Play.Label("LabelReloadingShotgun"), Play.Label("LabelMagzineShotgun") });
		Assert.Equal(7310, DataManager.coins);
	}

	[Theory]
	[InlineData("BtnArcadeMode")]
	[InlineData("BtnEndlessMode")]
	[InlineData("BtnPlay")]
	public void StartingAGameSpawnsTheGunAndPlayMusic(string button)
	{
		// Each start button must reach the playing state, spawn the default gun as Browning(Clone)
		// and start both the ambient sound and the playing music.
		Play.Start();
		Play.Do("click BtnStart", "click " + button);
		Assert.Equal(GameState.Playing, GameManager.currentState);
		Assert.Equal(MenuState.GamePlayingMenu, MenuManager.currentState);
		Assert.Equal("Browning(Clone)", GameObject.FindGameObjectWithTag("Gun").name);
		Assert.True(AudioController.IsPlaying("Ambient") && AudioController.IsPlaying("Music_Playing"));
		// a first game with BtnPlay is played in the default mode, arcade
		Play.Do("wait 3.6");
		Assert.Equal("wAvE 1", Play.Label("WaveLabel(Clone)"));
		Assert.Equal(1, ZombieManager.ZombieCount);
		// Only the chosen mode's wave counter moves to 1; the other stays at 0.
		Assert.Equal(button == "BtnEndlessMode" ? new[] { 0, 1 } : new[] { 1, 0 }, new[] { ArcadeWaveManager.currentWave, EndlessWaveManager.currentWave });
	}

	[Fact]
	public void WavesSpawnAtTheirIntervalAndFollowEachOther()
	{
		Play.Start();
		// The wave label is up at 3.4 s with no zombie yet; the first zombie spawns within the
		// next 0.2 s.
		Play.Do("click BtnStart", "click BtnArcadeMode", "wait 3.4");
		Assert.Equal("wAvE 1", Play.Label("WaveLabel(Clone)"));
		Assert.Equal(0, ZombieManager.ZombieCount);
		Play.Do("wait 0.2");
		Assert.Equal(1, ZombieManager.ZombieCount);
		Play.Do("press BtnShoot");
		// Fire is held while the loop waits in 0.1 s steps, for at most 30 s, until five zombies
		// have died. Wave 1 is then expected to be empty.
		for (int i = 0; i < 300 && DataManager.killedZombie < 5; i++) Play.Do("wait 0.1");
		Assert.Equal(0, ZombieManager.ZombieCount);
		// The next wave starts between 7.8 and 8.1 s after that check.
		Play.Do("wait 7.8");
		Assert.Equal(1, ArcadeWaveManager.currentWave);
		Play.Do("wait 0.3");
		Assert.Equal(2, ArcadeWaveManager.currentWave);
		// After the relaunch, arcade mode resumes at wave 2 from the saved prefs. Each Equals key
		// press moves the wave up by one, reaching 5.
		Play.Restart();
		Play.Do("click BtnStart", "click BtnArcadeMode");
		Assert.Equal("wAvE 2", Play.Label("WaveLabel(Clone)"));
		Play.Do("key Equals", "key Equals", "key Equals");
		Assert.Equal(5, ArcadeWaveManager.currentWave);
		Assert.False(Play.Printed("AD: full-screen ad"));
		// Clearing wave 5 under held fire reaches wave 6 and shows the full-screen ad, which had
		// not been printed before.
		Play.Do("press BtnShoot", "wait 25");
		Assert.Equal(6, ArcadeWaveManager.currentWave);
		Assert.True(Play.Printed("AD: full-screen ad"));
	}

	[Fact]
	public void ShootingHitsTheZombieInTheCrosshairUntilItDies()
	{
		Play.Start();
		Play.Do("click BtnStart", "click BtnArcadeMode", "wait 3.6");
		// At 3.6 s the first zombie stands in the crosshair, which is red over it.
		Assert.True(CrosshairControl.isRed);
		Play.Do("press BtnShoot");
		// One press fires one shot: 998 bullets carried and 29 of 30 in the magazine.
		Assert.Equal(998, GunManager.myGun.TotalBulletCount);
		Assert.Equal(29, GunManager.myGun.BulletInMagzine);
		// a held second at 5 shots a second: the shot on the press, then one each 0.2 s
		Play.Do("wait 1");
		Assert.Equal(6, DataManager.shootBullet);
		Play.Do("release BtnShoot");
		// The six shots kill that zombie for 15 points. Half a second later the crosshair is green
		// again and no more shots are counted, so the release stopped the fire.
		Assert.Equal(1, DataManager.killedZombie);
		Assert.Equal(15, DataManager.score);
		Play.Do("wait 0.5");
		int shots = DataManager.shootBullet;
		Assert.Equal(Color.green, GameObject.Find("Crosshair").GetComponent<UISprite>().color);
		Play.Do("wait 0.5");
		Assert.Equal(shots, DataManager.shootBullet);
	}

	[Fact]
	public void TheShotgunHitsEveryZombieOnItsPath()
	{
		Play.Start();
		// After 7.2 s two zombies are on the field; one shotgun shot must hurt both and count two
		// hits.
		Play.Do("click BtnStart", "key A", "click BtnBuyWeaponShotgun", "click BtnEquipShotgun", "click BtnArcadeMode", "wait 7.2");
		Assert.Equal(2, Zombies().Length);
		Play.Do("press BtnShoot", "release BtnShoot");
		Assert.All(Zombies(), z => Assert.True(z.health < 4));
		Assert.Equal(2, DataManager.hitBullet);
	}

	[Fact]
	public void ReloadRefillsTheMagazineOverItsTime()
	{
		Play.Start();
		// One shot, then R starts the reload. A press during the reload spends nothing, and after
		// 2 s the magazine is full.
		Play.Do("click BtnStart", "click BtnArcadeMode", "press BtnShoot", "release BtnShoot", "key R");
		Assert.Equal("Reloading", Play.Label("LabelMagzine"));
		Play.Do("press BtnShoot", "release BtnShoot");
		Assert.Equal(998, GunManager.myGun.TotalBulletCount);
		Play.Do("wait 2");
		Assert.Equal("30/30", Play.Label("LabelMagzine"));
		// The on-screen reload button does the same.
		Play.Do("press BtnShoot", "release BtnShoot", "click BtnReload");
		Assert.Equal("Reloading", Play.Label("LabelMagzine"));
		Play.Do("wait 2.1");
		Assert.Equal("30/30", Play.Label("LabelMagzine"));
		// Holding fire for 6 s empties the magazine, which starts a reload while fire is still
		// held; after release the reload refills it to 30.
		Play.Do("press BtnShoot", "wait 6");
		Assert.True(GunManager.myGun.isReloading);
		Play.Do("release BtnShoot", "wait 2.1");
		Assert.Equal(30, GunManager.myGun.BulletInMagzine);
	}

	[Fact]
	public void GrenadesExplodeOnZombiesUntilNoneAreLeft()
	{
		Play.Start();
		// A run starts with 3 grenades. One throw at the first zombie leaves 2 and kills it within
		// 2.1 s, with the explosion 0.1 above the ground.
		Play.Do("click BtnStart", "click BtnArcadeMode", "wait 3.6", "click BtnGrenade");
		Assert.Equal(2, DataManager.grenadeCount);
		Play.Do("wait 2.1");
		Assert.Equal(1, DataManager.killedZombie);
		Assert.Equal(0.1f, GameObject.FindGameObjectWithTag("Explosion").transform.position.y, 3);
		// Mouse button 1 pressed at (700, 300) and the next click use the last two grenades. With
		// none left the empty sound plays and the click-to-add hint appears.
		Play.Do("down 1 700 300", "up 1", "click BtnGrenade");
		Assert.Equal(0, DataManager.grenadeCount);
		Assert.True(Play.Printed("Play Gun_Empty"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("ClickToAdd"));
		// Leaving to the main menu and starting again leaves no explosion behind.
		Play.Do("click BtnPause", "click BtnMainMenu", "click BtnStart", "click BtnArcadeMode");
		Assert.Null(GameObject.FindGameObjectWithTag("Explosion"));
	}

	[Fact]
	public void ShotPropsApplyAndUncollectedOnesGo()
	{
		Play.Start();
		Play.Do("click BtnStart", "click BtnArcadeMode");
		// with these seeds the first zombie drops the coin prop where it dies, and the second a grenade prop
		UnityEngine.Random.seed = 20;
		// The held second kills the first zombie, and its coin prop is picked up, so the shown
		// coins read 20.
		Play.Do("wait 3.6", "press BtnShoot", "wait 1", "release BtnShoot");
		Assert.True(Play.Printed("Play Pickup_Coins"));
		Assert.Equal("20", Play.Label("LabelCoins"));
		Play.Do("wait 2.5");
		UnityEngine.Random.seed = 13;
		Play.Do("click BtnGrenade", "wait 2.1");
		Transform prop = GameObject.FindGameObjectWithTag("Props").transform;
		// The second seed makes the grenade-killed zombie drop a grenade prop. Left uncollected,
		// it is still spawned in the pool 9.8 s after this check and despawned by 10 s.
		Assert.Equal("PropsAddGrenade(Clone)", prop.name);
		Play.Do("wait 9.8");
		Assert.True(PoolManager.Pools["Pool"].IsSpawned(prop));
		Play.Do("wait 0.2");
		Assert.False(PoolManager.Pools["Pool"].IsSpawned(prop));
	}

	[Fact]
	public void ZombiesAttackUntilTheGameIsOver()
	{
		Play.Start();
		// the grenade kills the first zombie as its attack begins, before the hit lands
		Play.Do("click BtnStart", "click BtnArcadeMode", "wait 1.6", "click BtnGrenade", "wait 2.5");
		// Health is still full, so the first attack never landed.
		Assert.Equal(100, DataManager.health);
		Play.Do("wait 4.2");
		// Later zombies reach the player and hurt them. The screen blood splatter fades to fully
		// clear within half a second.
		Assert.True(DataManager.health < 100);
		UISprite blood = Play.Find("ScreenBloodSplatter(Clone)").transform.GetComponentInChildren<UISprite>();
		Play.Do("wait 0.5");
		Assert.Equal(0, blood.color.a);
		// Output is cleared so that the shot and hurt lines counted below belong only to the rest
		// of the game.
		Play.Clear();
		// 90 s of held fire outlasts the player's health and ends the game.
		Play.Do("press BtnShoot", "wait 90");
		Assert.Equal(GameState.Over, GameManager.currentState);
		Assert.Equal(MenuState.GameOverMenu, MenuManager.currentState);
		Assert.EndsWith("  s", Play.Label("LabelSurvivalTime"));
		Assert.Equal(DataManager.killedZombie.ToString(), Play.Label("LabelKills"));
		// The game-over stats must match what was printed: shots counted from Browning Fire lines,
		// hits from Zombie hurt lines, the ratio as hits over shots in percent with two decimals,
		// and the one grenade thrown.
		int shots = Regex.Matches(Play.Out.ToString(), "Browning Fire").Count, hits = Regex.Matches(Play.Out.ToString(), "Zombie_\\w+_Hurt").Count;
		Assert.Equal(new[] { shots.ToString(), hits.ToString(), ((float)hits / shots * 100).ToString("0.00") + "  %", "1" },
			new[] { Play.Label("LabelShots"), Play.Label("LabelHits"), Play.Label("LabelHitRatio"), Play.Label("LabelGrenadesUsed") });
		// Without a sign-in the rank label asks for a leaderboard click. The menu music plays, the
		// banner ad is shown, and starting a new game stops the menu music.
		Assert.Equal("Click Leaderboard", Play.Label("LabelRank"));
		Assert.True(AudioController.IsPlaying("Music_Menu"));
		Assert.True(Play.Printed("AD: banner shown"));
		Play.Do("click BtnRestart", "click BtnArcadeMode");
		Assert.False(AudioController.IsPlaying("Music_Menu"));
	}

	[Theory]
	[InlineData("click BtnPause")]
	[InlineData("key Escape")]
	public void PauseNearlyStopsTimeUntilResume(string pause)
	{
		Play.Start();
		// Both the pause button and Escape set the time scale near zero, open the pause menu and
		// show both ads. Resume restores scale 1 and hides the banner.
		Play.Do("click BtnStart", "click BtnArcadeMode", pause);
		Assert.True(Time.timeScale < 1e-6f);
		Assert.Equal(MenuState.PauseMenu, MenuManager.currentState);
		Assert.True(Play.Printed("AD: banner shown") && Play.Printed("AD: full-screen ad"));
		Play.Clear();
		Play.Do("click BtnResume");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(GameState.Playing, GameManager.currentState);
		Assert.True(Play.Printed("AD: banner hidden"));
	}

	[Theory]
	[InlineData("key Alpha1", "key Alpha2")]
	[InlineData("click BtnBuyBullet", "click BtnBuyGrenade")]
	public void BulletsAndGrenadesAreBoughtForCoins(string bullets, string grenades)
	{
		Play.Start();
		Play.Do("click BtnStart", "click BtnArcadeMode");
		// Carried bullets are set to 500 so the purchase is not capped. One bullet purchase adds
		// 100 for 1 coin, and one grenade purchase adds 3 for 1 coin.
		GunManager.myGun.TotalBulletCount = 500;
		Play.Do(bullets);
		Assert.Equal(600, GunManager.myGun.TotalBulletCount);
		Assert.Equal(9, DataManager.coins);
		Play.Do(grenades);
		Assert.Equal(6, DataManager.grenadeCount);
		Assert.Equal(8, DataManager.coins);
		// With no coins, a purchase shows the "Not enough coins!" text and the click-to-add hint.
		DataManager.coins = 0;
		Play.Do(grenades);
		Assert.Equal("Not enough coins!", Play.Label("TextLabel(Clone)"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("ClickToAdd"));
	}

	[Theory]
	[InlineData("click BtnMoreCoins")]
	[InlineData("key Alpha3")]
	public void MoreCoinsMenuFollowsTheRatedAndLikedFlags(string open)
	{
		Play.Start();
		// Opening the more-coins menu in play pauses the game. With the Rated and FacebookLike
		// flags unset, the rate and like buttons show and the tweet and daily reward buttons do
		// not.
		Play.Do("click BtnStart", "click BtnArcadeMode", open);
		Assert.Equal(GameState.Pause, GameManager.currentState);
		Assert.Equal(MenuState.MoreCoinsMenu, MenuManager.currentState);
		Assert.True(Play.Find("BtnRateUs").activeSelf && Play.Find("BtnFacebookLike").activeSelf);
		Assert.False(Play.Find("BtnTweet").activeSelf || Play.Find("BtnDailyReward").activeSelf);
		PlayerPrefs.SetInt("Rated", 1);
		PlayerPrefs.SetInt("FacebookLike", 1);
		// Setting both flags swaps the buttons after one short wait, so the menu reads the flags
		// while it is open.
		Play.Do("wait 0.1");
		Assert.False(Play.Find("BtnRateUs").activeSelf || Play.Find("BtnFacebookLike").activeSelf);
		Assert.True(Play.Find("BtnTweet").activeSelf && Play.Find("BtnDailyReward").activeSelf);
		// Back returns to play, unpaused.
		Play.Do("click BtnBackCoins");
		Assert.Equal(MenuState.GamePlayingMenu, MenuManager.currentState);
		Assert.Equal(GameState.Playing, GameManager.currentState);
	}

	[Fact]
	public void BuyCoinsOpensTheMoreCoinsMenuFromTheMainMenu()
	{
		Play.Start();
		// From the main menu the buy-coins button opens the same menu and also pauses.
		Play.Do("click BtnBuyCoins");
		Assert.Equal(MenuState.MoreCoinsMenu, MenuManager.currentState);
		Assert.Equal(GameState.Pause, GameManager.currentState);
	}

	[Fact]
	public void LeaderboardSignsInThenReportsAndShowsTheRank()
	{
		Play.Start();
		// Endless mode with 60 s of held fire ends the game; its playing time is kept for the rank
		// checks.
		Play.Do("click BtnStart", "click BtnEndlessMode", "press BtnShoot", "wait 60");
		Assert.Equal(GameState.Over, GameManager.currentState);
		float first = GameManager.playingTime;
		// The first click signs in and leaves the rank unknown at -1; the second click reports and
		// shows rank 1.
		Play.Do("click BtnLeaderboard");
		Assert.True(Leaderboard.IsLoggedIn());
		Assert.Equal(-1, DataManager.playerRank);
		Play.Do("click BtnLeaderboard");
		Assert.Equal("1", Play.Label("LabelRank"));
		Play.Do("click BtnRestart", "click BtnEndlessMode", "wait 60");
		Assert.Equal(GameState.Over, GameManager.currentState);
		float second = GameManager.playingTime;
		// A second game ranks 2 if it was shorter than the first, and 1 if not.
		Assert.Equal(second < first ? "2" : "1", Play.Label("LabelRank"));
		Play.Clear();
		Play.Do("click BtnLeaderboard");
		// the click reports the time shown again, so the longer game can stand twice
		string longer = System.Math.Max(first, second).ToString("0.00"), shorter = System.Math.Min(first, second).ToString("0.00");
		// The printed board lists the longer time first and the shorter one last.
		Assert.Matches(@"1\. " + longer + @"\s+(\d\. " + longer + @"\s+)*\d\. " + shorter, Play.Out.ToString());
		// An arcade game reports to ArcadeSurvivalTime and shows rank 1.
		Play.Do("click BtnRestart", "click BtnArcadeMode", "wait 60");
		Assert.Equal(GameState.Over, GameManager.currentState);
		Assert.True(Play.Printed("Leaderboard: ArcadeSurvivalTime reported"));
		Assert.Equal("1", Play.Label("LabelRank"));
	}

	[Fact]
	public void TheHudFollowsPlay()
	{
		Play.Start();
		Play.Do("click BtnStart");
		// LabelCoin is the weapon menu's coin count: 10, then 10010 after key A.
		Assert.Equal("10", Play.Label("LabelCoin"));
		Play.Do("key A");
		Assert.Equal("10010", Play.Label("LabelCoin"));
		// After one shot and 4.2 s of play, the HUD shows the coins, 998 carried bullets, 3
		// grenades, score 0 and 29 of 30 in the magazine. The health label and bar follow
		// DataManager.health, and the magazine bar is 29/30.
		Play.Do("click BtnArcadeMode", "press BtnShoot", "release BtnShoot", "wait 4.2");
		Assert.Equal(new[] { "10010", "998", "3", "0", "29/30" },
			new[] { Play.Label("LabelCoins"), Play.Label("LabelBullet"), Play.Label("LabelGrenade"), Play.Label("LabelScore"), Play.Label("LabelMagzine") });
		Assert.Equal(DataManager.health + "/100", Play.Label("LabelHealth"));
		Assert.Equal(DataManager.health / 100, Play.Find("HealthBar").GetComponent<UISlider>().sliderValue);
		Assert.Equal(29 / 30f, Play.Find("MagzineBar").GetComponent<UISlider>().sliderValue);
		// 30 frames of 1/60 s measure 0.50000006 s in floats
		Assert.Equal("FPS: 59", Engine.guiLabels.Single());
	}

	[Fact]
	public void DraggingOnTheLeftTurnsTheViewWithinItsLimits()
	{
		Play.Start();
		// A drag that begins at x 700, on the right side of the 960-wide screen, leaves the view
		// where it was. One that begins at x 100 on the left turns it.
		Play.Do("click BtnStart", "click BtnArcadeMode", "down 0 700 300", "move 750 300", "up 0");
		Assert.Equal(0, Play.Find("CameraRig").transform.eulerAngles.y, 3);
		Play.Do("down 0 100 300", "move 130 300", "move 160 300");
		float yaw = Play.Find("CameraRig").transform.eulerAngles.y;
		Assert.InRange(yaw, 1, 10);
		// Four more long drags to the right push the yaw against its limit, and it stays at or
		// just under 120.
		for (int drag = 0; drag < 4; drag++)
		{
			Play.Do("up 0", "down 0 100 300");
			for (int x = 150; x <= 500; x += 50) Play.Do("move " + x + " 300");
		}
		Play.Do("up 0");
		Assert.InRange(Play.Find("CameraRig").transform.eulerAngles.y, 115, 120.01f);
		// The player's shadow sits on the ground under the player, and the signpost faces the main
		// camera.
		Vector3 player = Play.Find("Player").transform.position, shadow = Play.Find("PlayerShadow").transform.position;
		Assert.Equal(new Vector3(player.x, 0, player.z), shadow);
		Transform sign = Play.Find("Signpost").transform;
		Assert.Equal((Camera.main.transform.position - sign.position).normalized, sign.forward);
	}

	[Fact]
	public void HitsBurstParticlesExplosionsGoAndPowerUpGrowsTheMagazine()
	{
		Play.Start();
		// A hit bursts blood particles once and does not keep emitting.
		Play.Do("click BtnStart", "click BtnArcadeMode", "wait 3.6", "press BtnShoot", "release BtnShoot");
		ParticleEmitter emitter = Play.Find("BloodSplatEffectSmaller(Clone)").transform.GetComponentInChildren<ParticleEmitter>();
		Assert.Equal(1, emitter.bursts);
		Assert.False(emitter.emit);
		Play.Do("click BtnGrenade", "wait 2.1");
		Assert.NotNull(GameObject.FindGameObjectWithTag("Explosion"));
		// The explosion is gone 5 s later.
		Play.Do("wait 5");
		Assert.Null(GameObject.FindGameObjectWithTag("Explosion"));
		// PowerUp raises the magazine size by one, from 30 to 31, and the POWER UP label shows
		// after a short wait.
		GunManager.myGun.PowerUp();
		Assert.Equal(31, GunManager.myGun.Magzine);
		Play.Do("wait 0.1");
		Assert.Equal("POWER UP", Play.Label("PowerUp(Clone)"));
	}
}
