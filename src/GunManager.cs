using UnityEngine;

/// <summary>
/// Spawns the equipped gun under the spawn point and keeps static references to it for other
/// scripts.
/// </summary>
public class GunManager : MonoBehaviour {
	
	// spawn gun point
	public Transform spawnGunPoint;
	// man
	public Transform man;
	// gun datas
	public GunData[] myGunDatas;
	
	// private spawn gun point
	private static Transform _spawnGunPoint;
	
	// current selected gun data
	public static GunData myGunData;
	// current gun gameobject
	private static GameObject spawnedGun;
	// current gun
	public static Gun myGun;
	
	// private gun datas
	private static GunData[] _myGunDatas;
	
	void Start() {
		// initial
		_spawnGunPoint = spawnGunPoint;
		// SpawnGun uses these static copies, so Start must run first.
		_myGunDatas = myGunDatas;
	}
	
	/// <summary>
	/// If several guns are equipped, each is spawned and the last one becomes myGun, but only that
	/// one can be despawned.
	/// </summary>
	public static void SpawnGun() {
		// current gun
		foreach (GunData gunData in _myGunDatas) {
			// if it is equiped
			if (gunData.Equiped) {
				// spawn gun
				spawnedGun = Instantiate(Resources.Load("Prefabs/Weapons/" + gunData.gunName), _spawnGunPoint.position, _spawnGunPoint.rotation) as GameObject;
				// set gun parent to gun manager
				spawnedGun.transform.parent = _spawnGunPoint;
				// record gun data
				myGunData = gunData;
				// record gun
				myGun = spawnedGun.GetComponent<Gun>();
				// Prefab path is built from gunName, so that name must match a prefab under
				// Resources/Prefabs/Weapons.
				print("Using Gun: " + gunData.gunName);
			}
		}
	}
	
	/// <summary>
	/// The references are cleared before Destroy so other scripts see no gun right away.
	/// </summary>
	public static void DespawnGun() {
		if (spawnedGun) {
			print("Despawn Gun:" + spawnedGun.name);
			myGunData = null;
			myGun = null;
			Destroy(spawnedGun);
		}		
	}
	
	void Update() {
		// update spawn gun point rotation
		spawnGunPoint.rotation = man.rotation;
	}
		
}
