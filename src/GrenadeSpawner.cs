/*
 * Throws a pooled grenade from this object's position and facing while grenades remain,
 * decrementing the count and recording the use. Start stores the transform and prefab statically
 * so that the static Spawn can reach them.
 */
using UnityEngine;

public class GrenadeSpawner : MonoBehaviour 
{
	public Transform grenade;
	
	static Transform myTrans;
	static Transform _grenade;
	
	void Start () 
	{
		myTrans = transform;
		_grenade = grenade;
	}
	
	public static void Spawn ()
	{
		if (DataManager.grenadeCount > 0)
		{
			Transform spawnedGrenade = PoolManager.Pools["Pool"].Spawn(_grenade, myTrans.position, Quaternion.identity);
			spawnedGrenade.rigidbody.AddForce(myTrans.forward * 100);
			spawnedGrenade.rigidbody.AddTorque(Random.insideUnitSphere * 100);
			
			DataManager.grenadeCount--;
			DataManager.AddUsedGrenade(1);
		}
		// Checked after the throw, so using the last grenade both launches it and plays the empty
		// sound with the add-grenade hint.
		if (DataManager.grenadeCount <= 0)
		{
			AudioController.Play("Gun_Empty");
			Display.ShowAddGrenadeHint();
		}
	}
}
