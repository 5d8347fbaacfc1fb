using UnityEngine;

/// <summary>
/// Same spawning rules as ArcadeSpawnManager, but reads EndlessWaveManager and scales health more
/// slowly.
/// </summary>
public class EndlessSpawnManager : MonoBehaviour {
	
	// spawn points
	public Transform[] spawnPoints;
	// spawn objects
	public Transform[] spawnObjects;
	// random range
	public Vector3 randomRange = Vector3.one;
	
	// time count since last spawn
	private static float _timeCount;
	// spawn interval
	private static float interval;
	// my transform
	private Transform _myTrans;
	// spawn over
	private static bool spawnOver = true;
	// start spawn next wave
	public static bool startNextWave = true;
	
	// spawned count
	public static int spawnedCount;
	// spawn target count
	public static int targetSpawnCount;
	
	
	void Start() {
		// initial
		_myTrans = transform;
		// reset values
		Reset();	
	}
	
	void OnEnable() {
		// The handler is dropped in OnDisable so a disabled spawner never queues a wave.
		ZombieManager.WhenZombieIsZero += ZombieZeroHandle;
	}
	
	void OnDisable() {
		ZombieManager.WhenZombieIsZero -= ZombieZeroHandle;
	}

	/// <summary>
	/// Leaves startNextWave true so the first endless wave starts at once.
	/// </summary>
	public static void Reset() {
		_timeCount = 0;
		spawnOver = true;
		startNextWave = true;
		spawnedCount = 0;
	}
	
	public static void StartSpawn(float newInterval, int needSpawnCount) {
		_timeCount = 0;
		spawnOver = false;
		startNextWave = false;
		spawnedCount = 0;
		// record interval
		interval = newInterval;
		targetSpawnCount = needSpawnCount;
	}
	
	void StopSpawn() {
		spawnOver = true;
	}
	
	void ZombieZeroHandle() {
		// An empty field counts only once the whole wave has spawned.
		if (spawnOver) {
			// start next wave in 8 seconds
			Invoke("StartNextWave", 8f);
		}
	}
	
	void StartNextWave() {
		startNextWave = true;
	}
	
	void Update() {
		// if still spawning and game state is playing
		if (!spawnOver && GameManager.currentState == GameState.Playing) {
			// process spawn
			ProcessSpawn();
		}
	}
	
	void ProcessSpawn() {
		_timeCount += Time.deltaTime;
		// The remainder past the interval is discarded, so spawns are at least one interval plus
		// one frame apart.
		if (_timeCount > interval) {
			// spawn object
			SpawnObject();
			_timeCount = 0;
		}
	}
	
	void SpawnObject() {
		// random offset
		Vector3 randomOffset = Vector3.zero;
		// get random point in a sphere
		Vector3 randomPoint = Random.insideUnitSphere;
		// calculate offset
		randomOffset.x = randomRange.x * randomPoint.x;
		// Each axis of the unit-sphere point is scaled separately, giving an ellipsoid offset of
		// up to randomRange.
		randomOffset.y = randomRange.y * randomPoint.y;
		randomOffset.z = randomRange.z * randomPoint.z;
	
		// if current zombie count is less than max adding
		if (ZombieManager.ZombieCount < ZombieManager.maxZombieCount) {
			// random a spawn point
			Transform spawnPoint = spawnPoints[Random.Range(0, Mathf.Clamp(EndlessWaveManager.currentWave, 1, spawnPoints.Length))];
			// spawn
			Transform spawnedObj = PoolManager.Pools["Pool"].Spawn(spawnObjects[Random.Range(0, Mathf.Clamp(EndlessWaveManager.currentWave, 2, spawnObjects.Length))], spawnPoint.position + randomOffset, spawnPoint.rotation);
			// add zombie count
			ZombieManager.AddZombieCount();
				
			// Spawns skipped at the cap do not count toward the target.
			spawnedCount ++;
			
			// if enough to spawn, stop spawning
			if (spawnedCount >= targetSpawnCount) StopSpawn();
				
			// get Zombie script
			Zombie spawnedZombie = spawnedObj.GetComponent<Zombie>();
			
			// increase zombie health by 2% per wave (infinite mode)
			spawnedZombie.health = (int)(spawnedZombie.health * (1 + EndlessWaveManager.currentWave * 0.02f));
		}
	}
	
}
