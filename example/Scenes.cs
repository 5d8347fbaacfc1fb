// The two scenes, built in code where Unity would load scene files: objects, wiring and prefabs.
// Missing art is left out; each button is a GameObject named after its script.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Layer numbers for the collision masks: guns get zombies, props and ground in theirs, while
	/// PlayerLayer, 11, stays out of it.
	/// </summary>
	const int ZombieLayer = 8, PropsLayer = 9, GroundLayer = 10, PlayerLayer = 11;

	public static void Logo()
	{
		// LogoManager gets this one-second clip and the AudioSource beside it; nextLevelName must
		// be the same string, "Game", that Program.Start passes to Engine.RegisterLevel with
		// Scenes.Game.
		GameObject logo = Obj("LogoManager", null);
		LogoManager manager = logo.AddComponent<LogoManager>();
		manager.myAudio = logo.AddComponent<AudioSource>();
		manager.logoSound = new AudioClip { name = "Logo", length = 1 };
		manager.nextLevelName = "Game";
		GameObject settings = Obj("Settings", null);
		settings.AddComponent<Settings>();
		settings.AddComponent<DoNotDestroy>();
	}

	public static void Game()
	{
		// Each pool files itself in PoolManager.Pools under its poolName, here "Pool" and "UI".
		Add<SpawnPool>("Pool", null).poolName = "Pool";
		Add<SpawnPool>("UI", null).poolName = "UI";
		Transform prefabs = Obj("Prefabs", null).transform;
		// Deactivating the Prefabs root makes every template under it inactive in the hierarchy,
		// so Program's click, press and show commands skip them.
		prefabs.gameObject.SetActive(false);

		// world
		GameObject ground = Obj("Ground", null, 0, -0.5f, 0);
		// The box is 1 high around y = -0.5, so it spans y -1 to 0 and its top is the floor at
		// height 0; it is 200 by 200 around the origin.
		ground.tag = "Ground";
		ground.layer = GroundLayer;
		ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		GameObject rig = Obj("CameraRig", null, 0, 1.6f, 0);
		// The camera, the player and the grenade spawner are children of this rig, so turning the
		// rig turns all of them; it starts 1.6 up and tilted 10 degrees about x, which in Unity's
		// convention points its forward slightly down.
		rig.transform.localEulerAngles = new Vector3(10, 0, 0);
		CameraControl cameraControl = rig.AddComponent<CameraControl>();
		GameObject cam = Obj("Main Camera", rig.transform);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cameraControl.rotationSpeed = 5;
		cameraControl.rotateYLimit = new Vector2(0, 30);
		cameraControl.mainCamera = cam.transform;
		// This offset is in rig space: after the 10 degree tilt the player sits at about (0.3,
		// 1.1, 0.52) in the world, so the nearest spawn point, (0, 1, 3), is about 2.5 away,
		// inside the trigger of radius 3 below.
		GameObject player = Obj("Player", rig.transform, 0.3f, -0.4f, 0.6f);
		player.tag = "Player";
		player.layer = PlayerLayer;
		player.AddComponent<Animator>();
		player.AddComponent<PlayerAnim>();
		player.AddComponent<Player>();
		// A trigger sphere marks the player's reach; as a trigger it blocks nothing.
		SphereCollider reach = player.AddComponent<SphereCollider>();
		reach.isTrigger = true;
		reach.radius = 3;
		// This point sits at the player's own origin and is handed to GunManager as spawnGunPoint
		// further down.
		Transform gunPoint = Obj("GunSpawnPoint", player.transform).transform;
		// The spawner is made here with the rig, before the Grenade prefab exists, so its grenade
		// field is linked only once that prefab is built.
		GrenadeSpawner grenadeSpawner = Obj("GrenadeSpawner", rig.transform, 0, 0, 0.5f).AddComponent<GrenadeSpawner>();
		Add<ConstrainSimple>("PlayerShadow", null).target = player.transform;
		Obj("Signpost", null, 0, 2, 10).AddComponent<LookatCamera>();

		// prefabs
		GunPrefab<Gun>("Browning", prefabs);
		// Browning and Shotgun are the same strings GunShop gives each GunData as gunName, and
		// PlayerAnim builds its state names from gunName, as Browning_Hold.
		GunPrefab<GunShotgun>("Shotgun", prefabs);
		Effect("Prefabs/Particles/BloodEffects/BloodSplatEffectSmaller", prefabs);
		Effect("Prefabs/Particles/BulletHitEffects/particle_concrete", prefabs);
		// Male: health 3, damage 15, score 10; female: health 4, damage 12, score 15. Both spawn
		// managers receive this same array.
		Transform[] zombies = { ZombiePrefab("ZombieMale", Gender.Male, 3, 15, 10, prefabs), ZombiePrefab("ZombieFemale", Gender.Female, 4, 12, 15, prefabs) };
		Transform[] props = { Prop<PropsAddHealth>(prefabs), Prop<PropsAddBullet>(prefabs), Prop<PropsAddGrenade>(prefabs), Prop<PropsAddCoin>(prefabs) };
		// These indices depend on the order just above: 2 is PropsAddGrenade and 3 is
		// PropsAddCoin, so reordering the array would set addCount on the wrong props.
		props[2].GetComponent<PropsAddGrenade>().addCount = 1;
		props[3].GetComponent<PropsAddCoin>().addCount = 10;
		// The explosion is built before the grenade so the grenade can hold it as fireExplosion.
		GameObject explosion = Obj("GrenadeExplosion", prefabs);
		explosion.tag = "Explosion";
		explosion.AddComponent<AutoDestroy>().destroyAfterSeconds = 5;
		GameObject grenade = Obj("Grenade", prefabs);
		Grenade bomb = grenade.AddComponent<Grenade>();
		bomb.waitingTime = 2;
		bomb.fireExplosion = explosion;
		grenade.AddComponent<Rigidbody>();
		grenade.AddComponent<SphereCollider>().radius = 0.1f;
		grenadeSpawner.grenade = grenade.transform;
		GameObject blood = Obj("ScreenBloodSplatter", prefabs);
		// The sprite is a child of the splatter, so it is copied with each copy of the splatter.
		blood.AddComponent<ScreenBloodSplatter>().bloodSprite = Add<UISprite>("BloodSprite", blood.transform).gameObject;
		// Tagged ClickToAdd and handed to Display as clickToAdd at the end of this method.
		GameObject hint = Label("ClickToAdd", prefabs, "Click to add").gameObject;
		hint.tag = "ClickToAdd";
		hint.AddComponent<HintControl>();
		GameObject notEnough = Obj("PanelNotEnoughCoins", prefabs);
		Label("LabelNotEnoughCoins", notEnough.transform, "Not enough coins. Get more?");
		// Both answer buttons point back to the panel that holds them.
		Add<BtnYes>("BtnYes", notEnough.transform).panel = notEnough;
		Add<BtnNo>("BtnNo", notEnough.transform).panel = notEnough;

		// managers
		GameObject managers = Obj("Managers", null);
		managers.AddComponent<DataManager>();
		managers.AddComponent<GameManager>();
		MenuManager menuManager = managers.AddComponent<MenuManager>();
		Display display = managers.AddComponent<Display>();
		GunManager gunManager = managers.AddComponent<GunManager>();
		managers.AddComponent<PropsManager>().props = props;
		managers.AddComponent<ControlManager>();
		managers.AddComponent<TouchManager>();
		managers.AddComponent<PlayingState>();
		managers.AddComponent<PauseState>();
		managers.AddComponent<OverState>();
		managers.AddComponent<ShowFPS>();
		gunManager.spawnGunPoint = gunPoint;
		gunManager.man = player.transform;
		// zombies do not walk here, so every spawn point is in front of the camera and inside the player's reach
		Transform[] points = { Obj("SpawnPoint1", null, 0, 1, 3).transform, Obj("SpawnPoint2", null, 0.4f, 1, 3.4f).transform, Obj("SpawnPoint3", null, -0.4f, 1, 3.4f).transform };
		GameObject arcadeMode = Obj("ArcadeModeManager", null);
		// Each mode gets a wave manager and a spawn manager fed the same points and zombie
		// prefabs; only the arcade object starts active, and both mode buttons below hold both
		// objects.
		arcadeMode.AddComponent<ArcadeWaveManager>();
		ArcadeSpawnManager arcadeSpawn = arcadeMode.AddComponent<ArcadeSpawnManager>();
		arcadeSpawn.spawnPoints = points;
		arcadeSpawn.spawnObjects = zombies;
		arcadeSpawn.randomRange = new Vector3(0.3f, 0, 0.3f);
		GameObject endlessMode = Obj("EndlessModeManager", null);
		endlessMode.AddComponent<EndlessWaveManager>();
		EndlessSpawnManager endlessSpawn = endlessMode.AddComponent<EndlessSpawnManager>();
		endlessSpawn.spawnPoints = points;
		endlessSpawn.spawnObjects = zombies;
		endlessSpawn.randomRange = new Vector3(0.3f, 0, 0.3f);
		endlessMode.SetActive(false);

		// menus, in MenuState order
		Transform ui = Obj("UIRoot", null).transform;
		managers.AddComponent<BGControl>().BGSprite = Add<UISprite>("Background", ui).gameObject;
		// MenuManager.EnterMenuState shows the panel at index (int)state, so the Menu calls below
		// must come in MenuState order: PauseMenu is 3, so the fourth call, "PauseMenu", is the
		// panel shown for it.
		List<PanelControl> panels = new List<PanelControl>();

		// Menu returns the elements object, not the panel; buttons go under it so Program.Shown
		// checks its UIElementControl before they can be clicked.
		Transform main = Menu("MainMenu", ui, panels);
		Btn<BtnStart>(main, "Start");
		Btn<BtnSettings>(main, "Settings");
		// Kept so its grid can be set to the More Coins grid further down.
		BtnBuyCoins buyCoins = Btn<BtnBuyCoins>(main, "BuyCoins");

		Transform weapon = Menu("WeaponMenu", ui, panels);
		// weapon is the elements object, so its parent is the WeaponMenu panel, which starts
		// inactive; its buttons fail Program's activeInHierarchy test until it is activated.
		weapon.parent.gameObject.SetActive(false);
		Caption("Weapons", weapon);
		BtnEquip browningEquip, shotgunEquip;
		// The Browning costs 0 and its names take no suffix; the Shotgun costs 2000 and its names
		// end in Shotgun, as LabelGunNameShotgun.
		GunData browning = GunShop(weapon, "Browning", "", 0, out browningEquip);
		browning.fireRateRange = new Vector2(5, 10);
		browning.damageRange = new Vector2(1, 3);
		browning.reloadingRange = new Vector2(2, 1);
		browning.magzineRange = new Vector2(30, 50);
		GunData shotgun = GunShop(weapon, "Shotgun", "Shotgun", 2000, out shotgunEquip);
		shotgun.fireRateRange = new Vector2(1.5f, 3);
		shotgun.damageRange = new Vector2(3, 6);
		shotgun.reloadingRange = new Vector2(3, 1.5f);
		shotgun.magzineRange = new Vector2(6, 12);
		// GunManager and EquipManager share this one array, and btnEquips lists the equip buttons
		// in the same order, Browning then Shotgun.
		gunManager.myGunDatas = new[] { browning, shotgun };
		EquipManager equipManager = Add<EquipManager>("EquipManager", weapon);
		equipManager.myGunDatas = gunManager.myGunDatas;
		equipManager.btnEquips = new[] { browningEquip.gameObject, shotgunEquip.gameObject };
		BtnArcadeMode arcade = Btn<BtnArcadeMode>(weapon, "Arcade");
		arcade.arcadeModeManager = arcadeMode;
		arcade.endlessModeManager = endlessMode;
		BtnEndlessMode endless = Btn<BtnEndlessMode>(weapon, "Endless");
		endless.arcadeModeManager = arcadeMode;
		endless.endlessModeManager = endlessMode;
		Btn<BtnPlay>(weapon, "Play");
		Label("LabelCoin", weapon).gameObject.AddComponent<LabelCoin>();
		display.labelParentWeapon = Obj("LabelParentWeapon", weapon).transform;

		Transform settings = Menu("SettingsMenu", ui, panels);
		Caption("Settings", settings);
		Caption("Language", settings);
		// The language buttons get plain labels, not captions, so their names stay as written
		// whatever language is loaded.
		Label("English", Add<BtnEnglish>("BtnEnglish", settings).transform, "English");
		Label("Chinese", Add<BtnChinese>("BtnChinese", settings).transform, "中文");
		Btn<BtnBack>(settings, "Back");

		Transform pause = Menu("PauseMenu", ui, panels);
		// Only this element's moveStyle is changed, to OnOff; every element keeps the Up direction
		// and 0.3 show time that Menu gives it.
		pause.GetComponent<UIElementControl>().moveStyle = UIMoveStyle.OnOff;
		Caption("Paused", pause);
		Btn<BtnResume>(pause, "Resume");
		Btn<BtnSettingsPauseMenu>(pause, "Settings");
		Btn<BtnMainMenu>(pause, "MainMenu");

		Transform playing = Menu("GamePlayingMenu", ui, panels);
		// As with WeaponMenu, the GamePlayingMenu panel itself starts inactive.
		playing.parent.gameObject.SetActive(false);
		GameUIManager hud = Add<GameUIManager>("GameUIManager", playing);
		// GameUIManager's labels come from two menus: the in-play counters here and the
		// end-of-game statistics under GameOverMenu below.
		hud.coins = Label("LabelCoins", playing);
		hud.bullet = Label("LabelBullet", playing);
		hud.grenade = Label("LabelGrenade", playing);
		hud.score = Label("LabelScore", playing);
		hud.bulletInMagzine = Label("LabelMagzine", playing);
		hud.healthCount = Label("LabelHealth", playing);
		hud.healthBar = Add<UISlider>("HealthBar", playing);
		hud.magzineBar = Add<UISlider>("MagzineBar", playing);
		UISprite crosshair = Add<UISprite>("Crosshair", playing);
		crosshair.color = Color.green;
		crosshair.gameObject.AddComponent<CrosshairControl>();
		// A null caption key adds no caption, so these buttons have no child label.
		Btn<BtnShoot>(playing, null);
		Btn<BtnReload>(playing, null);
		Btn<BtnGrenade>(playing, null);
		Btn<BtnPause>(playing, null);
		// The button objects themselves are handed to Display as parents.
		display.addCoinsParent = Btn<BtnMoreCoins>(playing, "MoreCoins").transform;
		display.addBulletParent = Btn<BtnBuyBullet>(playing, null).transform;
		display.addGrenadeParent = Btn<BtnBuyGrenade>(playing, null).transform;
		display.labelParentGamePlaying = Obj("LabelParentGamePlaying", playing).transform;

		Transform over = Menu("GameOverMenu", ui, panels);
		Caption("GameOver", over);
		hud.survivalTime = Label("LabelSurvivalTime", over);
		hud.killedZombie = Label("LabelKills", over);
		hud.shootBullet = Label("LabelShots", over);
		hud.hitBullet = Label("LabelHits", over);
		hud.hitRatio = Label("LabelHitRatio", over);
		hud.usedGrenade = Label("LabelGrenadesUsed", over);
		hud.playerRank = Label("LabelRank", over);
		Btn<BtnRestart>(over, "Restart");
		Btn<BtnLeaderboard>(over, "Leaderboard");
		// Given its own name, as the back button below is, so a command can tell it from the pause
		// menu's BtnMainMenu; Program takes the first shown object with a matching name.
		Btn<BtnMainMenu>(over, "MainMenu", "BtnMainMenuGameOver");

		Transform coins = Menu("MoreCoinsMenu", ui, panels);
		Caption("MoreCoins", coins);
		FreeCoinsBtnManager freeCoins = Add<FreeCoinsBtnManager>("FreeCoinsBtnManager", coins);
		// One UIGrid is shared by FreeCoinsBtnManager and the main menu's BtnBuyCoins; the four
		// free-coin entries are captions placed under it.
		freeCoins.grid = buyCoins.grid = Add<UIGrid>("Grid", coins);
		freeCoins.btnRateUs = Caption("RateUs", freeCoins.grid.transform, "BtnRateUs").gameObject;
		freeCoins.btnFacebookLike = Caption("Like", freeCoins.grid.transform, "BtnFacebookLike").gameObject;
		freeCoins.btnTweet = Caption("Tweet", freeCoins.grid.transform, "BtnTweet").gameObject;
		freeCoins.btnDailyReward = Caption("DailyReward", freeCoins.grid.transform, "BtnDailyReward").gameObject;
		Btn<BtnBack>(coins, "Back", "BtnBackCoins");
		// Set only after all seven menus exist; the array order is the order of the Menu calls
		// above.
		menuManager.panels = panels.ToArray();

		// prefabs that Display shows
		display.bloodSplatter = blood.transform;
		// These labels are templates under Prefabs, inactive like the rest.
		display.textLabel = Label("TextLabel", prefabs).transform;
		display.waveLabel = Label("WaveLabel", prefabs).transform;
		display.powerUp = Label("PowerUp", prefabs, "POWER UP").transform;
		display.clickToAdd = hint.transform;
		display.panelNotEnoughCoins = notEnough.transform;
	}

	static GameObject Obj(string name, Transform parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the local position and rotation, so x, y and z are relative to
		// the parent, or world coordinates when parent is null.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static UILabel Label(string name, Transform parent, string text = "")
	{
		UILabel label = Add<UILabel>(name, parent);
		// Text defaults to empty; captions rely on ShowText to fill it.
		label.text = text;
		return label;
	}

	/// <summary>A label whose text ShowText takes from the language file.</summary>
	static UILabel Caption(string key, Transform parent, string name = null)
	{
		// With no name given, the object is named Caption plus the key, as CaptionWeapons for the
		// key Weapons.
		UILabel label = Label(name ?? "Caption" + key, parent);
		label.gameObject.AddComponent<ShowText>().textKey = key;
		return label;
	}

	/// <summary>A button named after its script, with its caption under it.</summary>
	static T Btn<T>(Transform parent, string captionKey, string name = null) where T : Component
	{
		// A button's default name is its script's type name, as BtnStart, and its caption becomes
		// a child, as CaptionStart under BtnStart.
		T button = Add<T>(name ?? typeof(T).Name, parent);
		if (captionKey != null) Caption(captionKey, button.transform);
		return button;
	}

	/// <summary>A panel with one element that flies in and out.</summary>
	static Transform Menu(string name, Transform ui, List<PanelControl> panels)
	{
		PanelControl panel = Add<PanelControl>(name, ui);
		// The element is a child of the panel, named like MainMenuElements; callers fill it, and
		// Program.Shown tests it.
		UIElementControl element = Add<UIElementControl>(name + "Elements", panel.transform);
		element.direction = UIMoveDirection.Up;
		element.showTime = 0.3f;
		panel.elements = new[] { element };
		// Adding to the list here is what ties each menu's index to the order of the Menu calls.
		panels.Add(panel);
		return element.transform;
	}

	/// <summary>One gun's shop: its GunData with labels, buy, equip and upgrade buttons; names of the second gun's end in suffix.</summary>
	static GunData GunShop(Transform menu, string gun, string suffix, int price, out BtnEquip equip)
	{
		// Every part of a gun's shop lives under one Shop object, as ShopBrowning.
		Transform shop = Obj("Shop" + gun, menu).transform;
		GunData data = shop.gameObject.AddComponent<GunData>();
		data.gunName = gun;
		data.price = price;
		data.totalLevel = 5;
		data.labelGunName = Label("LabelGunName" + suffix, shop);
		data.labelFireRate = Label("LabelFireRate" + suffix, shop);
		data.labelDamage = Label("LabelDamage" + suffix, shop);
		data.labelReloading = Label("LabelReloading" + suffix, shop);
		data.labelMagzine = Label("LabelMagzine" + suffix, shop);
		BtnBuyWeapon buy = Add<BtnBuyWeapon>("BtnBuyWeapon" + suffix, shop);
		// The price label is a child of the buy button and each upgrade label a child of its
		// upgrade button, while the Max captions and labelEquiped sit directly under the shop.
		data.labelBuyPrice = Label("LabelBuyPrice" + suffix, buy.transform);
		equip = Btn<BtnEquip>(shop, "Equip", "BtnEquip" + suffix);
		equip.labelEquiped = Caption("Equiped", shop, "LabelEquiped" + suffix).gameObject;
		// The buy, equip and four upgrade buttons all hold this same GunData.
		equip.myGunData = buy.myGunData = data;
		buy.btnEquip = equip.gameObject;
		BtnUpgradeFireRate fireRate = Add<BtnUpgradeFireRate>("BtnUpgradeFireRate" + suffix, shop);
		BtnUpgradeDamage damage = Add<BtnUpgradeDamage>("BtnUpgradeDamage" + suffix, shop);
		BtnUpgradeReloading reloading = Add<BtnUpgradeReloading>("BtnUpgradeReloading" + suffix, shop);
		BtnUpgradeMagzine magzine = Add<BtnUpgradeMagzine>("BtnUpgradeMagzine" + suffix, shop);
		fireRate.myGunData = damage.myGunData = reloading.myGunData = magzine.myGunData = data;
		data.labelUpgradeFireRate = Label("LabelUpgradeFireRate" + suffix, fireRate.transform);
		data.labelUpgradeDamage = Label("LabelUpgradeDamage" + suffix, damage.transform);
		data.labelUpgradeReloading = Label("LabelUpgradeReloading" + suffix, reloading.transform);
		data.labelUpgradeMagzine = Label("LabelUpgradeMagzine" + suffix, magzine.transform);
		fireRate.fireRateMaxLabel = Caption("Max", shop, "LabelFireRateMax" + suffix).gameObject;
		damage.damageMaxLabel = Caption("Max", shop, "LabelDamageMax" + suffix).gameObject;
		reloading.reloadingMaxLabel = Caption("Max", shop, "LabelReloadingMax" + suffix).gameObject;
		magzine.magzineMaxLabel = Caption("Max", shop, "LabelMagzineMax" + suffix).gameObject;
		// In the order FireRate, Damage, Reloading, Magzine.
		equip.btnUpgrades = new[] { fireRate.gameObject, damage.gameObject, reloading.gameObject, magzine.gameObject };
		return data;
	}

	/// <summary>A gun under Prefabs/Weapons, with its muzzle flash and light; it hits zombies, props and ground.</summary>
	static void GunPrefab<T>(string name, Transform prefabs) where T : Gun
	{
		GameObject gun = Obj(name, prefabs);
		gun.tag = "Gun";
		// Layers 8, 9 and 10 give 256 | 512 | 1024 = 1792; the Player layer's bit, 2048, is
		// absent.
		gun.AddComponent<T>().layerMask = (1 << ZombieLayer) | (1 << PropsLayer) | (1 << GroundLayer);
		Obj("MuzzleFlash", gun.transform).AddComponent<ParticleSystem>();
		// The muzzle light starts off.
		Obj("MuzzleLight", gun.transform).AddComponent<Light>().enabled = false;
		// Registered under Prefabs/Weapons/ plus the name, as Prefabs/Weapons/Shotgun.
		Engine.Register("Prefabs/Weapons/" + name, gun);
	}

	static void Effect(string path, Transform prefabs)
	{
		// LastIndexOf finds the final slash, so
		// Prefabs/Particles/BulletHitEffects/particle_concrete gives the name particle_concrete; a
		// path with no slash gives -1 + 1 = 0 and the whole path.
		GameObject effect = Obj(path.Substring(path.LastIndexOf('/') + 1), prefabs);
		effect.AddComponent<ParticleEmit>();
		Obj("Emitter", effect.transform).AddComponent<ParticleEmitter>();
		// Registered under the full path given, unlike guns, whose prefix is added inside
		// GunPrefab.
		Engine.Register(path, effect);
	}

	static Transform ZombiePrefab(string name, Gender sex, float health, float damage, int score, Transform prefabs)
	{
		GameObject go = Obj(name, prefabs);
		go.tag = "Zombie";
		// Layer 8 is in the guns' mask; the radius-1 collider is what meets the player's radius-3
		// trigger.
		go.layer = ZombieLayer;
		go.AddComponent<Animator>();
		Zombie zombie = go.AddComponent<Zombie>();
		zombie.sex = sex;
		zombie.health = health;
		zombie.damage = damage;
		zombie.scoreValue = score;
		go.AddComponent<Rigidbody>();
		go.AddComponent<SphereCollider>().radius = 1;
		return go.transform;
	}

	static Transform Prop<T>(Transform prefabs) where T : PropsBase
	{
		// Each prop is named after its script, as PropsAddCoin, and put on layer 9 so shots can
		// hit it.
		GameObject go = Obj(typeof(T).Name, prefabs);
		go.tag = "Props";
		go.layer = PropsLayer;
		go.AddComponent<T>();
		go.AddComponent<SphereCollider>().radius = 0.5f;
		return go.transform;
	}
}
