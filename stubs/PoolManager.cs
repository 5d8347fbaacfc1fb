// Stand-in for PoolManager (the pooling plug-in), written from the game's calls.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
}

/// <summary>Registers under poolName in Awake; reuses despawned copies of a prefab.</summary>
public class SpawnPool : MonoBehaviour
{
	public string poolName;
	List<Transform> spawned = new List<Transform>(), despawned = new List<Transform>();
	Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();

	void Awake() { PoolManager.Pools[poolName] = this; }

	public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
	{
		Transform inst = despawned.Find(t => t && prefabOf[t] == prefab);
		if (inst)
		{
			despawned.Remove(inst);
			inst.position = pos;
			inst.rotation = rot;
			inst.gameObject.SetActive(true);
		}
		else
		{
			inst = ((GameObject)Instantiate(prefab.gameObject, pos, rot)).transform;
			prefabOf[inst] = prefab;
		}
		spawned.Add(inst);
		inst.gameObject.SendMessage("OnSpawned");
		return inst;
	}

	/// <summary>Does nothing for an object not spawned from this pool.</summary>
	public void Despawn(Transform instance)
	{
		if (!spawned.Remove(instance)) return;
		despawned.Add(instance);
		instance.gameObject.SendMessage("OnDespawned");
		instance.gameObject.SetActive(false);
	}

	public void DespawnAll()
	{
		foreach (Transform t in spawned.ToArray())
			if (t) Despawn(t);
		spawned.Clear();
	}

	public bool IsSpawned(Transform instance) { return spawned.Contains(instance); }
}
