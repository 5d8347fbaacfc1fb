/*
 * Randomly drops a pickup at a point. A 15% roll spawns the last prefab in props; otherwise a new
 * 10% roll spawns one of the others, about 8.5% overall. Start must copy props before Spawn is
 * called.
 */
using UnityEngine;

public class PropsManager : MonoBehaviour
{
    public Transform[] props;

    private static Transform[] _props;

    void Start()
    {
        _props = props;
    }

    public static void Spawn(Vector3 spawnPoint)
    {
        if (Random.Range(0, 100) < 15)
        {
            PoolManager.Pools["Pool"].Spawn(_props[_props.Length - 1], spawnPoint, Quaternion.identity);
        }
        else if (Random.Range(0, 100) < 10)
        {
            PoolManager.Pools["Pool"].Spawn(_props[Random.Range(0, _props.Length - 1)], spawnPoint, Quaternion.identity);
        }
    }

}
